using System.Windows.Forms;
using Mono.Cecil;

namespace GrayWolf.GUI.TabPages.ResourceEditor
{
    /// <summary>
    /// An assembly's resources: name, kind and size in bytes (embedded ones only).
    /// </summary>
    public partial class ResourceEditor : UserControl
    {
        public ResourceEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null clears the list.
        /// </summary>
        public void LoadType(AssemblyDefinition assemblyIN)
        {
            lv_view.Items.Clear();
            if (assemblyIN == null)
                return;
            foreach (ModuleDefinition module in assemblyIN.Modules)
            {
                foreach (Resource resource in module.Resources)
                {
                    EmbeddedResource embedded = resource as EmbeddedResource;
                    string size = embedded == null ? string.Empty : embedded.GetResourceData().Length.ToString();
                    lv_view.Items.Add(new ListViewItem(new string[] { resource.Name, resource.ResourceType.ToString(), size }));
                }
            }
        }
    }
}
