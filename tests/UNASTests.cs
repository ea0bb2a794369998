using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using MassIndex;
using Mono.Cecil;
using Xunit;

namespace GrayWolf.Tests
{
    public class UNASTests
    {
        static TreeViewer.Node Child(TreeNode parent, string text)
        {
            return parent.Nodes.Cast<TreeViewer.Node>().Single(n => n.Text == text);
        }

        [Fact]
        public void OpenedFileShowsItsTypesAndMembersInTheTree()
        {
            dataUNAS tree = new dataUNAS();
            TreeViewer.Node root = tree.OpenFile(Support.SamplePath);
            Assert.Same(tree, dataUNAS.ME);
            Assert.IsType<UNAS>(root.MyData);
            Assert.Equal("Tests.dll", root.Text);

            TreeViewer.Node assembly = (TreeViewer.Node)root.Nodes[0];
            Assert.IsType<UNAS.SodoAssembly>(assembly.MyData);
            TreeViewer.Node sample = Child(assembly, "GrayWolf.Tests.Sample");
            Assert.Equal("GrayWolf.Tests.Sample", ((UNAS.SodoType)sample.MyData).MyType.FullName);

            Assert.IsType<UNAS.SodoType>(Child(sample, "GrayWolf.Tests.Sample/Hidden").MyData);
            Assert.DoesNotContain(assembly.Nodes.Cast<TreeNode>(), n => n.Text == "GrayWolf.Tests.Sample/Hidden");
            Assert.Equal("Add", ((UNAS.SodoMethod)Child(sample, "System.Int32 GrayWolf.Tests.Sample::Add(System.Int32,System.Int32)").MyData).MyMethod.Name);
            Assert.IsType<UNAS.SodoField>(Child(sample, "System.Int32 GrayWolf.Tests.Sample::count").MyData);
            Assert.IsType<UNAS.SodoProperty>(Child(sample, "System.String GrayWolf.Tests.Sample::Name()").MyData);
            Assert.Equal("Changed", sample.Nodes.Cast<TreeViewer.Node>().Select(n => n.MyData).OfType<UNAS.SodoEvent>().Single().MyEvent.Name);
        }

        [Fact]
        public void RefListResolvesWhatItCanAndKeepsTheRestAsNames()
        {
            UNAS unas = Support.OpenSample();
            unas.MyAssembly.MyAssembly.MainModule.AssemblyReferences.Add(new AssemblyNameReference("NoSuchAssembly", new System.Version(1, 0)));
            IList<object> references = UNAS.GetRefList(unas.MyAssembly);

            Assert.Contains(references, r => r is AssemblyDefinition && ((AssemblyDefinition)r).Name.Name == "mscorlib");
            Assert.Contains(references, r => r is AssemblyNameReference && ((AssemblyNameReference)r).Name == "NoSuchAssembly");
            Assert.Contains(unas.AssemblyReferenceList, r => r is AssemblyDefinition && ((AssemblyDefinition)r).Name.Name == "Mono.Cecil");
        }

        [Fact]
        public void IndexFindsEveryStringLiteral()
        {
            UNAS unas = Support.OpenSample();
            Search search = new Search();
            List<UNAS.SodoInstruction> found = search.BuildIndex((object)unas.MyAssembly);

            Assert.Contains(found, i => (string)i.MyInstruction.Operand == "hello sample");
            Assert.Contains("hello sample", search.GetStrings());
            Assert.Contains("Unknown Obfuscator", search.GetStrings());
            Assert.Equal(found.Count, search.GetStrings().Count());
        }

        [Fact]
        public void IndexOfSomethingElseIsNull()
        {
            Assert.Null(new Search().BuildIndex((object)Support.OpenSample()));
            Assert.Null(new Search().BuildIndex((object)null));
        }
    }
}
