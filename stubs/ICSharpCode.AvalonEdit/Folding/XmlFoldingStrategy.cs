// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Folding): folding of XML elements in a text area.
using System.Collections.Generic;
using System.Xml;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Folding
{
    /// <summary>A folded range of a document.</summary>
    public class NewFolding : TextSegment
    {
        public string Name { get; set; }
    }

    /// <summary>The foldings installed in a text area.</summary>
    public class FoldingManager
    {
        private FoldingManager(TextArea textArea)
        {
            TextArea = textArea;
        }

        public TextArea TextArea { get; }

        public IList<NewFolding> Foldings { get; } = new List<NewFolding>();

        public static FoldingManager Install(TextArea textArea) => new FoldingManager(textArea);

        public static void Uninstall(FoldingManager manager) => manager?.Foldings.Clear();

        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings)
        {
            Foldings.Clear();
            foreach (var folding in newFoldings)
            {
                Foldings.Add(folding);
            }
        }
    }

    /// <summary>Folds every XML element that spans more than one line.</summary>
    public class XmlFoldingStrategy
    {
        public void UpdateFoldings(FoldingManager manager, TextDocument document) =>
            manager.UpdateFoldings(CreateNewFoldings(document));

        public IEnumerable<NewFolding> CreateNewFoldings(TextDocument document)
        {
            var foldings = new List<NewFolding>();
            var lineStarts = new List<int> { 0 };
            for (var i = 0; i < document.TextLength; i++)
            {
                if (document.Text[i] == '\n')
                {
                    lineStarts.Add(i + 1);
                }
            }

            var open = new Stack<(string Name, int Offset)>();
            try
            {
                using (var reader = new XmlTextReader(new System.IO.StringReader(document.Text)))
                {
                    while (reader.Read())
                    {
                        var offset = lineStarts[reader.LineNumber - 1] + reader.LinePosition - 2;
                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                        {
                            open.Push((reader.Name, offset));
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement && open.Count > 0)
                        {
                            var start = open.Pop();
                            var end = offset + reader.Name.Length + 2;
                            if (document.Text.IndexOf('\n', start.Offset, end - start.Offset) >= 0)
                            {
                                foldings.Add(new NewFolding { Name = "<" + start.Name + ">", StartOffset = start.Offset, EndOffset = end });
                            }
                        }
                    }
                }
            }
            catch (XmlException)
            {
                // An unfinished document keeps the foldings found so far.
            }

            foldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));
            return foldings;
        }
    }
}
