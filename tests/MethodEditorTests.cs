using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using GrayWolf.Controls.MethodEditorIL.OpCode;
using GrayWolf.Controls.MethodEditorIL.Operand;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Xunit;
using DataGridView_IL = GrayWolf.Controls.MethodEditorIL.DataGridView_IL.DataGridView_IL;

namespace GrayWolf.Tests
{
    public class MethodEditorTests
    {
        /// <summary>
        /// The offsets Cecil gives the method's instructions once it has written and read it back.
        /// </summary>
        static int[] CecilOffsets(MethodDefinition method)
        {
            MemoryStream memory = new MemoryStream();
            method.Module.Write(memory);
            memory.Position = 0;
            MethodDefinition read = ModuleDefinition.ReadModule(memory).GetType(method.DeclaringType.FullName).Methods.Single(m => m.Name == method.Name);
            return read.Body.Instructions.Select(i => i.Offset).ToArray();
        }

        [Fact]
        public void GridEditsGoIntoTheBodyWithCecilsOffsetsAfterASwitch()
        {
            UNAS.SodoMethod pick = Support.Method(Support.OpenSample(), "Pick");
            var body = pick.MyMethod.Body.Instructions;
            DataGridView_IL grid = Support.Host(new DataGridView_IL());
            grid.MyMethod = pick;
            Assert.Equal(body.Count, grid.Rows.Count);

            grid.InsertInstruction(Instruction.Create(OpCodes.Nop), 0);
            grid.InsertInstruction(Instruction.Create(OpCodes.Nop), 0);
            int @switch = body.IndexOf(body.First(i => i.OpCode == OpCodes.Switch));
            grid.InsertInstruction(Instruction.Create(OpCodes.Ldc_I4, 7), @switch + 1);
            grid.InsertInstruction(Instruction.Create(OpCodes.Pop), @switch + 2);
            grid.CurrentCell = grid.Rows[@switch + 1].Cells[0];
            Assert.Same(body[@switch + 1], grid.MyInstruction);
            grid.ChangeOpCodeForCurrentInstruction(OpCodes.Ldc_I8);
            grid.ChangeOperandForCurrentInstruction(7L);
            grid.RemoveInstruction(0);
            @switch--;

            Assert.Equal(body.Count, grid.Rows.Count);
            Assert.Equal("ldc.i8", grid.Rows[@switch + 1].Cells[1].Value);
            int[] offsets = body.Select(i => i.Offset).ToArray();
            Assert.Equal(CecilOffsets(pick.MyMethod), offsets);
            Assert.Equal("IL_" + offsets.Last().ToString("x4"), grid.Rows[grid.Rows.Count - 1].Cells[0].Value);
        }

        [Fact]
        public void GridOfNoMethodIsEmpty()
        {
            DataGridView_IL grid = Support.Host(new DataGridView_IL());
            grid.MyMethod = Support.Method(Support.OpenSample(), "Greet");
            grid.Clear();
            Assert.Equal(0, grid.Rows.Count);
            Assert.Null(grid.MyInstruction);
        }

        [Fact]
        public void OpCodeEditorKnowsEveryCecilOpCode()
        {
            OpCodeEditor editor = Support.Host(new OpCodeEditor());
            foreach (var field in typeof(OpCodes).GetFields())
            {
                OpCode opCode = (OpCode)field.GetValue(null);
                Assert.NotEqual("null", editor.GetOpCodeDef(opCode).Def);
                Assert.Equal(opCode.Name, editor.GetOpCodeDef(opCode).OpCode);
            }
            editor.SetOpCode(Instruction.Create(OpCodes.Ldstr, "x"));
            Assert.Equal(OpCodes.Ldstr, editor.MyOpCode);
        }

        [Fact]
        public void OperandEditorAppliesANumberAndAMethod()
        {
            UNAS unas = Support.OpenSample();
            dataUNAS tree = Support.Host(new dataUNAS());
            tree.SelectedNode = tree.OpenFile(Support.SamplePath);
            OperandEditor editor = Support.Host(new OperandEditor());
            int changed = 0;
            editor.OperandChanged += (sender, e) => changed++;

            UNAS.SodoMethod answer = Support.Method(unas, "Answer");
            Instruction number = answer.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Ldc_I4_S);
            editor.LoadASM(answer);
            editor.SetOperand(number);
            Assert.Equal("42", Support.Find<TextBox>(editor, "tb_operand").Text);
            Support.Find<TextBox>(editor, "tb_operand").Text = "43";
            Support.Find<Button>(editor, "bn_apply").PerformClick();
            Assert.Equal((sbyte)43, number.Operand);

            UNAS.SodoMethod calls = Support.Method(unas, "CallsTarget");
            Instruction call = calls.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Call);
            editor.LoadASM(calls);
            editor.SetOperand(call);
            Support.Find<TextBox>(editor, "tb_operand").Text = "System.Void GrayWolf.Tests.Sample::Target(System.Int32,System.String)";
            Support.Find<Button>(editor, "bn_apply").PerformClick();
            Assert.Equal(2, ((MethodReference)call.Operand).Parameters.Count);
            Assert.Equal(2, changed);

            // A switch text with one target that names no instruction is refused whole.
            UNAS.SodoMethod pick = Support.Method(unas, "Pick");
            Instruction @switch = pick.MyMethod.Body.Instructions.First(i => i.OpCode == OpCodes.Switch);
            object targets = @switch.Operand;
            editor.LoadASM(pick);
            editor.SetOperand(@switch);
            Support.Find<TextBox>(editor, "tb_operand").Text = "IL_" + ((Instruction[])targets)[0].Offset.ToString("x4") + ",IL_0999";
            Assert.Contains("#0p3r4nd", Support.AnswerModals(() => Support.Find<Button>(editor, "bn_apply").PerformClick(), Support.Dismiss).Single());
            Assert.Same(targets, @switch.Operand);
            Assert.Equal(2, changed);
        }
    }
}
