using System.Linq;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using GrayWolf.Controls.HEX;
using GrayWolf.Controls.TabPages.ClassViewer;
using GrayWolf.GUI.TabPages.ResourceEditor;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Xunit;

namespace GrayWolf.Tests
{
    public class ViewTests
    {
        [Fact]
        public void HexShowsTheBodyBytesAsWritten()
        {
            UNAS.SodoMethod answer = Support.Method(Support.OpenSample(), "Answer");
            HEXEditor hex = Support.Host(new HEXEditor());
            answer.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Ldc_I4_S).Operand = (sbyte)0x2B;
            hex.LoadMethod(answer);
            string text = Support.Find<TextBox>(hex, "tb_view").Text;
            Assert.StartsWith("IL_0000:", text);
            Assert.Contains("1F 2B", text);
            Assert.EndsWith("2A", text.Trim());

            hex.LoadMethod(null);
            Assert.Equal(string.Empty, Support.Find<TextBox>(hex, "tb_view").Text);
        }

        [Fact]
        public void ClassViewOutlinesAMembersType()
        {
            ClassViewer viewer = Support.Host(new ClassViewer());
            viewer.LoadType(Support.Method(Support.OpenSample(), "Greet"));
            string text = Support.Find<TextBox>(viewer, "tb_view").Text;
            Assert.StartsWith("public class GrayWolf.Tests.Sample : System.Object", text);
            Assert.Contains("System.String GrayWolf.Tests.Sample::Greet()", text);
            Assert.Contains("System.Int32 GrayWolf.Tests.Sample::count", text);
        }

        [Fact]
        public void ResourceViewListsTheAssemblysResources()
        {
            AssemblyDefinition assembly = Support.OpenSample().MyAssembly.MyAssembly;
            assembly.MainModule.Resources.Add(new EmbeddedResource("notes.txt", ManifestResourceAttributes.Public, new byte[] { 1, 2, 3 }));
            ResourceEditor editor = Support.Host(new ResourceEditor());
            editor.LoadType(assembly);
            ListViewItem item = Support.Find<ListView>(editor, "lv_view").Items.Cast<ListViewItem>().Single(i => i.Text == "notes.txt");
            Assert.Equal("Embedded", item.SubItems[1].Text);
            Assert.Equal("3", item.SubItems[2].Text);
        }
    }
}
