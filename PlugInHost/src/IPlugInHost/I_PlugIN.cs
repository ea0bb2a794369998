namespace PlugInHost.IPlugInHost
{
    /// <summary>
    /// A plug-in: the host hands it the connector whose events it registers on.
    /// </summary>
    public interface I_PlugIN
    {
        void Load(I_PlugIN connector);

        void showGUI();
    }
}
