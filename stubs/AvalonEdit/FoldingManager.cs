// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Folding
{
    /// <summary>
    /// Holds the foldings of one text area.
    /// </summary>
    public class FoldingManager
    {
        FoldingManager(TextArea textAreaIN)
        {
            TextArea = textAreaIN;
        }

        public TextArea TextArea { get; private set; }

        public List<NewFolding> Foldings { get; private set; } = new List<NewFolding>();

        public static FoldingManager Install(TextArea textArea)
        {
            return new FoldingManager(textArea);
        }

        public static void Uninstall(FoldingManager manager)
        {
            manager.Foldings.Clear();
        }

        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset)
        {
            Foldings = newFoldings.ToList();
        }
    }
}
