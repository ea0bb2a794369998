// Stand-in for ICSharpCode.AvalonEdit (not served by any package registry), for the build only:
// just the members that WPF_CodeEditor uses, doing their plain work. WPF does not run under Mono.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit
{
    /// <summary>
    /// A text box over a TextDocument, shown through its TextArea.
    /// </summary>
    public class TextEditor : ContentControl
    {
        readonly TextArea textArea = new TextArea();

        public TextEditor()
        {
            Content = textArea;
            textArea.Document.Changed += (sender, e) => TextChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler TextChanged;

        public TextArea TextArea
        {
            get { return textArea; }
        }

        public TextDocument Document
        {
            get { return textArea.Document; }
        }

        public string Text
        {
            get { return Document.Text; }
            set { Document.Text = value; }
        }

        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public bool ShowLineNumbers { get; set; }
    }
}
