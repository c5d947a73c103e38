// Stand-in for Xceed.SmartUI.Controls.ExplorerTaskPane: SmartExplorerTaskPane (a side pane of
// collapsible groups), Group (a titled group of tasks) and Task (a link-like entry with an image).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
    public class Group : SmartItem
    {
        public Group() { }
        public Group(string text) : base(text) { }

        // A special group has a dark header, as the first group of an explorer pane.
        bool specialGroup;
        public bool SpecialGroup { get { return specialGroup; } set { specialGroup = value; Changed(); } }
    }

    public class Task : SmartItem
    {
        public Task() { }
        public Task(string text) : base(text) { }
    }

    // Shows each group as a header (a click opens or closes it) over its tasks and nodes, drawn as
    // links; a click on an entry raises that item's Click with the item.
    public class SmartExplorerTaskPane : Panel, ISupportInitialize
    {
        const int RowHeight = 22;
        const int Indent = 16;
        bool initializing;

        public SmartExplorerTaskPane()
        {
            Items = new SmartItemCollection(null, this);
            AutoScroll = true;
            BackColor = Color.FromArgb(214, 223, 247);
        }

        public SmartExplorerTaskPane(IContainer container) : this()
        {
            container?.Add(this);
        }

        public SmartItemCollection Items { get; }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Relayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Relayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        // Rebuilt after the current event, so that a click never disposes the button it came from.
        bool pending;
        internal void Relayout()
        {
            if (initializing || IsDisposed) return;
            if (!IsHandleCreated) { Build(); return; }
            if (pending) return;
            pending = true;
            BeginInvoke((MethodInvoker)delegate { pending = false; if (!IsDisposed) Build(); });
        }

        void Build()
        {
            SuspendLayout();
            int scroll = VerticalScroll.Value;
            while (Controls.Count > 0)
            {
                Control c = Controls[0];
                Controls.RemoveAt(0);
                c.Dispose();
            }
            AutoScrollPosition = Point.Empty;
            int y = 6;
            foreach (SmartItem item in Items)
            {
                if (!item.Visible) continue;
                if (item is Group)
                {
                    y = AddGroup((Group)item, y);
                }
                else
                {
                    y = AddEntry(item, 6, y);
                }
            }
            ResumeLayout();
            if (scroll > 0) AutoScrollPosition = new Point(0, scroll);
        }

        int Inner { get { return Math.Max(40, ClientSize.Width - 12 - (VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0)); } }

        int AddGroup(Group g, int y)
        {
            Button header = new Button();
            header.FlatStyle = FlatStyle.Flat;
            header.FlatAppearance.BorderSize = 0;
            header.Font = new Font(Font, FontStyle.Bold);
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.BackColor = g.SpecialGroup ? Color.FromArgb(33, 93, 198) : Color.White;
            header.ForeColor = g.SpecialGroup ? Color.White : Color.FromArgb(33, 93, 198);
            header.Text = (g.Expanded ? "\u25BE " : "\u25B8 ") + g.Text;
            header.Name = g.Name;
            header.Location = new Point(6, y);
            header.Size = new Size(Inner, RowHeight + 2);
            header.Click += (s, e) => { g.Expanded = !g.Expanded; g.PerformClick(); };
            Controls.Add(header);
            y += RowHeight + 2;
            if (g.Expanded)
            {
                int top = y;
                y += 4;
                foreach (SmartItem item in g.Items)
                    if (item.Visible) y = AddEntry(item, 12, y);
                y += 4;
                Panel back = new Panel();
                back.BackColor = Color.FromArgb(239, 243, 255);
                back.Location = new Point(6, top);
                back.Size = new Size(Inner, y - top);
                Controls.Add(back);
                back.SendToBack();
            }
            return y + 10;
        }

        int AddEntry(SmartItem item, int x, int y)
        {
            bool parent = item.Items.Count > 0;
            Button link = new Button();
            link.FlatStyle = FlatStyle.Flat;
            link.FlatAppearance.BorderSize = 0;
            link.BackColor = Color.FromArgb(239, 243, 255);
            link.ForeColor = Color.FromArgb(33, 93, 198);
            link.Cursor = Cursors.Hand;
            link.TextAlign = ContentAlignment.MiddleLeft;
            link.Text = (parent ? (item.Expanded ? "\u2212 " : "+ ") : "") + item.Text;
            link.Name = item.Name;
            if (item.Image != null)
            {
                link.Image = new Bitmap(item.Image, 16, 16);
                link.ImageAlign = ContentAlignment.MiddleLeft;
                link.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            link.Location = new Point(x, y);
            link.Size = new Size(Math.Max(20, Inner - (x - 6)), RowHeight);
            link.MouseEnter += (s, e) => link.Font = new Font(Font, FontStyle.Underline);
            link.MouseLeave += (s, e) => link.Font = Font;
            link.Click += (s, e) => item.PerformClick();
            Controls.Add(link);
            y += RowHeight;
            if (parent && item.Expanded)
                foreach (SmartItem child in item.Items)
                    if (child.Visible) y = AddEntry(child, x + Indent, y);
            return y;
        }
    }
}
