using Mono.Cecil;

namespace GrayWolf.Controls.dataUNAS_GUI
{
    /// <summary>
    /// The assembly tree: a root node for each opened file (its UNAS), under it the assembly, its
    /// types (nested types under their type) and each type's methods, fields, properties and events.
    /// </summary>
    public class dataUNAS : TreeViewer
    {
        /// <summary>
        /// The tree in use: the one created last.
        /// </summary>
        public static dataUNAS ME { get; private set; }

        public dataUNAS()
        {
            ME = this;
        }

        /// <summary>
        /// Opens an assembly file and adds its nodes; returns its root node.
        /// </summary>
        public Node OpenFile(string fileIN)
        {
            UNAS unas_tmp = new UNAS(fileIN);
            Node root_tmp = new Node(unas_tmp);
            Node assembly_tmp = new Node(unas_tmp.MyAssembly);
            root_tmp.Nodes.Add(assembly_tmp);
            foreach (ModuleDefinition module in unas_tmp.MyAssembly.MyAssembly.Modules)
            {
                foreach (TypeDefinition type in module.Types)
                {
                    AddType(assembly_tmp, type);
                }
            }
            Nodes.Add(root_tmp);
            return root_tmp;
        }

        void AddType(Node parentIN, TypeDefinition typeIN)
        {
            UNAS.SodoType sodoType_tmp = new UNAS.SodoType(typeIN);
            Node type_tmp = new Node(sodoType_tmp);
            parentIN.Nodes.Add(type_tmp);
            foreach (TypeDefinition nested in typeIN.NestedTypes)
            {
                AddType(type_tmp, nested);
            }
            // The type's wrapper already holds a SodoMethod for each of its methods.
            foreach (UNAS.SodoMethod method in sodoType_tmp.MyMethods)
            {
                type_tmp.Nodes.Add(new Node(method));
            }
            foreach (FieldDefinition field in typeIN.Fields)
            {
                type_tmp.Nodes.Add(new Node(new UNAS.SodoField(field)));
            }
            foreach (PropertyDefinition property in typeIN.Properties)
            {
                type_tmp.Nodes.Add(new Node(new UNAS.SodoProperty(property)));
            }
            foreach (EventDefinition evnt in typeIN.Events)
            {
                type_tmp.Nodes.Add(new Node(new UNAS.SodoEvent(evnt)));
            }
        }
    }
}
