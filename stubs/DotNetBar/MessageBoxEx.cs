// Stand-in for DevComponents DotNetBar: MessageBoxEx, a real modal dialog (MessageBoxExForm) with one button per answer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (MessageBoxExForm form = new MessageBoxExForm(text, caption, buttons, icon))
                return form.ShowDialog();
        }
    }

    /// <summary>The dialog shown by MessageBoxEx.Show.</summary>
    public class MessageBoxExForm : Form
    {
        public MessageBoxExForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            int left = 16;
            Icon sysIcon = IconFor(icon);
            if (sysIcon != null)
            {
                PictureBox pic = new PictureBox();
                pic.Image = sysIcon.ToBitmap();
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                pic.Location = new Point(16, 16);
                Controls.Add(pic);
                left = 16 + 32 + 12;
            }

            Label label = new Label();
            label.Name = "messageLabel";
            label.UseMnemonic = false;
            label.Text = text ?? string.Empty;
            Size textSize = TextRenderer.MeasureText(label.Text, Font, new Size(420, 0), TextFormatFlags.WordBreak);
            label.Location = new Point(left, 20);
            label.Size = new Size(textSize.Width + 8, textSize.Height + 4);
            Controls.Add(label);

            List<Button> list = new List<Button>();
            foreach (DialogResult r in ResultsFor(buttons))
            {
                Button b = new Button();
                b.Text = r.ToString();
                b.DialogResult = r;
                b.Size = new Size(80, 26);
                list.Add(b);
            }

            int contentBottom = Math.Max(label.Bottom, sysIcon != null ? 16 + 32 : 0) + 16;
            int buttonsWidth = list.Count * 88 - 8;
            int width = Math.Max(label.Right + 16, buttonsWidth + 32);
            width = Math.Max(width, 200);
            int x = width - 16 - buttonsWidth;
            foreach (Button b in list)
            {
                b.Location = new Point(x, contentBottom);
                x += 88;
                Controls.Add(b);
            }
            ClientSize = new Size(width, contentBottom + 26 + 14);

            if (list.Count > 0)
            {
                AcceptButton = list[0];
                Button cancel = list.Find(b => b.DialogResult == DialogResult.No);
                CancelButton = cancel ?? (list.Count == 1 ? list[0] : null);
                ActiveControl = list[0];
            }
        }

        private static DialogResult[] ResultsFor(MessageBoxButtons buttons)
        {
            // The program asks with OK or with Yes/No only.
            return buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
        }

        private static Icon IconFor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
