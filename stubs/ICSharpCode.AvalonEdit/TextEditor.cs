// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit, not served here): the text editor control with the members the
// WPF libraries call (document, text area, caret offset, syntax highlighting, TextChanged). WPF-only: it compiles
// and behaves plainly (a document holding the text; no rendering of its own).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit.Editing")]
[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit.Rendering")]
[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit.Search")]

namespace ICSharpCode.AvalonEdit
{
    /// <summary>A text editor over a <see cref="TextDocument"/>.</summary>
    public class TextEditor : Control
    {
        private TextDocument _document;

        public TextEditor()
        {
            TextArea = new TextArea();
            Document = new TextDocument();
        }

        /// <summary>Raised when the text of the document changes.</summary>
        public event EventHandler TextChanged;

        public TextArea TextArea { get; }

        public TextDocument Document
        {
            get => _document;
            set
            {
                if (_document != null)
                {
                    _document.TextChanged -= OnDocumentTextChanged;
                }

                _document = value;
                TextArea.Document = value;
                if (_document != null)
                {
                    _document.TextChanged += OnDocumentTextChanged;
                }

                OnTextChanged(EventArgs.Empty);
            }
        }

        public string Text
        {
            get => _document?.Text ?? string.Empty;
            set
            {
                if (_document == null)
                {
                    Document = new TextDocument();
                }

                _document.Text = value;
            }
        }

        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public int CaretOffset
        {
            get => TextArea.Caret.Offset;
            set => TextArea.Caret.Offset = value;
        }

        protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);

        private void OnDocumentTextChanged(object sender, EventArgs e) => OnTextChanged(e);
    }
}
