namespace PlugInHost.IPlugInHost
{
    public delegate void changeState(bool used);
}
