using System.IO;
using Mono.Cecil;

namespace PlugInHost.IPlugInHost
{
    public delegate TextWriter sendExportString(AssemblyDefinition assemblyIN);
}
