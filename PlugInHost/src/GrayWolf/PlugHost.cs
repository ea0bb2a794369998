using System.Collections.Generic;
using System.Linq;
using PlugInHost;
using Mono.Cecil.Cil;
using Mono.Cecil;

namespace GrayWolf
{
    public static class PlugHost
    {
        /// <summary>
        /// Results: {ILSpy, de4dot}
        /// </summary>
        /// <returns> True if EXISTS and False if NOT </returns>
        public static bool[] Load()
        {
            // Order is fixed: index 0 is ILSpy and index 1 is de4dot, matching the summary.
            List<bool> EXISTS = new List<bool>();
            PlugInHost.CodeConvert.LOAD();
            // Read after LOAD, because the state is only meaningful once the plug-in has had a
            // chance to register.
            EXISTS.Add(PlugInHost.ILSPY_Access.state == "HOT");
            PlugInHost.DeOfuscat.LOAD();
            EXISTS.Add(PlugInHost.de4dot_Access.state == "HOT");
            return EXISTS.ToArray();
        }
    }
}
