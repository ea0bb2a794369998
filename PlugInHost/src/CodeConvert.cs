/*
 * Exposes one shared CodeConvert instance that connects the host to handlers attached to its
 * events. LOAD hands ME to ILSPY_Access.LOAD, and subscribers then attach to CleanIL,
 * GetCodeCSharp, ExportCSharp and DecodeProcess. Each fire_ method calls DecodeProcess(true),
 * invokes the matching delegate, and returns its result, or null when nothing is attached. It then
 * calls DecodeProcess(false) in a finally block. The used_ properties let callers check for a
 * handler before firing.
 */
using System;
using Mono;
using System.IO;
using Mono.Cecil;
using PlugInHost.IPlugInHost;
using Mono.Cecil.Cil;

namespace PlugInHost
{
    public class CodeConvert : I_ILSPY, I_PlugIN
    {
        /// <summary>
        /// Backing delegate for CleanIL. It is null until a handler is added, and becomes null
        /// again when the last one is removed, because Delegate.Remove returns null for an emptied
        /// list.
        /// </summary>
        private sendILGetIL cleanIL;
        private sendILGetString getCodeCSharp;
        private sendExportString exportCSharp;
        private changeState decodeProcess;
        /// <summary>
        /// GrayWolf's PlugHost.Load calls this before reading ILSPY_Access.state.
        /// </summary>
        public static void LOAD()
        {
            ILSPY_Access.LOAD(ME);
        }
        #region "Boilerplate shit"
        /// <summary>
        /// Created once at type initialization and returned by ME, so subscribers and callers meet
        /// on this single instance.
        /// </summary>
        protected static CodeConvert _ME = new CodeConvert();
        public static CodeConvert ME {
            get { return _ME; }
        }

        #endregion
        public event sendILGetIL CleanIL {
            add {
                // Builds a combined copy of the current list and stores it only if the field still
                // holds the snapshot. CompareExchange returns the value it found, so a mismatch
                // means the field changed meanwhile, and the loop retries from that newer value
                // instead of overwriting it.
                sendILGetIL obj = this.cleanIL;
                while (true)
                {
                    sendILGetIL snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<sendILGetIL>(ref this.cleanIL, (sendILGetIL)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove {
                sendILGetIL obj = this.cleanIL;
                while (true)
                {
                    sendILGetIL snapshot = obj;
                    // Same retry loop with Delegate.Remove. Removing a handler that was never
                    // added returns the same list, so the exchange matches and the loop exits on
                    // the first pass.
                    obj = System.Threading.Interlocked.CompareExchange<sendILGetIL>(ref this.cleanIL, (sendILGetIL)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        public bool used_processIL {
            get {
                if (this.cleanIL != null) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// DecodeProcess(true) is sent before checking for a handler, so listeners get the
        /// true/false pair even when null is returned.
        /// </summary>
        public MethodBody fire_processIL(MethodBody methods) {
            try {
                
                if (this.decodeProcess != null)
                    this.decodeProcess(true);
                
                // With several subscribers, each runs in order and only the last handler's
                // MethodBody is returned.
                if (this.cleanIL != null) {
                    return this.cleanIL(methods);
                }
                
                return null;
            }
            finally {
                if (this.decodeProcess != null)
                    this.decodeProcess(false);
            }
        }

        public event sendILGetString GetCodeCSharp {
            add {
                sendILGetString obj = this.getCodeCSharp;
                while (true)
                {
                    sendILGetString snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<sendILGetString>(ref this.getCodeCSharp, (sendILGetString)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove {
                sendILGetString obj = this.getCodeCSharp;
                while (true)
                {
                    sendILGetString snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<sendILGetString>(ref this.getCodeCSharp, (sendILGetString)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        public bool used_GetCodeCSharp {
            get {
                if (this.getCodeCSharp != null) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// The attached handler receives the method and supplies the TextWriter, under the same
        /// bracketing as fire_processIL.
        /// </summary>
        public TextWriter fire_GetCodeCSharp(MethodDefinition methodIN) {
            try {
                if (this.decodeProcess != null)
                    this.decodeProcess(true);

                if (this.getCodeCSharp != null) {
                    return this.getCodeCSharp(methodIN);
                }

                return null;
            }
            finally {
                if (this.decodeProcess != null)
                    this.decodeProcess(false);
            }
        }

        public event sendExportString ExportCSharp {
            add {
                sendExportString obj = this.exportCSharp;
                while (true)
                {
                    sendExportString snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<sendExportString>(ref this.exportCSharp, (sendExportString)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove {
                sendExportString obj = this.exportCSharp;
                while (true)
                {
                    sendExportString snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<sendExportString>(ref this.exportCSharp, (sendExportString)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        /// <summary>
        /// Passes a whole assembly to ExportCSharp handlers, and returns null when none is
        /// attached.
        /// </summary>
        public TextWriter fire_ExportCSharp(AssemblyDefinition assemblyIN) {
            try {
                if (this.decodeProcess != null)
                    this.decodeProcess(true);

                if (this.exportCSharp != null) {
                    return this.exportCSharp(assemblyIN);
                }

                return null;
            }
            finally {
                if (this.decodeProcess != null)
                    this.decodeProcess(false);
            }
        }

        /// <summary>
        /// If a listener throws on true, the handler is skipped, but the finally block still raises
        /// DecodeProcess(false).
        /// </summary>
        public event changeState DecodeProcess {
            add {
                changeState obj = this.decodeProcess;
                while (true)
                {
                    changeState snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<changeState>(ref this.decodeProcess, (changeState)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove {
                changeState obj = this.decodeProcess;
                while (true)
                {
                    changeState snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<changeState>(ref this.decodeProcess, (changeState)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        public void Load(I_PlugIN connector)
        {
            throw new NotImplementedException();
        }

        public void showGUI()
        {
            throw new NotImplementedException();
        }
    }
}
