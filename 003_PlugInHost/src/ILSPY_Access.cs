using System;
using System.IO;
using ICSharpCode.Decompiler;
using ICSharpCode.Decompiler.Disassembler;
using PlugInHost.IPlugInHost;
using ICSharpCode.Decompiler.Ast;
using System.Threading;
using ICSharpCode.NRefactory.CSharp;
using Log;
using Mono.Cecil;
using ICSharpCode.Decompiler.Ast.Transforms;

namespace PlugInHost
{
    public class ILSPY_Access : I_PlugIN
    {
        public static string state = "Cold";
        /// <summary>
        /// Tries three renderings in order: C# source, then an IL body listing, then a full IL
        /// method listing. Any exception moves on to the next one; if all three fail, the caller
        /// gets the text "N/A" rather than an exception.
        /// </summary>
        public static System.IO.TextWriter ConvertIL(Mono.Cecil.MethodDefinition method)
        {
            try
            {
               // With a null method this logs an error and returns an empty writer without
               // throwing, so the IL fallbacks never run for null.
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

        static CancellationToken cancellationToken = new CancellationToken(false);
        public static CancellationToken CancellationToken { get; set; }

       /// <summary>
       /// Building one instance here makes the state field read "HOT" once static setup is done.
       /// </summary>
       static ILSPY_Access()
        {
            state = "Cold";
            cancellationToken = new CancellationToken(false);

            new ILSPY_Access();

            state = "HOT";

            // Per-method C# output leaves out using directives; only a whole-assembly export turns
            // them on.
            TransformationPipeline.showUsing = false;
        }

        public static void LOAD(I_ILSPY connection)
        {
            new ILSPY_Access().Load(connection);
        }

        public void Load(I_PlugIN connectionIN)
        {
            I_ILSPY Con = connectionIN as I_ILSPY;
            // The host calls these handlers with the method or assembly it wants shown.
            Con.GetCodeCSharp += new sendILGetString(ConvertIL);
            Con.ExportCSharp += new sendExportString(Export_Csharp);

            try
            {
                // A null call only takes the logged null path of the C# converter. It runs the
                // static setup before the host's first real request.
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
            // The showUsing flag is static and shared by every caller. If code generation throws,
            // it is not set back to false, and later single-method output would then include using
            // directives.
            ICSharpCode.Decompiler.Ast.Transforms.TransformationPipeline.showUsing = true;
            System.IO.TextWriter textOut = new StringWriter();
            AstBuilder astBuilder = new AstBuilder(new DecompilerContext(assemblyIN.MainModule));
            // Setting the module ties type names in the output to the assembly's main module.
            astBuilder.context.CurrentModule = assemblyIN.MainModule;
            astBuilder.AddAssembly(assemblyIN);
            astBuilder.GenerateCode(new ICSharpCode.Decompiler.PlainTextOutput(textOut));
            ICSharpCode.Decompiler.Ast.Transforms.TransformationPipeline.showUsing = false;
            return textOut;
        }
       

        static System.IO.TextWriter ConvertIL_to_Csharp(Mono.Cecil.MethodDefinition methodIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            if (methodIN != null)
            {
                AstBuilder astBuilder = new AstBuilder(new DecompilerContext(methodIN.Module));
                // Setting the declaring type lets names from the method's own type be written
                // without qualification.
                astBuilder.context.CurrentType = methodIN.DeclaringType;
                astBuilder.AddMethod(methodIN);
                astBuilder.GenerateCode(new ICSharpCode.Decompiler.PlainTextOutput(textOut));
            }
            else
                Log.Log.SendError("ConvertIL_to_Csharp null-ref #ft6yg7ih8j");

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_VB(Mono.Cecil.MethodDefinition methodIN)
        {
            System.IO.TextWriter textOut = new StringWriter();
            AstBuilder astBuilder = new AstBuilder(new DecompilerContext(methodIN.Module));
            astBuilder.context.CurrentType = methodIN.DeclaringType;
            astBuilder.AddMethod(methodIN);
            astBuilder.GenerateCode(new ICSharpCode.Decompiler.PlainTextOutput(textOut));

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_IL(Mono.Cecil.MethodDefinition methodsIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            // A fresh token that is never cancelled, so disassembly always runs to the end.
            cancellationToken = new CancellationToken(false);

            bool sortMembers = true;
            MethodBodyDisassembler methodBodyDisassembler = new MethodBodyDisassembler(new ICSharpCode.Decompiler.PlainTextOutput(textOut), sortMembers, cancellationToken);
            methodBodyDisassembler.Disassemble(methodsIN.Body, new ICSharpCode.Decompiler.MemberMapping(methodsIN));

            return textOut;
        }

        static System.IO.TextWriter ConvertIL_to_IL_Reflection(Mono.Cecil.MethodDefinition methodsIN)
        {
            System.IO.TextWriter textOut = new StringWriter();

            cancellationToken = new CancellationToken(false);

            bool sortMembers = true;
            ReflectionDisassembler ilSpy = new ReflectionDisassembler(new ICSharpCode.Decompiler.PlainTextOutput(textOut), sortMembers, cancellationToken);
            ilSpy.DisassembleMethod(methodsIN);

            return textOut;
        }
    }
}
