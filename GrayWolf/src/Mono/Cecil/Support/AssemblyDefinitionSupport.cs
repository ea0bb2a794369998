using System.Collections.Generic;

namespace Mono.Cecil.Support
{
    public static class AssemblyDefinitionSupport
    {
        /// <summary>
        /// Every type definition of every module of the assembly, nested types included.
        /// </summary>
        public static List<TypeDefinition> TypeReferenceList(AssemblyDefinition assemblyIN)
        {
            List<TypeDefinition> types = new List<TypeDefinition>();
            foreach (ModuleDefinition module in assemblyIN.Modules)
            {
                AddTypes(module.Types, types);
            }
            return types;
        }

        static void AddTypes(IEnumerable<TypeDefinition> typesIN, List<TypeDefinition> listIN)
        {
            foreach (TypeDefinition type in typesIN)
            {
                listIN.Add(type);
                AddTypes(type.NestedTypes, listIN);
            }
        }
    }
}
