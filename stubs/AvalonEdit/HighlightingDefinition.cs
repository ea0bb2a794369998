// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// A highlighting known by its name only.
    /// </summary>
    public class HighlightingDefinition : IHighlightingDefinition
    {
        public HighlightingDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
