// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Document): the document text, text segments and the text source a
// search runs over.
using System;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>A text a search or folding runs over.</summary>
    public interface ITextSource
    {
        string Text { get; }

        int TextLength { get; }

        string GetText(int offset, int length);
    }

    /// <summary>A part of a document: start offset and length.</summary>
    public interface ISegment
    {
        int Offset { get; }

        int Length { get; }

        int EndOffset { get; }
    }

    /// <summary>The text shown in an editor.</summary>
    public class TextDocument : ITextSource
    {
        private string _text;

        public TextDocument()
            : this(string.Empty)
        {
        }

        public TextDocument(string text)
        {
            _text = text ?? string.Empty;
        }

        public event EventHandler TextChanged;

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int TextLength => _text.Length;

        public string GetText(int offset, int length) => _text.Substring(offset, length);
    }

    /// <summary>A segment of a document.</summary>
    public class TextSegment : ISegment
    {
        public int StartOffset { get; set; }

        public int Length { get; set; }

        public int EndOffset
        {
            get => StartOffset + Length;
            set => Length = value - StartOffset;
        }

        int ISegment.Offset => StartOffset;
    }
}
