using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.Cecil;
using Mono.Cecil.Metadata;
using Mono.Cecil.Cil;

using System.IO;

namespace NetFlexer.Forms.BackDoorForm

{
    public partial class CECILReflectionExplorerControl : UserControl
    {
        /// <summary>
        /// Wraps a Cecil Instruction so that list controls show only its opcode name, without the
        /// operand.
        /// </summary>
        class inst
        {
            readonly Instruction myInst;
            public inst(Instruction instIN)
            {
                myInst = instIN;
            }
            public override string ToString()
            {
                return myInst.OpCode.ToString();
            }
        }
        public CECILReflectionExplorerControl()
        {
            InitializeComponent();
            tabControl_Method.SelectTab(tabPage_IL);
            // The handler is called directly so the delegates for the first tab exist whether or
            // not SelectTab raised the event. The handler never reads sender or e, so passing
            // nulls is fine.
            tabControl_Method_SelectedIndexChanged(null, null);
            // Disposing a page removes it from tabControl_Method. That hides the Variables tab and
            // the classHACK tab, which holds button_addFunction, so their switch cases and the
            // button cannot be reached from the UI.
            tabPage_Variables.Dispose();
            tabPage_classHACK.Dispose();
        }



        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoEvent _myEvent;
        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoField _myField;
        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoMethod _myMethod;
        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoProperty _myProperty;
        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoType _myType;
        GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoAssembly _myAssembly;
        GrayWolf.Controls.dataUNAS_GUI.UNAS _myUNAS;

        /// <summary>
        /// Each Load method stores its argument and clears the other six selection fields. At most
        /// one is ever non-null, and that is what the tab-change handler replays. A delegate is
        /// null when no tab has set it, so each call is guarded.
        /// </summary>
        public void LoadType(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoType tp)
        {
            _myType = tp;
            _myField = null;
            _myMethod = null;
            _myEvent = null;
            _myProperty = null;
            _myAssembly = null;
            _myUNAS = null;

            if (doLoadType != null)
            {
                doLoadType(tp);
            }
        }
        public void LoadType(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoField fd)
        {
            _myType = null;
            _myField = fd;
            _myMethod = null;
            _myEvent = null;
            _myProperty = null;
            _myAssembly = null;
            _myUNAS = null;


            if (doLoadField != null)
            {
                doLoadField(fd);
            }
        }
        public void LoadMethod(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoMethod md)
        {
            _myType = null;
            _myField = null;
            _myMethod = md;
            _myEvent = null;
            _myProperty = null;
            _myAssembly = null;
            _myUNAS = null;


            if (doLoadMethod != null)
            {
                doLoadMethod(md);
            }
        }
        public void LoadEvent(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoEvent ev)
        {
            _myType = null;
            _myField = null;
            _myMethod = null;
            _myEvent = ev;
            _myProperty = null;
            _myAssembly = null;
            _myUNAS = null;
            


            if (doLoadEvent != null)
            {
                doLoadEvent(ev);
            }
        }
        public void LoadProperty(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoProperty pt)
        {
            _myType = null;
            _myField = null;
            _myMethod = null;
            _myEvent = null;
            _myProperty = pt;
            _myAssembly = null;
            _myUNAS = null;

            if (doLoadProperty != null)
            {
                doLoadProperty(pt);
            }
        }
        public void LoadAssembly(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoAssembly ass)
        {
            _myType = null;
            _myField = null;
            _myMethod = null;
            _myEvent = null;
            _myProperty = null;
            _myAssembly = ass;
            _myUNAS = null;


            if (doLoadProperty != null)
            {
                doLoadAssembly(ass);
            }
        }
        public void LoadUNAS(GrayWolf.Controls.dataUNAS_GUI.UNAS unasIN)
        {
            _myType = null;
            _myField = null;
            _myMethod = null;
            _myEvent = null;
            _myProperty = null;
            _myAssembly = null;
            _myUNAS = unasIN;

            if (doLoadUNAS != null)
            {
                doLoadUNAS(unasIN);
            }
        }
        

