namespace PlugInHost.IPlugInHost
{
    /// <summary>
    /// The deobfuscator connector: a plug-in registers here what detects and removes obfuscation.
    /// </summary>
    public interface I_DeOfuscat : I_PlugIN
    {
        event DeOfuscation DO_DeOfuscation;

        event GetOfuscation DO_GetOfuscation;
    }
}
