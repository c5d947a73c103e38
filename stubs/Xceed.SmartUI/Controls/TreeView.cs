// Stand-in for Xceed.SmartUI.Controls.TreeView.Node: a tree entry of a task pane group; its
// sub-nodes (Items) show indented under it and a click opens or closes them and raises Click.
namespace Xceed.SmartUI.Controls.TreeView
{
    public class Node : SmartItem
    {
        public Node() { }
        public Node(string text) : base(text) { }
    }
}
