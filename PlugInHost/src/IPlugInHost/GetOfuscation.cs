namespace PlugInHost.IPlugInHost
{
    public delegate string GetOfuscation(string file);
}
