// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System.ComponentModel;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// A named highlighting; XAML names one by a string, which the converter looks up.
    /// </summary>
    [TypeConverter(typeof(HighlightingDefinitionTypeConverter))]
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }
}
