/*
 * Scans an assembly's types and methods for IL instructions whose operand is a string, and
 * collects them so their string values can be read back. BuildIndex walks each type's methods and
 * hands each one to searchMethod, which appends matching instructions to a shared list. Methods
 * and types holding at least one match are recorded too. GetStrings then turns the collected
 * instructions into strings. The three lists live on the instance and are never cleared, so
 * results from repeated BuildIndex calls pile up.
 */
namespace MassIndex
{
    using System;
    using System.Collections.Generic;
    using Mono.Cecil;
    using static GrayWolf.Controls.dataUNAS_GUI.UNAS;

    public class Search
    {
        
        public enum SearchFlags
        {
            ALL = 0x0000,
            Assembly = 0x0001,
            Namespace = 0x0002,
            Type = 0x0004, // 100
            Method = 0x0010, // 10000
            Class = 0x0020, // 100000
            Vars = 0x0040, // 1000000
            String = 0x0080, // 10000000
            Param = 0x0100, // 100000000
            IL = 0x0200, // 1000000000
            Field = 0x0400,
            Event = 0x0800,
            Property = 0x1000,
            SearchCommonLibs = 0x2000,
            SearchUncommonLibs = 0x4000 // 100000000000000
        }


        List<SodoType> typeFound = new List<SodoType>();
        List<SodoMethod> methodFound = new List<SodoMethod>();
        List<SodoInstruction> instructionFound = new List<SodoInstruction>();

        /// <summary>
        /// Only a SodoAssembly is handled; any other input, including null, returns null.
        /// </summary>
        public List<SodoInstruction> BuildIndex(object TargetIN)
        {
            if (TargetIN is SodoAssembly)
            {
                return BuildIndex(TargetIN as SodoAssembly);
            }
            return null;
        }


        public List<SodoInstruction> BuildIndex(SodoAssembly assemblyDef)
        {


            // Reset after each type so a match in one type does not mark the next type as found.
            bool typeMatched = false;
            try
            {
                foreach (SodoType sodoType in assemblyDef.TypeList)
                {
                    foreach (SodoMethod sodoMethod in sodoType.MyMethods)
                    {
                        // Methods whose MyMethod is null are skipped before their body is scanned.
                        if (sodoMethod.MyMethod != null)
                        {
                            if (searchMethod(sodoMethod))
                            {
                                typeMatched = true;
                                methodFound.Add(sodoMethod);
                            }
                        }
                    }
                    if (typeMatched)
                    {
                        typeFound.Add(sodoType);
                    }
                    typeMatched = false;

                }

            }
            catch (Exception)
            {
                throw;
            }

            // Returns the shared list itself, so the caller sees every string instruction found so
            // far, including those from earlier calls.
            return instructionFound;
        }

        public bool searchMethod(SodoMethod methIN)   //build index
        {
            bool retVal = false;
            foreach (var instr1 in methIN.Body.Instructions)
            {
                if (instr1 != null)
                {
                    if (instr1.Operand is string)
                    {
                        // Scanning continues after the first hit, so every string-operand
                        // instruction in the body is collected.
                        retVal = true;
                        instructionFound.Add(new SodoInstruction(instr1));
                    }
                }
            }
            return retVal;
        }

        public IEnumerable<string> GetStrings()
        {
            List<string> found = new List<string>();
            // Strings come back in the order their instructions were found, duplicates included.
            foreach (SodoInstruction instr1 in instructionFound)
            {
                found.Add(instr1.MyInstruction.Operand as string);
            }
            return found;
        }




    }











}
