namespace PlugInHost.IPlugInHost
{
    /// <summary>
    /// The decompiler connector: a plug-in registers here what turns a method or an assembly into C#.
    /// </summary>
    public interface I_ILSPY : I_PlugIN
    {
        event sendILGetString GetCodeCSharp;

        event sendExportString ExportCSharp;
    }
}
