using Mono.Cecil.Cil;

namespace PlugInHost.IPlugInHost
{
    public delegate MethodBody sendILGetIL(MethodBody methodIN);
}
