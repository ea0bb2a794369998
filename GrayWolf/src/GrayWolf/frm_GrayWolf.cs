using System;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using GrayWolf.Support;

namespace GrayWolf
{
    /// <summary>
    /// The main window: the assembly tree beside the explorer, which is handed the selected node's
    /// object; the file menu opens assemblies and saves the selection.
    /// </summary>
    public partial class frm_GrayWolf : Form
    {
        public frm_GrayWolf()
        {
            InitializeComponent();
            cecilSupport.myTreeView = dataUNAS1;
        }

        private void frm_GrayWolf_Load(object sender, EventArgs e)
        {
            // Registers the C# view and de4dot bridges.
            PlugHost.Load();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofileDialog = new OpenFileDialog();
            ofileDialog.Filter = "EXE/DLL (*.exe;*.dll)|*.exe;*.dll";
            if (ofileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    dataUNAS1.OpenFile(ofileDialog.FileName);
                }
                catch
                {
                    Log.Log.SendError("Open Fail: " + ofileDialog.FileName + " #0p3nf41l", false, true);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = dataUNAS1.SelectedNode;
            TreeNode root = node;
            while (root != null && root.Parent != null)
            {
                root = root.Parent;
            }
            SaveSupport.FireSave(node == null ? null : (node as TreeViewer.Node).MyData, root == null ? string.Empty : root.Text);
        }

        private void dataUNAS1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object data = (e.Node as TreeViewer.Node).MyData;
            if (data is UNAS)
                cecilReflectionExplorerControl1.LoadUNAS(data as UNAS);
            else if (data is UNAS.SodoAssembly)
                cecilReflectionExplorerControl1.LoadAssembly(data as UNAS.SodoAssembly);
            else if (data is UNAS.SodoType)
                cecilReflectionExplorerControl1.LoadType(data as UNAS.SodoType);
            else if (data is UNAS.SodoMethod)
                cecilReflectionExplorerControl1.LoadMethod(data as UNAS.SodoMethod);
            else if (data is UNAS.SodoField)
                cecilReflectionExplorerControl1.LoadType(data as UNAS.SodoField);
            else if (data is UNAS.SodoEvent)
                cecilReflectionExplorerControl1.LoadEvent(data as UNAS.SodoEvent);
            else if (data is UNAS.SodoProperty)
                cecilReflectionExplorerControl1.LoadProperty(data as UNAS.SodoProperty);
        }
    }
}
