// Stand-in for DevComponents DotNetBar: the non-control items (BaseItem, ButtonItem, LabelItem, ItemContainer,
// RibbonTabItem, Office2007StartButton) and their collection. The controls hosting them (RibbonBar, Bar) turn
// them into real Windows Forms controls and listen to their change notifications.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        /// <summary>Raised whenever items are added, removed or replaced.</summary>
        public event EventHandler Changed;

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class BaseItem : Component
    {
        private readonly SubItemsCollection subItems = new SubItemsCollection();
        private string text = string.Empty;
        private bool visible = true;

        public BaseItem()
        {
            subItems.Changed += delegate { OnStructureChanged(); };
        }

        public string Name { get; set; }
        public SubItemsCollection SubItems { get { return subItems; } }

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? string.Empty;
                if (value == text) return;
                text = value;
                OnAppearanceChanged();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value == visible) return;
                visible = value;
                OnAppearanceChanged();
            }
        }

        public event EventHandler Click;

        /// <summary>Raised when Text, Image or Visible change (hosting controls refresh their display).</summary>
        public event EventHandler AppearanceChanged;

        /// <summary>Raised when SubItems (or the layout of a container) change.</summary>
        public event EventHandler StructureChanged;

        /// <summary>Raises the Click event.</summary>
        public void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            EventHandler h = Click;
            if (h != null) h(this, e);
        }

        protected void OnAppearanceChanged()
        {
            EventHandler h = AppearanceChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected void OnStructureChanged()
        {
            EventHandler h = StructureChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ButtonItem : BaseItem
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; OnAppearanceChanged(); }
        }

        public eButtonStyle ButtonStyle { get; set; }
        public int SubItemsExpandWidth { get; set; }
    }

    public class Office2007StartButton : ButtonItem
    {
        public bool AutoExpandOnClick { get; set; }
        public bool CanCustomize { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool ShowSubItems { get; set; }
    }

    public class LabelItem : BaseItem
    {
    }

    public class ItemContainer : BaseItem
    {
        private eOrientation layoutOrientation;

        public eOrientation LayoutOrientation
        {
            get { return layoutOrientation; }
            set { layoutOrientation = value; OnStructureChanged(); }
        }
    }

    public class RibbonTabItem : BaseItem
    {
        private RibbonPanel panel;
        private bool isChecked;

        /// <summary>The panel shown while this tab is checked.</summary>
        public RibbonPanel Panel
        {
            get { return panel; }
            set
            {
                panel = value;
                if (panel != null) panel.Visible = isChecked;
            }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (panel != null) panel.Visible = value;
                OnAppearanceChanged();
            }
        }
    }
}
