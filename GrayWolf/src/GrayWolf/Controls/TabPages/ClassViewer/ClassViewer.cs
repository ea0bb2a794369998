using System;
using System.Text;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil;

namespace GrayWolf.Controls.TabPages.ClassViewer
{
    /// <summary>
    /// The outline of a type, or of a member's declaring type: its declaration, then its fields,
    /// properties, events, methods and nested types.
    /// </summary>
    public partial class ClassViewer : UserControl
    {
        public ClassViewer()
        {
            InitializeComponent();
        }

        public void LoadType(UNAS.SodoType typeIN)
        {
            Show(typeIN == null ? null : typeIN.MyType);
        }

        public void LoadType(UNAS.SodoMethod methodIN)
        {
            Show(methodIN == null ? null : methodIN.MyMethod.DeclaringType);
        }

        public void LoadType(UNAS.SodoField fieldIN)
        {
            Show(fieldIN == null ? null : fieldIN.MyField.DeclaringType);
        }

        public void LoadType(UNAS.SodoEvent eventIN)
        {
            Show(eventIN == null ? null : eventIN.MyEvent.DeclaringType);
        }

        public void LoadType(UNAS.SodoProperty propertyIN)
        {
            Show(propertyIN == null ? null : propertyIN.MyProperty.DeclaringType);
        }

        void Show(TypeDefinition typeIN)
        {
            if (typeIN == null)
            {
                tb_view.Text = string.Empty;
                return;
            }
            StringBuilder outline = new StringBuilder();
            string kind = typeIN.IsInterface ? "interface " : typeIN.IsEnum ? "enum " : typeIN.IsValueType ? "struct " : "class ";
            outline.Append((typeIN.IsPublic || typeIN.IsNestedPublic ? "public " : string.Empty) + (typeIN.IsAbstract && !typeIN.IsInterface ? "abstract " : string.Empty) + kind + typeIN.FullName);
            if (typeIN.BaseType != null)
            {
                outline.Append(" : " + typeIN.BaseType.FullName);
            }
            outline.Append(Environment.NewLine + "{" + Environment.NewLine);
            foreach (FieldDefinition field in typeIN.Fields)
                outline.Append("    " + field.FullName + ";" + Environment.NewLine);
            foreach (PropertyDefinition property in typeIN.Properties)
                outline.Append("    " + property.FullName + ";" + Environment.NewLine);
            foreach (EventDefinition evnt in typeIN.Events)
                outline.Append("    event " + evnt.FullName + ";" + Environment.NewLine);
            foreach (MethodDefinition method in typeIN.Methods)
                outline.Append("    " + method.FullName + ";" + Environment.NewLine);
            foreach (TypeDefinition nested in typeIN.NestedTypes)
                outline.Append("    " + nested.FullName + ";" + Environment.NewLine);
            outline.Append("}" + Environment.NewLine);
            tb_view.Text = outline.ToString();
        }
    }
}
