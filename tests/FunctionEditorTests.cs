using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using GrayWolf.Controls.Function;
using Mono.Cecil;
using Xunit;

namespace GrayWolf.Tests
{
    public class FunctionEditorTests
    {
        FunctionEditor editor = Support.Host(new FunctionEditor());

        string MakePublic(object target)
        {
            editor.LoadTarget(target);
            Support.Find<Button>(editor, "bn_makePublic").PerformClick();
            return Support.Find<TextBox>(editor, "tb_Publicer").Text;
        }

        [Fact]
        public void CheckingAFlagSetsItAndUncheckingClearsIt()
        {
            UNAS.SodoMethod add = Support.Method(Support.OpenSample(), "Add");
            editor.LoadTarget(add);
            CheckedListBox list = Support.Find<CheckedListBox>(editor, "checkedListBox_values");
            // Mono names the flag "ReuseSlot, Static" where .NET names it "Static".
            int index = list.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(n => n.EndsWith("Static"));
            Assert.False(list.GetItemChecked(index));

            // A check that arrives before the last one's handler has finished is dropped, so wait for it.
            FieldInfo busy = typeof(FunctionEditor).GetField("lockDownEventsFire", BindingFlags.NonPublic | BindingFlags.Instance);
            list.SetItemChecked(index, true);
            Assert.True(Support.WaitFor(() => add.MyMethod.IsStatic && list.GetItemChecked(index) && !(bool)busy.GetValue(editor)));

            list.SetItemChecked(index, false);
            Assert.True(Support.WaitFor(() => !add.MyMethod.IsStatic && !list.GetItemChecked(index) && !(bool)busy.GetValue(editor)));
            Assert.True(add.MyMethod.IsPublic);

            // An access level replaces the one before it: Public on a private method makes it public.
            UNAS.SodoMethod hide = Support.Method(Support.OpenSample(), "Hide");
            editor.LoadTarget(hide);
            list.SetItemChecked(list.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(n => n.EndsWith("Public")), true);
            Assert.True(Support.WaitFor(() => hide.MyMethod.IsPublic));
        }

        [Fact]
        public void MethodShowsItsCallingConvention()
        {
            editor.LoadTarget(Support.Method(Support.OpenSample(), "Var"));
            Assert.Equal("VarArg", Support.Find<ComboBox>(editor, "comboBox_callingconvert").SelectedItem);
        }

        [Fact]
        public void MakePublicOpensAMethodAndATypeWithItsMembers()
        {
            UNAS unas = Support.OpenSample();
            UNAS.SodoMethod hide = Support.Method(unas, "Hide");
            Assert.EndsWith("is now all Public", MakePublic(hide));
            Assert.True(hide.MyMethod.IsPublic);

            TypeDefinition sample = hide.MyMethod.DeclaringType;
            FieldDefinition secret = sample.Fields.Single(f => f.Name == "secret");
            MakePublic(new UNAS.SodoType(sample));
            Assert.True(secret.IsPublic);
        }

        [Fact]
        public void MakePublicOfAUNASReachesItsReferences()
        {
            UNAS unas = Support.OpenSample();
            TypeDefinition internalSample = unas.MyAssembly.MyAssembly.MainModule.GetType("GrayWolf.Tests.InternalSample");
            AssemblyDefinition log = unas.AssemblyReferenceList.OfType<AssemblyDefinition>().Single(a => a.Name.Name == "PlugInHost");
            TypeDefinition hidden = log.MainModule.Types.First(t => t.IsNotPublic && t.Name != "<Module>");
            TypeDefinition sample = unas.MyAssembly.MyAssembly.MainModule.GetType("GrayWolf.Tests.Sample");

            Assert.Contains("is now all Public", MakePublic(unas));
            Assert.True(internalSample.IsPublic);
            Assert.True(hidden.IsPublic);
            // Nested types end NestedPublic, whether they were public or private.
            Assert.True(sample.NestedTypes.Single(t => t.Name == "Shape").IsNestedPublic);
            Assert.True(sample.NestedTypes.Single(t => t.Name == "Hidden").IsNestedPublic);
        }

        [Fact]
        public void UnknownTargetShowsErrorAndMakesNothingPublic()
        {
            Assert.Equal("none", MakePublic("something"));
            Assert.Equal("error", Support.Find<CheckedListBox>(editor, "checkedListBox_values").Items[0].ToString());
        }
    }
}
