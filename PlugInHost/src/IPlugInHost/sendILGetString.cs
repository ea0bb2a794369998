using System.IO;
using Mono.Cecil;

namespace PlugInHost.IPlugInHost
{
    public delegate TextWriter sendILGetString(MethodDefinition methodIN);
}
