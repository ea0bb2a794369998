using System.IO;
using System.Linq;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil;
using Mono.Cecil.Cil;
using PlugInHost;
using Xunit;

namespace GrayWolf.Tests
{
    public class PlugInHostTests
    {
        public PlugInHostTests()
        {
            PlugHost.Load();
        }

        [Fact]
        public void PlugHostLoadFindsBothPlugIns()
        {
            Assert.Equal(new[] { true, true }, PlugHost.Load());
        }

        [Fact]
        public void MethodCSharpFollowsAnEditOfItsBody()
        {
            UNAS.SodoMethod add = Support.Method(Support.OpenSample(), "Add");
            Assert.Contains("a + b", CodeConvert.ME.fire_GetCodeCSharp(add.MyMethod).ToString());

            add.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Add).OpCode = OpCodes.Sub;
            string code = CodeConvert.ME.fire_GetCodeCSharp(add.MyMethod).ToString();
            Assert.Contains("a - b", code);
            Assert.DoesNotContain("using System", code);
        }

        [Fact]
        public void AssemblyCSharpHoldsItsTypesAndUsings()
        {
            string code = CodeConvert.ME.fire_ExportCSharp(Support.OpenSample().MyAssembly.MyAssembly).ToString();
            Assert.Contains("using System", code);
            Assert.Contains("class Sample", code);
            Assert.Contains("\"hello sample\"", code);
        }

        [Fact]
        public void NullMethodGivesEmptyTextAndUnwritableBodyGivesNA()
        {
            Assert.Equal(string.Empty, CodeConvert.ME.fire_GetCodeCSharp(null).ToString());

            UNAS.SodoMethod calls = Support.Method(Support.OpenSample(), "CallsTarget");
            calls.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Call).Operand = null;
            Assert.Equal("N/A", CodeConvert.ME.fire_GetCodeCSharp(calls.MyMethod).ToString());
        }

        [Fact]
        public void DeObfuscationRunsThroughDe4dot()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string file = Path.Combine(folder, "Sample.dll");
            File.Copy(Support.SamplePath, file);

            Assert.Equal("Unknown Obfuscator", DeOfuscat.ME.fire_GetFileOfuscationType(file));

            var cleaned = DeOfuscat.ME.fire_DeOfuscatFile(new[] { file }).Single();
            Assert.Equal(Path.Combine(folder, "Sample-cleaned.dll"), cleaned.Key);
            using (MemoryStream copy = new MemoryStream())
            {
                cleaned.Value.CopyTo(copy);
                cleaned.Value.Dispose();
                Assert.Equal(File.ReadAllBytes(file), copy.ToArray());
            }
        }

        [Fact]
        public void FireCallsWithoutHandlersGiveNullOrEmpty()
        {
            Assert.Null(new CodeConvert().fire_GetCodeCSharp(null));
            Assert.Null(new CodeConvert().fire_ExportCSharp(null));
            Assert.Null(new CodeConvert().fire_processIL(null));
            Assert.Equal(string.Empty, new DeOfuscat().fire_GetFileOfuscationType("x"));
            Assert.Null(new DeOfuscat().fire_DeOfuscatFile(new[] { "x" }));
        }
    }
}
