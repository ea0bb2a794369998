using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil.Cil;

namespace GrayWolf.Controls.Variables
{
    /// <summary>
    /// A method body's local variables: index, type and name.
    /// </summary>
    public partial class VariableEditor : UserControl
    {
        public VariableEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null, or a method without a body, clears the list.
        /// </summary>
        public void LoadMethod(UNAS.SodoMethod methodIN)
        {
            lv_view.Items.Clear();
            if (methodIN == null || !methodIN.MyMethod.HasBody)
                return;
            foreach (VariableDefinition variable in methodIN.MyMethod.Body.Variables)
            {
                lv_view.Items.Add(new ListViewItem(new string[] { variable.Index.ToString(), variable.VariableType.FullName, variable.ToString() }));
            }
        }
    }
}
