using Mono.Cecil;

namespace Mono.Support
{
    public static class baseSupport
    {
        /// <summary>
        /// Writes the assembly, with its changes, to the given file.
        /// </summary>
        public static void SaveASM(string fileIN, AssemblyDefinition assemblyIN)
        {
            assemblyIN.Write(fileIN);
        }
    }
}
