/*
 * Gives the host one shared DeOfuscat instance whose events connect it to handlers. LOAD creates a
 * de4dot_Access and calls its Load with ME, after which handlers attach to DO_DeOfuscation,
 * DO_GetOfuscation and DeOfuscationProcess. Both fire_ methods signal DeOfuscationProcess(true)
 * and then (false) around the handler call. They return the handler's result, or a default value
 * when nothing is attached. Every event uses the same CompareExchange retry loop as CodeConvert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PlugInHost.IPlugInHost;

namespace PlugInHost
{
    public class DeOfuscat : I_DeOfuscat, I_PlugIN
    {
        /// <summary>
        /// Backing delegate for DO_DeOfuscation. It is null whenever no handler is attached, which
        /// is what used_DeOfuscat tests.
        /// </summary>
        private DeOfuscation deOfuscation;
        private GetOfuscation getOfuscation;
        private changeState deOfuscationProcess;
        /// <summary>
        /// Built at type initialization, before LOAD runs, so LOAD can pass it on and later callers
        /// reach the same instance through ME.
        /// </summary>
        private static DeOfuscat _ME = new DeOfuscat();
        public static void LOAD()
        {
            (new de4dot_Access()).Load(ME);
        }
        public static DeOfuscat ME { get { return _ME; } }

        public event DeOfuscation DO_DeOfuscation
        {
            add
            {
                // CompareExchange installs the combined list only if the field still equals the
                // snapshot. Otherwise it returns the newer value and the loop combines again, so
                // an add made in between is kept.
                DeOfuscation obj = this.deOfuscation;
                while (true)
                {
                    DeOfuscation snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<DeOfuscation>(ref this.deOfuscation, (DeOfuscation)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove
            {
                DeOfuscation obj = this.deOfuscation;
                while (true)
                {
                    DeOfuscation snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<DeOfuscation>(ref this.deOfuscation, (DeOfuscation)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        public bool used_DeOfuscat
        {
            get
            {
                if (this.deOfuscation != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The whole path array goes to the handler in one call, which returns name/stream pairs.
        /// With several subscribers, only the last one's sequence is returned, and null is returned
        /// when none is attached.
        /// </summary>
        public IEnumerable<KeyValuePair<string, Stream>> fire_DeOfuscatFile(string[] file)
        {
            try
            {

                if (this.deOfuscationProcess != null)
                    this.deOfuscationProcess(true);

                if (this.deOfuscation != null)
                {
                    return this.deOfuscation(file);
                }

                return null;
            }
            finally
            {
                // Runs as soon as the handler returns or throws. If the handler yields its pairs
                // lazily, that work happens during enumeration, after this false notification.
                if (this.deOfuscationProcess != null)
                    this.deOfuscationProcess(false);
            }
        }

        public event GetOfuscation DO_GetOfuscation
        {
            add
            {
                GetOfuscation obj = this.getOfuscation;
                while (true)
                {
                    GetOfuscation snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<GetOfuscation>(ref this.getOfuscation, (GetOfuscation)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove
            {
                GetOfuscation obj = this.getOfuscation;
                while (true)
                {
                    GetOfuscation snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<GetOfuscation>(ref this.getOfuscation, (GetOfuscation)Delegate.Remove(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
        }

        public bool used_GetOfuscation
        {
            get
            {
                if (this.getOfuscation != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same DeOfuscationProcess bracketing as fire_DeOfuscatFile, so both operations
        /// report through one state event.
        /// </summary>
        public string fire_GetFileOfuscationType(string fileIN)
        {
            try
            {

                if (this.deOfuscationProcess != null)
                    this.deOfuscationProcess(true);

                if (this.getOfuscation != null)
                {
                    return this.getOfuscation(fileIN);
                }

                // Without a handler the result is an empty string rather than null, unlike
                // fire_DeOfuscatFile.
                return string.Empty;
            }
            finally
            {
                if (this.deOfuscationProcess != null)
                    this.deOfuscationProcess(false);
            }
        }

        /// <summary>
        /// Shared by both fire_ methods: a listener sees true then false once per call, and false
        /// still arrives if the handler throws.
        /// </summary>
        public event changeState DeOfuscationProcess
        {
            add
            {
                changeState obj = this.deOfuscationProcess;
                while (true)
                {
                    changeState snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<changeState>(ref this.deOfuscationProcess, (changeState)Delegate.Combine(snapshot, value), obj);
                    if (obj == snapshot)
                        break;
                }
            }
            remove
            {
                changeState obj = this.deOfuscationProcess;
                while (true)
                {
                    changeState snapshot = obj;
                    obj = System.Threading.Interlocked.CompareExchange<changeState>(ref this.deOfuscationProcess, (changeState)Delegate.Remove(snapshot, value), obj);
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
