using System;
using System.Collections.Generic;
using System.IO;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Support;

namespace GrayWolf.Controls.dataUNAS_GUI
{
    /// <summary>
    /// One opened assembly file, with the assemblies it references. The nested Sodo* classes wrap
    /// the Cecil objects of the tree and name them for display.
    /// </summary>
    public class UNAS
    {
        string file;

        /// <param name="fileIN">The assembly file; its folder is searched for its references.</param>
        public UNAS(string fileIN)
        {
            file = fileIN;
            DefaultAssemblyResolver resolver_tmp = new DefaultAssemblyResolver();
            resolver_tmp.AddSearchDirectory(Path.GetDirectoryName(Path.GetFullPath(fileIN)));
            MyAssembly = new SodoAssembly(AssemblyDefinition.ReadAssembly(fileIN, new ReaderParameters() { AssemblyResolver = resolver_tmp }));
            AssemblyReferenceList = new List<object>(GetRefList(MyAssembly));
        }

        public SodoAssembly MyAssembly { get; private set; }

        /// <summary>
        /// Built by GetRefList when the file is opened.
        /// </summary>
        public List<object> AssemblyReferenceList { get; private set; }

        /// <summary>
        /// Each assembly the given one references: its AssemblyDefinition where it resolves, or its
        /// AssemblyNameReference where it does not.
        /// </summary>
        public static IList<object> GetRefList(SodoAssembly assemblyIN)
        {
            List<object> references = new List<object>();
            foreach (ModuleDefinition module in assemblyIN.MyAssembly.Modules)
            {
                foreach (AssemblyNameReference reference in module.AssemblyReferences)
                {
                    try
                    {
                        AssemblyDefinition resolved = module.AssemblyResolver.Resolve(reference);
                        references.Add(resolved != null ? (object)resolved : reference);
                    }
                    catch
                    {
                        references.Add(reference);
                    }
                }
            }
            return references;
        }

        public override string ToString()
        {
            return Path.GetFileName(file);
        }

        public class SodoAssembly
        {
            public SodoAssembly(AssemblyDefinition assemblyIN)
            {
                MyAssembly = assemblyIN;
                TypeList = new List<SodoType>();
                foreach (TypeDefinition type in AssemblyDefinitionSupport.TypeReferenceList(assemblyIN))
                {
                    TypeList.Add(new SodoType(type));
                }
            }

            public AssemblyDefinition MyAssembly { get; private set; }

            /// <summary>
            /// Every type of every module, nested types included.
            /// </summary>
            public List<SodoType> TypeList { get; private set; }

            public override string ToString()
            {
                return MyAssembly.FullName;
            }
        }

        public class SodoType
        {
            public SodoType(TypeDefinition typeIN)
            {
                MyType = typeIN;
                MyMethods = new List<SodoMethod>();
                foreach (MethodDefinition method in typeIN.Methods)
                {
                    MyMethods.Add(new SodoMethod(method));
                }
            }

            public TypeDefinition MyType { get; private set; }

            public List<SodoMethod> MyMethods { get; private set; }

            public override string ToString()
            {
                return MyType.FullName;
            }
        }

        public class SodoMethod
        {
            public SodoMethod(MethodDefinition methodIN)
            {
                MyMethod = methodIN;
            }

            public MethodDefinition MyMethod { get; private set; }

            /// <summary>
            /// The method's body, or an empty one for a method that has none (abstract, extern),
            /// so that its instructions can always be read.
            /// </summary>
            public MethodBody Body
            {
                get { return MyMethod.HasBody ? MyMethod.Body : new MethodBody(MyMethod); }
            }

            public override string ToString()
            {
                return MyMethod.FullName;
            }
        }

        public class SodoField
        {
            public SodoField(FieldDefinition fieldIN)
            {
                MyField = fieldIN;
            }

            public FieldDefinition MyField { get; private set; }

            public override string ToString()
            {
                return MyField.FullName;
            }
        }

        public class SodoEvent
        {
            public SodoEvent(EventDefinition eventIN)
            {
                MyEvent = eventIN;
            }

            public EventDefinition MyEvent { get; private set; }

            public override string ToString()
            {
                return MyEvent.FullName;
            }
        }

        public class SodoProperty
        {
            public SodoProperty(PropertyDefinition propertyIN)
            {
                MyProperty = propertyIN;
            }

            public PropertyDefinition MyProperty { get; private set; }

            public override string ToString()
            {
                return MyProperty.FullName;
            }
        }

        public class SodoInstruction
        {
            public SodoInstruction(Instruction instructionIN)
            {
                MyInstruction = instructionIN;
            }

            public Instruction MyInstruction { get; private set; }

            public override string ToString()
            {
                return MyInstruction.ToString();
            }
        }
    }
}