        #region setup controls
        delegate void d();
        delegate void del_SodoAssembly(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoAssembly ass);
        delegate void del_SodoEvent(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoEvent ev);
        delegate void del_SodoField(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoField fd);
        delegate void del_SodoMethod(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoMethod md);
        delegate void del_SodoProperty(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoProperty pt);
        delegate void del_SodoType(GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoType tp);
        delegate void del_SodoUNAS(GrayWolf.Controls.dataUNAS_GUI.UNAS unas);
        delegate void del_Unknown(object unknown);

        del_SodoMethod doLoadMethod;
        del_SodoField doLoadField;
        del_SodoType doLoadType;
        del_SodoEvent doLoadEvent;
        del_SodoProperty doLoadProperty;
        del_SodoAssembly doLoadAssembly;
        del_SodoUNAS doLoadUNAS;
        del_Unknown doLoadUnknown;
        /// <summary>
        /// Points the doLoad delegates at the editor on the newly selected tab, then replays the
        /// current selection into it.
        /// </summary>
        private void tabControl_Method_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tabName = tabControl_Method.SelectedTab.Name;

            // Only these two are reset here. A delegate that the new tab does not assign keeps the
            // value an earlier tab gave it.
            doLoadMethod = null;
            doLoadType = null;

            switch (tabName)
            {
                case "tabPage_HEX":
                    doLoadMethod = (methodIN) =>
                        {
                            // This is true only when the PInvokeImpl flag is clear, because OR-ing
                            // in a flag that is already set gives back the same value. P/Invoke
                            // methods carry no IL body to show. The test reads the stored
                            // _myMethod, not methodIN.
                            if (_myMethod.MyMethod.Attributes != (_myMethod.MyMethod.Attributes | MethodAttributes.PInvokeImpl))
                            {
                                // Invoke runs the load on the thread that owns hexEditor1 and
                                // blocks until it finishes.
                                hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(methodIN)));
                            }
                        };
                    // Any non-method selection empties the hex view by passing null.
                    doLoadType = (typeIN) =>
                    {
                        hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(null)));
                    };
                    doLoadField = (fieldIN) =>
                    {
                        hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(null)));
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(null)));
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(null)));
                    };
                    doLoadAssembly = (assemblyIN) =>
                    {
                        hexEditor1.Invoke(new d(() => hexEditor1.LoadMethod(null)));
                    };
                    break;
                case "tabPage_IL":
                    doLoadMethod = (methodIN) =>
                        {
                            if (_myMethod.MyMethod.Attributes != (_myMethod.MyMethod.Attributes | MethodAttributes.PInvokeImpl))
                            {
                                methodEditor1.LoadMethod(methodIN);
                            }
                        };
                    doLoadType = (typeIN) =>
                    {
                        methodEditor1.LoadMethod(null);
                    };
                    doLoadField = (fieldIN) =>
                    {
                        methodEditor1.LoadMethod(null);
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        methodEditor1.LoadMethod(null);
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        methodEditor1.LoadMethod(null);
                    };
                    doLoadAssembly = (assemblyIN) =>
                    {
                        methodEditor1.LoadMethod(null);
                    };
                    break;
                case "tabPage_Function":
                    // The function editor is the only target that accepts every kind of selection,
                    // including UNAS. doLoadUnknown is assigned here but is not called in this
                    // file.
                    doLoadMethod = (methodIN) =>
                        {
                            functionEditor1.LoadTarget(methodIN);
                        };
                    doLoadType = (typeIN) =>
                    {
                        functionEditor1.LoadTarget(typeIN);
                    };
                    doLoadField = (fieldIN) =>
                    {
                        functionEditor1.LoadTarget(fieldIN);
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        functionEditor1.LoadTarget(eventIN);
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        functionEditor1.LoadTarget(propertyIN);
                    };
                    doLoadAssembly = (assemblyIN) =>
                    {
                        functionEditor1.LoadTarget(assemblyIN);
                    };
                    doLoadUNAS = (unasIN) =>
                    {
                        functionEditor1.LoadTarget(unasIN);
                    };
                    doLoadUnknown = (unkownIN) =>
                    {
                        functionEditor1.LoadTarget(null);
                    };
                    break;
                case "tabPage_Variables":
                    doLoadMethod = (methodIN) =>
                        {
                            if (_myMethod.MyMethod.Attributes != (_myMethod.MyMethod.Attributes | MethodAttributes.PInvokeImpl))
                            {
                                variableEditor1.LoadMethod(methodIN);
                            }
                        };
                    doLoadType = (typeIN) =>
                    {
                        variableEditor1.LoadMethod(null);
                    };
                    doLoadField = (fieldIN) =>
                    {
                        variableEditor1.LoadMethod(null);
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        variableEditor1.LoadMethod(null);
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        variableEditor1.LoadMethod(null);
                    };
                    doLoadAssembly = (assemblyIN) =>
                    {
                        variableEditor1.LoadMethod(null);
                    };
                    break;
                case "tabPage_ClassView":
                    doLoadType = (typeIN) =>
                    {
                        // hexEditor1 only supplies the UI thread. All of these controls are
                        // created together in InitializeComponent, so they share it.
                        hexEditor1.Invoke(new d(() => classViewer1.LoadType(typeIN)));
                    };
                    doLoadMethod = (methIN) =>
                    {
                        hexEditor1.Invoke(new d(() => classViewer1.LoadType(methIN)));
                    };
                    doLoadField = (fieldIN) =>
                    {
                        hexEditor1.Invoke(new d(() => classViewer1.LoadType(fieldIN)));
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        hexEditor1.Invoke(new d(() => classViewer1.LoadType(eventIN)));
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        hexEditor1.Invoke(new d(() => classViewer1.LoadType(propertyIN)));
                    };
                    doLoadAssembly = (assemblyIN) =>
                    {
                        // The cast picks one LoadType overload. A bare null would match several of
                        // them.
                        classViewer1.LoadType((GrayWolf.Controls.dataUNAS_GUI.UNAS.SodoMethod)null);
                    };
                    break;
                case "tabPage_ResourceEditor":
                    doLoadType = (typeIN) =>
                    {
                        resourceEditor1.Invoke(new d(() =>
                            {
                                // For a type, field, assembly or UNAS selection, a null input
                                // leaves the resource editor as it is. For a method, event or
                                // property, a null input clears it with LoadType(null).
                                AssemblyDefinition ass = null;

                                if (typeIN != null)
                                {
                                    // Resources belong to the assembly, so every member resolves
                                    // up to the assembly of its module.
                                    ass = typeIN.MyType.Module.Assembly;
                                    resourceEditor1.LoadType(ass);
                                }
                            }));
                    };
                    doLoadMethod = (methIN) =>
                    {
                        if (_myMethod.MyMethod.Attributes != (_myMethod.MyMethod.Attributes | MethodAttributes.PInvokeImpl))
                        {
                            resourceEditor1.Invoke(new d(() =>
                                {
                                    AssemblyDefinition ass = null;

                                    if (methIN != null)
                                    {
                                        ass = methIN.MyMethod.Module.Assembly;
                                    }

                                    resourceEditor1.LoadType(ass);
                                }));
                        }
                    };
                    doLoadField = (fieldIN) =>
                    {
                        resourceEditor1.Invoke(new d(() =>
                            {
                                AssemblyDefinition ass = null;

                                if (fieldIN != null)
                                {
                                    ass = fieldIN.MyField.Module.Assembly;
                                    resourceEditor1.LoadType(ass);
                                }
                            }));
                    };
                    doLoadEvent = (eventIN) =>
                    {
                        resourceEditor1.Invoke(new d(() =>
                            {
                                AssemblyDefinition ass = null;

                                if (eventIN != null)
                                {
                                    ass = eventIN.MyEvent.Module.Assembly;
                                }
                                resourceEditor1.LoadType(ass);
                            }));
                    };
                    doLoadProperty = (propertyIN) =>
                    {
                        resourceEditor1.Invoke(new d(() =>
                            {
                                AssemblyDefinition ass = null;

                                if (propertyIN != null)
                                {
                                    ass = propertyIN.MyProperty.Module.Assembly;
                                }
                                resourceEditor1.LoadType(ass);
                            }));
                    };
                    doLoadAssembly = (assemblyIN) =>
                        {
                            resourceEditor1.Invoke(new d(() =>
                                {
                                    AssemblyDefinition ass = null;

                                    if (assemblyIN != null)
                                    {
                                        ass = assemblyIN.MyAssembly;
                                        resourceEditor1.LoadType(ass);
                                    }
                                }));
                        };
                    // Unlike the other resource delegates, this one runs on the caller's thread
                    // rather than through Invoke.
                    doLoadUNAS = (unasIN) =>
                    {
                        AssemblyDefinition ass = null;

                        if(unasIN != null)
                        {
                            // The first MyAssembly gives the SodoAssembly wrapper, and the second
                            // gives its Cecil AssemblyDefinition.
                            ass = unasIN.MyAssembly.MyAssembly;
                            resourceEditor1.LoadType(ass);
                        }
                    };
                    break;
                default:
                    // A tab with no case of its own gets no method delegate. doLoadType was
                    // already cleared above.
                    doLoadMethod = null;
                    break;
            }

            // Since only one selection field is set, at most one of these branches fires on a tab
            // change.
            if (_myAssembly != null && doLoadAssembly != null)
            {
                doLoadAssembly(_myAssembly);
            }
            if (_myType != null && doLoadType != null)
            {
                doLoadType(_myType);
            }
            // This repeats the P/Invoke test, so a P/Invoke method is never replayed into any tab,
            // including the function and class views whose delegates do not test for it.
            if (_myMethod != null && _myMethod.MyMethod.Attributes != (_myMethod.MyMethod.Attributes | MethodAttributes.PInvokeImpl) && doLoadMethod != null)
            {
                doLoadMethod(_myMethod);
            }
            if (_myField != null && doLoadField != null)
            {
                doLoadField(_myField);
            }
            if (_myEvent != null && doLoadEvent != null)
            {
                doLoadEvent(_myEvent);
            }
            if (_myProperty != null && doLoadProperty != null)
            {
                doLoadProperty(_myProperty);
            }
            if (_myUNAS != null && doLoadUNAS != null)
            {
                doLoadUNAS(_myUNAS);
            }
        }
        #endregion




        /// <summary>
        /// Adds a public static void method named "foo" to the type that declares the selected
        /// method. The module and the type both come from _myMethod, so a method must be selected.
        /// </summary>
        private void button_addFunction_Click(object sender, EventArgs e)
        {
            Log.Log.SendError("Alpha @iuhc89ds", false, true);
            MessageBox.Show("I see you like BETA stuff, send me an Email");
            TypeDefinition myDeclaringType = null;
            ModuleDefinition MD = null;


            if (_myType != null)
            {
                MessageBox.Show("ERROR method Import #4h89grr");

            }
            else
            {
                MD = _myMethod.MyMethod.Module;
                myDeclaringType = _myMethod.MyMethod.DeclaringType;
            }

            ModuleReference ModuleR = new ModuleReference("foo");

            // Import gives a reference to System.Void that is valid inside MD, which the new
            // method needs as its return type.
            TypeReference typeRef = MD.Import(typeof(void));
            MethodDefinition newMethod = new MethodDefinition("foo", MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.HideBySig, typeRef);

            // The processor only serves as an instruction factory here. Create builds a
            // free-standing Instruction and does not add it to the selected method's body.
            ILProcessor processor = _myMethod.MyMethod.Body.GetILProcessor();

            var l = new List<Instruction>();

            // A lone ret is a complete body for a void method with no arguments or locals.
            newMethod.Body.Instructions.Add(processor.Create(OpCodes.Ret));
            // Adding the method to Methods sets its declaring type. The change lives in the
            // in-memory module until that module is written out.
            myDeclaringType.Methods.Add(newMethod);
        }

        private void variableEditor1_Load(object sender, EventArgs e)
        {

        }

    }
}
