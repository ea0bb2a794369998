// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    /// <summary>
    /// Reads an .xshd highlighting file; the stand-in keeps only its name.
    /// </summary>
    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, HighlightingManager resolver)
        {
            reader.MoveToContent();
            return new HighlightingDefinition(reader.GetAttribute("name"));
        }
    }
}
