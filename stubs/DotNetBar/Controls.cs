// Stand-in for DevComponents DotNetBar: simple controls (LabelX, ButtonX, PanelEx, TextBoxX, ComboBoxEx,
// CheckBoxX, GroupPanel) built directly on the matching Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        public LabelX()
        {
            BackColor = Color.Transparent;
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public string Tooltip { get; set; }
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();

        public ItemStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
    }

    public class ComboBoxEx : ComboBox
    {
        // The designer sets DrawMode = OwnerDrawFixed, so the items must be drawn here.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CheckBoxX : CheckBox
    {
        private eCheckBoxPosition checkBoxPosition;

        public eCheckBoxPosition CheckBoxPosition
        {
            get { return checkBoxPosition; }
            set
            {
                checkBoxPosition = value;
                CheckAlign = value == eCheckBoxPosition.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>
    /// Panel with a title band at the top showing Text. As in DotNetBar, child Locations given in the designer are
    /// relative to the area below the title: when the control is created, undocked children are moved down by
    /// CaptionHeight once (docked children are kept clear of the title by Padding.Top).
    /// </summary>
    public class GroupPanel : Panel
    {
        private readonly ElementStyle style = new ElementStyle();
        private bool childrenOffset;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(3, CaptionHeight, 3, 3);
        }

        public ElementStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public int CaptionHeight { get { return Font.Height + 6; } }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Padding = new Padding(Padding.Left, CaptionHeight, Padding.Right, Padding.Bottom);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnCreateControl()
        {
            if (!childrenOffset)
            {
                childrenOffset = true;
                SuspendLayout();
                foreach (Control c in Controls)
                    OffsetChild(c);
                ResumeLayout(true);
            }
            base.OnCreateControl();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (childrenOffset)
                OffsetChild(e.Control);
        }

        private void OffsetChild(Control c)
        {
            if (c.Dock == DockStyle.None)
                c.Top += CaptionHeight;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle band = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (Brush b = new SolidBrush(ControlPaint.Dark(BackColor, 0.05f)))
                e.Graphics.FillRectangle(b, band);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (style.TextAlignment == eStyleTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            Rectangle textRect = new Rectangle(6, 0, Math.Max(0, band.Width - 12), band.Height);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, bold, textRect, ForeColor, flags);
            using (Pen p = new Pen(ControlPaint.Dark(BackColor, 0.2f)))
            {
                e.Graphics.DrawLine(p, 0, band.Bottom - 1, ClientSize.Width, band.Bottom - 1);
                e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
