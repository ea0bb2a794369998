// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>
    /// The visible text of a TextEditor: a text box bound to the document.
    /// </summary>
    public class TextArea : TextBox
    {
        public TextArea()
        {
            Document = new TextDocument();
            Document.Changed += (sender, e) => { if (Text != Document.Text) Text = Document.Text; };
            TextChanged += (sender, e) => Document.Text = Text;
        }

        public TextDocument Document { get; private set; }
    }
}
