// Stand-in for Xceed.SmartUI's item model: Licenser, SmartItem (an entry of a pane, with sub-items),
// SmartItemCollection, SmartItemClickEventArgs and SmartItemClickEventHandler.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace Xceed.SmartUI
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public delegate void SmartItemClickEventHandler(object sender, SmartItemClickEventArgs e);

    public class SmartItemClickEventArgs : EventArgs
    {
        public SmartItemClickEventArgs(SmartItem item) { Item = item; }
        public SmartItem Item { get; }
    }

    // An entry of a task pane: a group, a task or a tree node. Changing what it shows redraws its pane.
    public class SmartItem
    {
        string text = "";
        Image image;
        bool visible = true;
        bool expanded = true;

        public SmartItem() { Items = new SmartItemCollection(this, null); }
        public SmartItem(string text) : this() { this.text = text ?? ""; }

        public string Name { get; set; } = "";
        public SmartItemCollection Items { get; }
        public SmartItem ParentItem { get; internal set; }

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }

        public event SmartItemClickEventHandler Click;

        internal SmartExplorerTaskPane OwnerPane;
        internal SmartExplorerTaskPane Pane { get { return ParentItem != null ? ParentItem.Pane : OwnerPane; } }

        internal void Changed() { Pane?.Relayout(); }

        // What a click on the item does: raises Click with the item, and opens or closes its sub-items.
        public void PerformClick()
        {
            if (Items.Count > 0 && !(this is Group))
                Expanded = !Expanded;
            Click?.Invoke(this, new SmartItemClickEventArgs(this));
        }

        public override string ToString() { return Text; }
    }

    public class SmartItemCollection : Collection<SmartItem>
    {
        readonly SmartItem ownerItem;
        readonly SmartExplorerTaskPane ownerPane;

        internal SmartItemCollection(SmartItem ownerItem, SmartExplorerTaskPane ownerPane)
        {
            this.ownerItem = ownerItem;
            this.ownerPane = ownerPane;
        }

        public void AddRange(SmartItem[] items)
        {
            foreach (SmartItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, SmartItem item)
        {
            item.ParentItem = ownerItem;
            item.OwnerPane = ownerPane;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        void Changed()
        {
            if (ownerPane != null) ownerPane.Relayout();
            else ownerItem?.Changed();
        }
    }
}
