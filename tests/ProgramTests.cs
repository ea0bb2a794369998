using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using GrayWolf.Support;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Xunit;

namespace GrayWolf.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void LoadRefsFindsUNASInTheExe()
        {
            Assert.Contains("GrayWolf.Resources.UNAS.dll", LoadRefs.ManifestList_DLL);
            Assert.Equal("UNAS", LoadRefs.loadRef("UNAS, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null").GetName().Name);
            Assert.Null(LoadRefs.loadRef("Nothing"));
            // The resolver hands back an assembly already loaded, not a second copy.
            Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
            MethodInfo resolve = typeof(Program).GetMethod("_DoConnect", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Contains((Assembly)resolve.Invoke(null, new object[] { null, new ResolveEventArgs(typeof(UNAS).Assembly.FullName) }), loaded);
        }

        [Fact]
        public void KeyRefusesMadeUpNumbers()
        {
            bool accepted = true;
            var seen = Support.AnswerModals(() => accepted = Key.CheckForKey(1, 2), Support.Dismiss);
            Assert.False(accepted);
            Assert.Equal(new[] { "Fail!!!!!!!" }, seen);
        }

        [Fact]
        public void SendErrorShowsAndThrowsWhenAsked()
        {
            var seen = Support.AnswerModals(() => Log.Log.SendError("shown #t3st", false, true), Support.Dismiss);
            Assert.Equal(new[] { "shown #t3st" }, seen);
            Assert.Equal("thrown", Assert.Throws<Exception>(() => Log.Log.SendError("thrown", true)).Message);
            Assert.Equal("forwarded", Assert.Throws<Exception>(() => Log.Log_temp_load.SendError("forwarded", true)).Message);
            Log.Log.SendError("quiet");
        }

        [Fact]
        public void CecilSupportResolvesTheRightOverloadOrNull()
        {
            dataUNAS tree = Support.Host(new dataUNAS());
            tree.SelectedNode = tree.OpenFile(Support.SamplePath).Nodes[0];
            AssemblyDefinition assembly = Support.OpenSample().MyAssembly.MyAssembly;

            MethodReference one = cecilSupport.Resolve("System.Void GrayWolf.Tests.Sample::Target(System.Int32)", assembly);
            MethodReference two = cecilSupport.Resolve("System.Void GrayWolf.Tests.Sample::Target(System.Int32,System.String)", assembly);
            Assert.Equal("System.Int32", one.Parameters.Single().ParameterType.FullName);
            Assert.Equal("System.String", two.Parameters[1].ParameterType.FullName);
            MethodReference spaced = cecilSupport.Resolve("System.Void GrayWolf.Tests.Sample::Target(System.Int32, System.String)", assembly);
            Assert.Equal("System.String", spaced.Parameters[1].ParameterType.FullName);
            Assert.Equal("System.Console", cecilSupport.ResolveType("System.Console", assembly).FullName);
            Assert.Null(cecilSupport.Resolve("System.Void No.Such::M()", assembly));
            // With no node selected the search falls back to the given assembly.
            tree.SelectedNode = null;
            Assert.NotNull(cecilSupport.Resolve("System.Void GrayWolf.Tests.Sample::Target(System.Int32)", assembly));
        }

        string saveFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// Saves the method through FireSave, answering the export question with the given button
        /// and the file dialog with its proposed name; returns the file written.
        /// </summary>
        string Save(UNAS.SodoMethod method, DialogResult exportMain)
        {
            Environment.CurrentDirectory = saveFolder;
            Support.AnswerModals(() => SaveSupport.FireSave(method, "Tests.dll"), form =>
            {
                if (form.AcceptButton is Button && form.GetType().Name != "MessageBoxForm")
                    ((Button)form.AcceptButton).PerformClick();
                else
                    form.DialogResult = exportMain;
            });
            return Directory.GetFiles(saveFolder).Single();
        }

        [Fact]
        public void SaveYesWritesTheChangedAssembly()
        {
            UNAS.SodoMethod answer = Support.Method(Support.OpenSample(), "Answer");
            answer.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Ldc_I4_S).Operand = (sbyte)43;
            string file = Save(answer, DialogResult.Yes);
            Assert.Equal("Tests-Edit.dll", Path.GetFileName(file));
            MethodDefinition read = AssemblyDefinition.ReadAssembly(file).MainModule.GetType("GrayWolf.Tests.Sample").Methods.Single(m => m.Name == "Answer");
            Assert.Equal((sbyte)43, read.Body.Instructions.First(i => i.OpCode == OpCodes.Ldc_I4_S).Operand);
        }

        [Fact]
        public void SaveNoWritesTheMethodsCSharp()
        {
            PlugHost.Load();
            string file = Save(Support.Method(Support.OpenSample(), "Greet"), DialogResult.No);
            Assert.Equal("Greet.cs", Path.GetFileName(file));
            Assert.Contains("return \"hello sample\";", File.ReadAllText(file));
        }

        [Fact]
        public void SaveOfNothingSaysSaveFail()
        {
            var seen = Support.AnswerModals(() => SaveSupport.FireSave(null, "x"), Support.Dismiss);
            Assert.Equal(new[] { "Save Fail #k-0v898fd" }, seen);
        }
    }
}
