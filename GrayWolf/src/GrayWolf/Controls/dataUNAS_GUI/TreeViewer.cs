using System.Windows.Forms;

namespace GrayWolf.Controls.dataUNAS_GUI
{
    /// <summary>
    /// A tree whose nodes carry the object they show.
    /// </summary>
    public class TreeViewer : TreeView
    {
        public class Node : TreeNode
        {
            public Node(object dataIN)
                : base(dataIN.ToString())
            {
                MyData = dataIN;
            }

            public object MyData { get; private set; }
        }
    }
}
