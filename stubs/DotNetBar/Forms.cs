// Stand-in for DevComponents DotNetBar: the Office 2007 form base classes, on Windows Forms forms.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }

    /// <summary>
    /// Has no window caption of its own: the RibbonControl (CaptionVisible) draws the title and the
    /// close box, so the window is as high as its client area.
    /// </summary>
    public class Office2007RibbonForm : Form
    {
        public Office2007RibbonForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
