using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil.Cil;

namespace GrayWolf.Controls.MethodEditorIL.DataGridView_IL
{
    /// <summary>
    /// A method's instructions, one row each: offset, opcode, operand. Each change goes into the
    /// method body; the offsets are then recomputed and the rows drawn again.
    /// </summary>
    public class DataGridView_IL : DataGridView
    {
        UNAS.SodoMethod myMethod;

        public DataGridView_IL()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Columns.Add("offset", "偏移");
            Columns.Add("opcode", "操作码");
            Columns.Add("operand", "操作数");
        }

        /// <summary>
        /// The method shown; null shows nothing.
        /// </summary>
        public UNAS.SodoMethod MyMethod
        {
            get { return myMethod; }
            set
            {
                myMethod = value;
                Redraw(0);
            }
        }

        /// <summary>
        /// The current row's instruction, or null.
        /// </summary>
        public Instruction MyInstruction
        {
            get { return CurrentRow == null ? null : CurrentRow.Tag as Instruction; }
        }

        /// <summary>
        /// The current row's index; 0 when there is none, so an insert goes to the top.
        /// </summary>
        public int SelectedRow
        {
            get { return CurrentRow == null ? 0 : CurrentRow.Index; }
        }

        public void Clear()
        {
            MyMethod = null;
        }

        public void InsertInstruction(Instruction instructionIN, int indexIN)
        {
            myMethod.MyMethod.Body.Instructions.Insert(indexIN, instructionIN);
            Changed(indexIN);
        }

        public void RemoveInstruction(int indexIN)
        {
            if (indexIN < 0 || indexIN >= myMethod.MyMethod.Body.Instructions.Count)
                return;
            myMethod.MyMethod.Body.Instructions.RemoveAt(indexIN);
            Changed(indexIN);
        }

        public void ChangeOpCodeForCurrentInstruction(Mono.Cecil.Cil.OpCode opCodeIN)
        {
            int index_tmp = SelectedRow;
            MyInstruction.OpCode = opCodeIN;
            Changed(index_tmp);
        }

        public void ChangeOperandForCurrentInstruction(object operandIN)
        {
            int index_tmp = SelectedRow;
            MyInstruction.Operand = operandIN;
            Changed(index_tmp);
        }

        void Changed(int rowIN)
        {
            DataGridView_IL_support.UpdateInstructionsOffsets(myMethod.MyMethod.Body.Instructions);
            Redraw(rowIN);
        }

        void Redraw(int rowIN)
        {
            Rows.Clear();
            if (myMethod == null || !myMethod.MyMethod.HasBody)
                return;
            foreach (Instruction instruction in myMethod.MyMethod.Body.Instructions)
            {
                int index_tmp = Rows.Add("IL_" + instruction.Offset.ToString("x4"), instruction.OpCode.Name, OperandText(instruction.Operand));
                Rows[index_tmp].Tag = instruction;
            }
            if (Rows.Count > 0)
            {
                CurrentCell = Rows[System.Math.Min(System.Math.Max(rowIN, 0), Rows.Count - 1)].Cells[0];
            }
        }

        /// <summary>
        /// A branch target shows as its label, the targets of a switch as a list of labels.
        /// </summary>
        public static string OperandText(object operandIN)
        {
            if (operandIN is Instruction)
                return "IL_" + ((Instruction)operandIN).Offset.ToString("x4");
            if (operandIN is Instruction[])
                return string.Join(",", System.Array.ConvertAll((Instruction[])operandIN, OperandText));
            return operandIN == null ? string.Empty : operandIN.ToString();
        }
    }
}
