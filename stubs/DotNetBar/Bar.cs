// Stand-in for DevComponents DotNetBar: Bar (used as the status bar). Each LabelItem in Items is shown as a real
// Label that follows the item's Text and Visible at run time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control, ISupportInitialize
    {
        private readonly SubItemsCollection items = new SubItemsCollection();
        private readonly Dictionary<LabelItem, Label> labels = new Dictionary<LabelItem, Label>();
        private readonly List<LabelItem> order = new List<LabelItem>();

        public Bar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            items.Changed += delegate { Rebuild(); };
        }

        public SubItemsCollection Items { get { return items; } }
        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public bool CloseSingleTab { get; set; }
        public bool RoundCorners { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        private void Rebuild()
        {
            SuspendLayout();
            foreach (KeyValuePair<LabelItem, Label> pair in labels)
            {
                pair.Key.AppearanceChanged -= OnItemChanged;
                Controls.Remove(pair.Value);
                pair.Value.Dispose();
            }
            labels.Clear();
            order.Clear();
            foreach (BaseItem item in items)
            {
                LabelItem li = item as LabelItem;
                if (li == null || labels.ContainsKey(li)) continue;
                Label label = new Label();
                label.AutoSize = true;
                label.UseMnemonic = false;
                label.BackColor = Color.Transparent;
                label.Text = li.Text;
                label.Visible = li.Visible;
                li.AppearanceChanged += OnItemChanged;
                labels[li] = label;
                order.Add(li);
                Controls.Add(label);
            }
            ResumeLayout(true);
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            LabelItem li = (LabelItem)sender;
            Label label;
            if (!labels.TryGetValue(li, out label)) return;
            label.Text = li.Text;
            label.Visible = li.Visible;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 4;
            foreach (LabelItem li in order)
            {
                Label label = labels[li];
                if (!li.Visible) continue;
                label.Location = new Point(x, Math.Max(0, (ClientSize.Height - label.Height) / 2));
                x += label.Width + 10;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(ControlPaint.Dark(BackColor, 0.2f)))
                e.Graphics.DrawLine(p, 0, 0, ClientSize.Width, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (LabelItem li in labels.Keys)
                    li.AppearanceChanged -= OnItemChanged;
            base.Dispose(disposing);
        }
    }
}
