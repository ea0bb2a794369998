using Mono.Cecil.Cil;

namespace Mono.Cecil.Support
{
    public static class InstructionSupport
    {
        /// <summary>
        /// The instruction's operand, shown in the operand property grid; null when it has none.
        /// </summary>
        public static object operand(Instruction instructionIN)
        {
            return instructionIN.Operand;
        }
    }
}
