/*
 * Holds the text shown in the description viewer, a name derived from its file extension, and the
 * search options that the viewer control watches. Each setter raises PropertyChanged, and
 * ProductDescriptionViewerControl listens to it. That control compares the names SearchPattern,
 * MatchCase and MatchWholeWords against its own properties of the same names, so renaming one side
 * silently stops the search from reacting.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using ICSharpCode.AvalonEdit.Document;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.ViewModels
{
    public class ProductDescriptionViewerControlViewModel : ViewModelBase
    {
        private string _searchPattern;
        private bool _matchCase;
        private bool _matchWholeWords;
        private string _content;
        private string _contentFileType;

        /// <summary>
        /// Search starts with an empty pattern and both options off; an empty pattern makes the
        /// viewer clear every highlight.
        /// </summary>
        public ProductDescriptionViewerControlViewModel(string content, string contentFileType)
        {
            Content = content;
            ContentFileType= contentFileType;
            SearchPattern = string.Empty;
            MatchCase = false;
            MatchWholeWords = false;
        }
        public string SearchPattern
        {
            get => _searchPattern;
            set
            {
                if (value == _searchPattern) return;
                _searchPattern = value;
                OnPropertyChanged(nameof(SearchPattern));
            }
        }
        public bool MatchCase
        {
            get => _matchCase;
            set
            {
                if (value == _matchCase) return;
                _matchCase = value;
                OnPropertyChanged(nameof(MatchCase));
            }
        }
        public bool MatchWholeWords
        {
            get => _matchWholeWords;
            set
            {
                if (value == _matchWholeWords) return;
                _matchWholeWords = value;
                OnPropertyChanged(nameof(MatchWholeWords));
            }
        }

        public string Content
        {
            get => _content;
            set
            {
                // Unlike the other setters, this one has no equality check, so assigning the same
                // text still raises PropertyChanged.
                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }
        
        public string ContentFileType
        {
            get
            {
                // Maps the stored extension by case-sensitive comparison: ".json" gives "Json",
                // while ".xml", null and anything else, even ".JSON", give "XML".
                if (_contentFileType == ".xml")
                {
                    return "XML";
                }
                if (_contentFileType == ".json")
                {
                    return "Json";
                }
                return "XML";
            }
            set
            {
                if (value == _contentFileType) return;
                _contentFileType = value;
                OnPropertyChanged(nameof(ContentFileType));
            }
        }
    }
}
