using System.Collections.Generic;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;

namespace AvalonEdit.Sample
{
    /// <summary>
    /// Folds the text between each matching pair of braces that spans more than one line.
    /// </summary>
    public class BraceFoldingStrategy
    {
        public void UpdateFoldings(FoldingManager manager, TextDocument document)
        {
            manager.UpdateFoldings(CreateNewFoldings(document.Text), -1);
        }

        /// <summary>
        /// One folding per matching '{' '}' pair whose text holds a line break, in document order
        /// (by opening offset). An unmatched brace makes none.
        /// </summary>
        public IEnumerable<NewFolding> CreateNewFoldings(string textIN)
        {
            List<NewFolding> foldings = new List<NewFolding>();
            Stack<int> openings = new Stack<int>();
            for (int i = 0; i < textIN.Length; i++)
            {
                if (textIN[i] == '{')
                {
                    openings.Push(i);
                }
                else if (textIN[i] == '}' && openings.Count > 0)
                {
                    int start = openings.Pop();
                    if (textIN.IndexOf('\n', start, i - start) >= 0)
                    {
                        foldings.Add(new NewFolding(start, i + 1));
                    }
                }
            }
            foldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));
            return foldings;
        }
    }
}
