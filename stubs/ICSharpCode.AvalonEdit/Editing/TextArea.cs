// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Editing): the editing area of a text editor with its caret,
// selection, text view and indentation strategy.
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea : Control
    {
        public TextArea()
        {
            Caret = new Caret(this);
            TextView = new TextView();
            Selection = Selection.Empty;
        }

        public TextDocument Document { get; set; }

        public Caret Caret { get; }

        public TextView TextView { get; }

        public Selection Selection { get; set; }

        public IIndentationStrategy IndentationStrategy { get; set; }

        public void ClearSelection() => Selection = Selection.Empty;
    }

    /// <summary>The insertion point of a text area, kept inside its document.</summary>
    public class Caret
    {
        private readonly TextArea _textArea;
        private int _offset;

        internal Caret(TextArea textArea)
        {
            _textArea = textArea;
        }

        public int Offset
        {
            get => _offset;
            set
            {
                var length = _textArea.Document?.TextLength ?? 0;
                _offset = value < 0 ? 0 : value > length ? length : value;
            }
        }
    }

    /// <summary>A selected range of a text area.</summary>
    public class Selection
    {
        public static readonly Selection Empty = new Selection(0, 0);

        private Selection(int startOffset, int endOffset)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public bool IsEmpty => StartOffset == EndOffset;

        public static Selection Create(TextArea textArea, int startOffset, int endOffset) =>
            startOffset <= endOffset ? new Selection(startOffset, endOffset) : new Selection(endOffset, startOffset);
    }
}
