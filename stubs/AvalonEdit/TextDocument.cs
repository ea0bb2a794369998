// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// The text of an editor; Changed is raised when it is replaced.
    /// </summary>
    public class TextDocument
    {
        string text = string.Empty;

        public event EventHandler Changed;

        public string Text
        {
            get { return text; }
            set
            {
                if (text == (value ?? string.Empty))
                    return;
                text = value ?? string.Empty;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
