/*
 * Code-behind for a text viewer built on the AvalonEdit editor named ProductDescriptionViewer,
 * adding search as the options change. It follows the current view model's PropertyChanged and
 * re-subscribes whenever DataContext changes. It copies SearchPattern, MatchCase and
 * MatchWholeWords into its own properties, rebuilds an AvalonEdit search strategy and reruns
 * DoSearch, which hands every match to a background renderer and selects the first match at or
 * after the caret.
 */
using System;
using System.ComponentModel;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Helpers;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using ICSharpCode.AvalonEdit.Search;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.Views
{
    // ReSharper disable once RedundantExtendsListEntry
    public partial class ProductDescriptionViewerControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The view model that is currently subscribed, kept so its handler can be detached when
        /// DataContext changes.
        /// </summary>
        private ProductDescriptionViewerControlViewModel _previous; 
        private ISearchStrategy _strategy;
        private readonly SearchResultBackgroundRenderer _renderer;
        
        public ProductDescriptionViewerControl()
        {
            InitializeComponent();            

            // This same instance is passed to SubscribeToSearchPatternChanges below, which first
            // detaches the handler (a no-op, since nothing is attached yet) and then attaches it.
            _previous = DataContext as ProductDescriptionViewerControlViewModel;
            DataContextChanged += (sender, args) =>
            {
                SubscribeToSearchPatternChanges(args.NewValue as ProductDescriptionViewerControlViewModel);
            };
            SubscribeToSearchPatternChanges(_previous);
            _renderer = new SearchResultBackgroundRenderer();
            // The renderer is registered once here; DoSearch only refills its results and requests
            // a redraw.
            ProductDescriptionViewer.TextArea.TextView.BackgroundRenderers.Add(_renderer);
        }
                
        public string SearchPattern { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWords { get; set; }
        
        private void SubscribeToSearchPatternChanges(ProductDescriptionViewerControlViewModel viewModel)
        {
            if (_previous != null)
            {
                _previous.PropertyChanged -= HandleSearchPatternChanged;
            }

            _previous = viewModel;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += HandleSearchPatternChanged;
            }
        }

        public ProductDescriptionViewerControlViewModel ViewModel => DataContext as ProductDescriptionViewerControlViewModel;

        /// <summary>
        /// Values are read from the current DataContext rather than from the sender, and changes to
        /// any other property, such as Content, return before a search runs.
        /// </summary>
        private void HandleSearchPatternChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals(nameof(SearchPattern)))
            {
                SearchPattern = ViewModel?.SearchPattern;
            }
            else if(args.PropertyName.Equals(nameof(MatchCase)))
            {
                MatchCase = ViewModel?.MatchCase ?? false;
            }
            else if (args.PropertyName.Equals(nameof(MatchWholeWords)))
            {
                MatchWholeWords = ViewModel?.MatchWholeWords ?? false;
            }
            else
            {
                return;
            }
            // MatchCase is inverted because the factory takes an ignore-case flag, and a null
            // pattern is replaced by an empty string.
            _strategy = SearchStrategyFactory.Create(SearchPattern ?? "", !MatchCase, MatchWholeWords, SearchMode.Normal);
            DoSearch();
        }

        private void DoSearch()
        {
            // Old highlights are cleared first, so an empty or null pattern leaves none, although
            // the current selection is not touched in that case.
            _renderer.CurrentResults.Clear();
            if (!string.IsNullOrEmpty(SearchPattern))
            {
                var offset = ProductDescriptionViewer.TextArea.Caret.Offset;
                ProductDescriptionViewer.TextArea.ClearSelection();
                var selected = false;
                // The whole document is scanned. For example, with the caret at 50 and matches at
                // 10, 60 and 90, the match at 60 is selected and all three are highlighted; with
                // the caret at 95, none is selected because the search does not wrap.
                foreach (TextSegment result in _strategy.FindAll(ProductDescriptionViewer.TextArea.Document, 0, ProductDescriptionViewer.TextArea.Document.TextLength))
                {
                    // The first match at or after the caret is selected and the caret moves to
                    // it. Other matches are highlighted but not selected.
                    if (!selected && result.StartOffset >= offset)
                    {
                        SelectResult(result);
                        selected = true;
                    }
                    _renderer.CurrentResults.Add(result);
                }
            }
            // Redraws the selection layer so that added or removed highlights appear at once.
            ProductDescriptionViewer.TextArea.TextView.InvalidateLayer(KnownLayer.Selection);
        }

        private void SelectResult(TextSegment result)
        {
            ProductDescriptionViewer.TextArea.Caret.Offset = result.StartOffset;
            ProductDescriptionViewer.TextArea.Selection = Selection.Create(ProductDescriptionViewer.TextArea, result.StartOffset, result.EndOffset);
        }
    }
}
