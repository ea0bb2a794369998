using System;
using System.Globalization;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace GrayWolf.Controls.MethodEditorIL.Operand
{
    /// <summary>
    /// Shows an instruction's operand as text and, on apply, reads the edited text back by the
    /// opcode's operand type. Methods and types are resolved in the loaded method's assembly.
    /// </summary>
    public partial class OperandEditor : UserControl
    {
        public OperandEditor()
        {
            InitializeComponent();
        }

        UNAS.SodoMethod myMethod;

        public Instruction MyInstruction { get; set; }

        public event EventHandler OperandChanged;

        /// <summary>
        /// The method whose assembly operands are resolved in; null clears.
        /// </summary>
        public void LoadASM(UNAS.SodoMethod methodIN)
        {
            myMethod = methodIN;
            if (methodIN == null)
            {
                SetOperand(null);
            }
        }

        public void SetOperand(Instruction instructionIN)
        {
            MyInstruction = instructionIN;
            lb_operandType.Text = instructionIN == null ? string.Empty : instructionIN.OpCode.OperandType.ToString();
            tb_operand.Text = instructionIN == null ? string.Empty : DataGridView_IL.DataGridView_IL.OperandText(instructionIN.Operand);
        }

        /// <summary>
        /// Shows the operand again, after the opcode changed.
        /// </summary>
        public void FireUpdate()
        {
            SetOperand(MyInstruction);
        }

        private void bn_apply_Click(object sender, EventArgs e)
        {
            ApplyOperand(tb_operand.Text);
        }

        /// <summary>
        /// Reads the text as the current instruction's operand and raises OperandChanged; text that
        /// does not read leaves the operand as it was.
        /// </summary>
        void ApplyOperand(string textIN)
        {
            if (MyInstruction == null || myMethod == null)
                return;
            object operand_tmp;
            try
            {
                operand_tmp = ReadOperand(textIN.Trim());
            }
            catch (Exception)
            {
                operand_tmp = null;
            }
            if (operand_tmp == null && MyInstruction.OpCode.OperandType != OperandType.InlineNone)
            {
                Log.Log.SendError("Operand not read: " + textIN + " #0p3r4nd", false, true);
                return;
            }
            MyInstruction.Operand = operand_tmp;
            FireUpdate();
            if (OperandChanged != null)
                OperandChanged(this, EventArgs.Empty);
        }

        object ReadOperand(string textIN)
        {
            MethodDefinition method = myMethod.MyMethod;
            switch (MyInstruction.OpCode.OperandType)
            {
                case OperandType.InlineNone:
                    return null;
                case OperandType.ShortInlineI:
                    if (MyInstruction.OpCode == OpCodes.Ldc_I4_S)
                        return sbyte.Parse(textIN, CultureInfo.InvariantCulture);
                    return byte.Parse(textIN, CultureInfo.InvariantCulture);
                case OperandType.InlineI:
                    return int.Parse(textIN, CultureInfo.InvariantCulture);
                case OperandType.InlineI8:
                    return long.Parse(textIN, CultureInfo.InvariantCulture);
                case OperandType.ShortInlineR:
                    return float.Parse(textIN, CultureInfo.InvariantCulture);
                case OperandType.InlineR:
                    return double.Parse(textIN, CultureInfo.InvariantCulture);
                case OperandType.InlineString:
                    return textIN;
                case OperandType.InlineBrTarget:
                case OperandType.ShortInlineBrTarget:
                    return Target(textIN);
                case OperandType.InlineSwitch:
                    // A target that names no instruction refuses the whole switch text.
                    Instruction[] targets = Array.ConvertAll(textIN.Split(','), Target);
                    return Array.IndexOf(targets, null) < 0 ? targets : null;
                case OperandType.InlineVar:
                case OperandType.ShortInlineVar:
                    return method.Body.Variables[Index(textIN)];
                case OperandType.InlineArg:
                case OperandType.ShortInlineArg:
                    foreach (ParameterDefinition parameter in method.Parameters)
                    {
                        if (parameter.Name == textIN)
                            return parameter;
                    }
                    return method.Parameters[Index(textIN)];
                case OperandType.InlineMethod:
                    return cecilSupport.Resolve(textIN, method.Module.Assembly);
                case OperandType.InlineType:
                    TypeReference type = cecilSupport.ResolveType(textIN, method.Module.Assembly);
                    return type == null ? null : method.Module.Import(type);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The instruction of this body at the offset written as "IL_00ff" (hex) or as a plain
        /// number.
        /// </summary>
        Instruction Target(string textIN)
        {
            string text = textIN.Trim();
            int offset = text.StartsWith("IL_") ? int.Parse(text.Substring(3), NumberStyles.HexNumber) : int.Parse(text, CultureInfo.InvariantCulture);
            foreach (Instruction instruction in myMethod.MyMethod.Body.Instructions)
            {
                if (instruction.Offset == offset)
                    return instruction;
            }
            return null;
        }

        /// <summary>
        /// The number a name such as "V_2" ends with, or the plain number.
        /// </summary>
        static int Index(string textIN)
        {
            return int.Parse(textIN.Substring(textIN.LastIndexOf('_') + 1), CultureInfo.InvariantCulture);
        }
    }
}
