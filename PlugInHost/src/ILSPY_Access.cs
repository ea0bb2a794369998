/*
 * Hooks two handlers onto a host connection's events: one turns a single Cecil method into text,
 * the other turns a whole assembly into C# source. Each request first writes the module to memory
 * so the metadata reader sees current edits, then builds a fresh reader and output writer. Method
 * requests fall back in order from C# text, to an IL body listing, to a full method listing, and
 * finally to the text N/A when every stage throws.
 */
using System;
using System.IO;
using ICSharpCode.Decompiler;
using ICSharpCode.Decompiler.Disassembler;
using PlugInHost.IPlugInHost;
using ICSharpCode.Decompiler.CSharp;
using ICSharpCode.Decompiler.Metadata;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Threading;
using Log;
using Mono.Cecil;

namespace PlugInHost
{
    public class ILSPY_Access : I_PlugIN
    {
        /// <summary>
        /// Set to Cold and then HOT by the static constructor, so it reads HOT once type
        /// initialisation has finished.
        /// </summary>
        public static string state = "Cold";
        public static System.IO.TextWriter ConvertIL(Mono.Cecil.MethodDefinition method)
        {
            // Each stage writes into its own StringWriter, so text that a failing stage wrote
            // before it threw is dropped, not mixed into the next stage's output. A null method
            // makes this stage log and return an empty writer without throwing, so the result is
            // empty rather than N/A.
            try
            {
               return ConvertIL_to_Csharp(method);
            }
            catch
            { }

            try
            {
                return ConvertIL_to_IL(method);
            }
            catch (Exception e)
            { }

            try
            {
                return ConvertIL_to_IL_Reflection(method);
            }catch(Exception e2)
            { }

            StringWriter dummy = new StringWriter();
            dummy.Write("N/A");
            return dummy;
        }

        /// <summary>
        /// A token built with false can never be cancelled, and the IL stages rebuild it on each
        /// call, so their listings run to the end of the method.
        /// </summary>
        static CancellationToken cancellationToken = new CancellationToken(false);
        public static CancellationToken CancellationToken { get; set; }

       static ILSPY_Access()
        {
            state = "Cold";
            cancellationToken = new CancellationToken(false);

            new ILSPY_Access();

            state = "HOT";
        }

        /// <summary>
        /// The decompiler reads metadata, not Cecil objects: the module, edits included, is written
        /// to memory and read back, which leaves each member's MetadataToken pointing at its row.
        /// </summary>
        static PEFile LoadPE(Mono.Cecil.ModuleDefinition moduleIN)
        {
            MemoryStream memory = new MemoryStream();
            moduleIN.Write(memory);
            memory.Position = 0;
            return new PEFile(moduleIN.FullyQualifiedName, memory);
        }

        static CSharpDecompiler NewDecompiler(Mono.Cecil.ModuleDefinition moduleIN, bool showUsing)
        {
            DecompilerSettings settings = new DecompilerSettings();
            settings.UsingDeclarations = showUsing;
            PEFile pe = LoadPE(moduleIN);
            // The resolver looks up referenced assemblies from the module's file path and the
            // framework read from the PE image. Passing false means a reference that cannot be
            // found raises no error.
            return new CSharpDecompiler(pe, new UniversalAssemblyResolver(moduleIN.FullyQualifiedName, false, pe.DetectTargetFrameworkId()), settings);
        }

        static EntityHandle Handle(Mono.Cecil.MemberReference memberIN)
        {
            // The token's 32-bit value holds both table and row. For example, 0x06000003 is row 3
            // of the method table, so it converts directly into a metadata handle.
            return MetadataTokens.EntityHandle(memberIN.MetadataToken.ToInt32());
        }

        public static void LOAD(I_ILSPY connection)
        {
            new ILSPY_Access().Load(connection);
        }

        public void Load(I_PlugIN connectionIN)
        {
            I_ILSPY Con = connectionIN as I_ILSPY;
            // The handlers are added to the events, so calling Load twice on one connection
            // registers each handler twice.
            Con.GetCodeCSharp += new sendILGetString(ConvertIL);
            Con.ExportCSharp += new sendExportString(Export_Csharp);

            try
            {
                ConvertIL(null);
            }
            catch (Exception e)
            { }
        }

        public void showGUI()
        {
        }

        public static System.IO.TextWriter Export_Csharp(Mono.Cecil.AssemblyDefinition assemblyIN)
        {
            // Using directives are switched on for this decompiler only; method output keeps them
            // off.
            System.IO.TextWriter textOut = new StringWriter();
            // The main module stands for the assembly: its types are the ones written out.
            textOut.Write(NewDecompiler(assemblyIN.MainModule, true).DecompileWholeModuleAsString());
            return textOut;
        }
       

        static System.IO.TextWriter ConvertIL_to_Csharp(Mono.Cecil.MethodDefinition methodIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            if (methodIN != null)
            {
                // Each call writes the whole module to memory again, so the cost follows module
                // size rather than method size.
                textOut.Write(NewDecompiler(methodIN.Module, false).DecompileAsString(Handle(methodIN)));
            }
            else
                Log.Log.SendError("ConvertIL_to_Csharp null-ref #ft6yg7ih8j");

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_VB(Mono.Cecil.MethodDefinition methodIN)
        {
            System.IO.TextWriter textOut = new StringWriter();
            textOut.Write(NewDecompiler(methodIN.Module, false).DecompileAsString(Handle(methodIN)));

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_IL(Mono.Cecil.MethodDefinition methodsIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            cancellationToken = new CancellationToken(false);

            MethodBodyDisassembler methodBodyDisassembler = new MethodBodyDisassembler(new ICSharpCode.Decompiler.PlainTextOutput(textOut), cancellationToken);
            // The cast throws InvalidCastException when the token is not a method-definition row.
            // ConvertIL catches that and moves on to the next stage.
            methodBodyDisassembler.Disassemble(LoadPE(methodsIN.Module), (MethodDefinitionHandle)Handle(methodsIN));

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_IL_Reflection(Mono.Cecil.MethodDefinition methodsIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            cancellationToken = new CancellationToken(false);

            ReflectionDisassembler ilSpy = new ReflectionDisassembler(new ICSharpCode.Decompiler.PlainTextOutput(textOut), cancellationToken);
            // Unlike the body-only stage, this one writes the method's signature and attributes
            // around its IL.
            ilSpy.DisassembleMethod(LoadPE(methodsIN.Module), (MethodDefinitionHandle)Handle(methodsIN));

            return textOut;
        }
    }
}
