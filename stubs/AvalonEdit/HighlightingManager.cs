// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// The registered highlightings, by name; "C#" is there from the start.
    /// </summary>
    public class HighlightingManager
    {
        readonly Dictionary<string, IHighlightingDefinition> definitions = new Dictionary<string, IHighlightingDefinition>();

        HighlightingManager()
        {
            RegisterHighlighting("C#", new[] { ".cs" }, new HighlightingDefinition("C#"));
        }

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name)
        {
            IHighlightingDefinition definition;
            return definitions.TryGetValue(name, out definition) ? definition : null;
        }

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            definitions[name] = highlighting;
        }
    }
}
