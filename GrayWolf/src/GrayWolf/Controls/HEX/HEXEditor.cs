using System;
using System.IO;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Text;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;

namespace GrayWolf.Controls.HEX
{
    /// <summary>
    /// A method body's IL bytes in hex, sixteen a line, each line led by its offset.
    /// </summary>
    public partial class HEXEditor : UserControl
    {
        public HEXEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null, or a method without a body, clears the view.
        /// </summary>
        public void LoadMethod(UNAS.SodoMethod methodIN)
        {
            if (methodIN == null || !methodIN.MyMethod.HasBody)
            {
                tb_view.Text = string.Empty;
                return;
            }
            byte[] bytes = BodyBytes(methodIN.MyMethod);
            StringBuilder lines = new StringBuilder();
            for (int offset = 0; offset < bytes.Length; offset += 16)
            {
                lines.Append("IL_" + offset.ToString("x4") + ":");
                for (int i = offset; i < Math.Min(offset + 16, bytes.Length); i++)
                {
                    lines.Append(" " + bytes[i].ToString("X2"));
                }
                lines.Append(Environment.NewLine);
            }
            tb_view.Text = lines.ToString();
        }

        /// <summary>
        /// The body as Cecil writes it, edits included: the module is written to memory and the
        /// method's body read back from there by its token.
        /// </summary>
        static byte[] BodyBytes(Mono.Cecil.MethodDefinition methodIN)
        {
            MemoryStream memory = new MemoryStream();
            methodIN.Module.Write(memory);
            memory.Position = 0;
            using (PEReader reader = new PEReader(memory))
            {
                MethodDefinitionHandle handle = (MethodDefinitionHandle)MetadataTokens.EntityHandle(methodIN.MetadataToken.ToInt32());
                int rva = reader.GetMetadataReader().GetMethodDefinition(handle).RelativeVirtualAddress;
                return reader.GetMethodBody(rva).GetILBytes();
            }
        }
    }
}
