using GrayWolf.Controls.dataUNAS_GUI;

namespace GrayWolf.Controls.MethodEditorIL
{
    /// <summary>
    /// A view that can be given a method to show.
    /// </summary>
    public interface I_MethodExplorer
    {
        void LoadMethod(UNAS.SodoMethod MethodIN);
    }
}
