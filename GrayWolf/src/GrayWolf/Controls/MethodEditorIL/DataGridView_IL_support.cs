/*
 * Recomputes the byte offset of each instruction in a Cecil instruction list by walking it in
 * order and keeping a running total of each opcode's size plus the width of its inline operand.
 * Afterwards every Offset holds where that instruction would start if the list were encoded in its
 * current order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mono.Cecil.Cil;
using Mono.Collections.Generic;

using System.Linq;


namespace GrayWolf.Controls.MethodEditorIL
{
    public class DataGridView_IL_support
    {
        /// <summary>
        /// Offsets are assigned from zero in list order, so the first instruction gets 0 and each
        /// later one starts where the previous one ends. Operand types with no case below, such as
        /// InlineNone, add no operand bytes.
        /// </summary>
        public static void UpdateInstructionsOffsets(Collection<Instruction> instructions)
        {
            // The total is kept in a long and is cast to int only when it is stored on an
            // instruction.
            long offset = 0;
            foreach (Instruction instruction in instructions)
            {
                // This is stored before the instruction's own size is added, so it marks where the
                // instruction starts.
                instruction.Offset = (int)offset;
                // OpCode.Size is 1 for single-byte opcodes and 2 for prefixed two-byte opcodes.
                offset += instruction.OpCode.Size;

                switch (instruction.OpCode.OperandType)
                {
                    // A long-form branch target is a 4-byte relative offset. Example: br at offset
                    // 10 takes 1 + 4 bytes, so the next instruction starts at 15.
                    case OperandType.InlineBrTarget:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int32));
                        break;
                    // 64-bit integers and doubles are both 8 bytes wide.
                    case OperandType.InlineI8:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int64));
                        break;
                    case OperandType.InlineR:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Double));
                        break;
                    case OperandType.InlineI:
                    case OperandType.InlineSig:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int32));
                        break;
                    case OperandType.InlineSwitch:
                        if (!(instruction.Operand is Instruction[]))
                        {
                            offset = long.MaxValue;
                            break;
                        }
                        Instruction[] instructionArray = (Instruction[])instruction.Operand;
                        if (instructionArray != null)
                        {
                            // The switch operand is a 4-byte count followed by one 4-byte target
                            // per case. Example: 3 targets add 16 bytes.
                            offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.UInt32)) * (1 + (long)instructionArray.Length);
                        }
                        break;
                    // Field, method, string, token and type operands are 4-byte metadata tokens.
                    case OperandType.InlineField:
                    case OperandType.InlineMethod:
                    case OperandType.InlineString:
                    case OperandType.InlineTok:
                    case OperandType.InlineType:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int32));
                        break;
                    // Long-form local and argument indexes take 2 bytes.
                    case OperandType.InlineVar:
                    case OperandType.InlineArg:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int16));
                        break;
                    // A short branch is a 1-byte opcode plus a 1-byte target. Example: br.s at
                    // offset 20 puts the next instruction at 22.
                    case OperandType.ShortInlineBrTarget:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Byte));
                        break;
                    case OperandType.ShortInlineR:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Single));
                        break;
                    case OperandType.ShortInlineI:
                    case OperandType.ShortInlineVar:
                    case OperandType.ShortInlineArg:
                        offset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Byte));
                        break;
                }
            }
        }
    }
}
