using System.Drawing;
using System.Windows.Forms;

namespace PublicRelations
{
    /// <summary>
    /// The splash window shown at start: the program's name and version. It closes itself after
    /// 2.5 seconds, which ends the ShowDialog of its callers.
    /// </summary>
    public class splash : DevComponents.DotNetBar.Office2007Form
    {
        public splash()
        {
            Label name = new Label();
            name.Text = "Public Relations\nΈκδοση v." + Program.version;
            name.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.Dock = DockStyle.Fill;
            this.Controls.Add(name);
            this.ClientSize = new Size(400, 160);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Public Relations";
            Timer close = new Timer();
            close.Interval = 2500;
            close.Tick += delegate { close.Stop(); this.Close(); };
            close.Start();
        }
    }
}
