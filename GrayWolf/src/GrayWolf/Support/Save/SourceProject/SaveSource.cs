/*
 * Groups static save entry points that take a method wrapper, an assembly wrapper or a Cecil
 * AssemblyDefinition, together with an output file name.
 */
using System.Windows.Forms;

using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Metadata;
using Mono.Collections.Generic;

using GrayWolf.Controls.dataUNAS_GUI;




namespace GrayWolf.Support.Save.SourceProject
{
    public class SaveSource
    {
        #region Methods

        #region new methods

        public static void Save(UNAS.SodoMethod myMethodIN, string onFile)
        {
        }

        public static void Save(UNAS.SodoAssembly assemblyIN, string onFile)
        {
        }

        public static void Save(AssemblyDefinition assemblyIN, string onFile)
        {
        }

        #endregion


        /// <summary>
        /// Unlike the Save overloads, this takes no file name.
        /// </summary>
        public static void SaveTargetCode(UNAS.SodoMethod methodIN)
        {
        }

        #endregion
    }
}
