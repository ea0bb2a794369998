// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
namespace ICSharpCode.AvalonEdit.Folding
{
    /// <summary>
    /// A folding to be made, from one offset to another.
    /// </summary>
    public class NewFolding
    {
        public NewFolding(int start, int end)
        {
            StartOffset = start;
            EndOffset = end;
        }

        public int StartOffset { get; set; }

        public int EndOffset { get; set; }

        public string Name { get; set; }
    }
}
