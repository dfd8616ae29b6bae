/*
 * Shows one of three alternative contents (list, page or diagram), chosen from the
 * PageStateDisplay of its view model. The view tracks DataContext changes to subscribe to the view
 * model's PropertyChanged. It re-runs the content choice when PageStateDisplay changes while the
 * view model is activated, on initialization and on Resume. When the requested content is missing,
 * the choice falls back to another content and tells the view model which state is actually shown,
 * without changing the shared state.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    [ExcludeFromCodeCoverage]
    public class ThreeContextsPageViewBase : PageViewBase
    {
        /// <summary>
        /// Each content property calls a protected virtual hook when it changes, so derived views
        /// can react; the hooks are empty here.
        /// </summary>
        public static readonly DependencyProperty ListContentProperty = DependencyProperty.Register("ListContent", typeof(FrameworkElement), typeof(ThreeContextsPageViewBase), new PropertyMetadata(null, ListContentPropertyChangedCallback));
        public static readonly DependencyProperty PageContentProperty = DependencyProperty.Register("PageContent", typeof(FrameworkElement), typeof(ThreeContextsPageViewBase), new PropertyMetadata(null, PageContentPropertyChangedCallback));
        public static readonly DependencyProperty DiagramContentProperty = DependencyProperty.Register("DiagramContent", typeof(FrameworkElement), typeof(ThreeContextsPageViewBase), new PropertyMetadata(null, DiagramContentPropertyChangedCallback));

        /// <summary>
        /// Remembers the view model this view subscribed to, so the handler can be removed when
        /// DataContext changes.
        /// </summary>
        private ThreeContextsPageViewModelBase _viewModelForDeregister;

        private static void ListContentPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeContextsPageViewBase)d).OnListContentChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnListContentChanged(object oldContent, object newContent)
        {
        }

        private static void PageContentPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeContextsPageViewBase)d).OnPageContentChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnPageContentChanged(object oldContent, object newContent)
        {
        }

        private static void DiagramContentPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeContextsPageViewBase)d).OnDiagramContentChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnDiagramContentChanged(object oldContent, object newContent)
        {
        }

        protected ThreeContextsPageViewBase()
        {
            // Keeps the container itself out of the keyboard tab order.
            IsTabStop = false;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == DataContextProperty)
            {
                // The stored reference is not cleared when the new DataContext is of another type,
                // so it may be unsubscribed twice; removing a handler that is not attached has no
                // effect.
                if (_viewModelForDeregister != null)
                {
                    _viewModelForDeregister.PropertyChanged -= ViewModelOnPropertyChanged;
                }

                // Only a ThreeContextsPageViewModelBase is subscribed. With any other DataContext
                // the view gets no change notifications, so content is then chosen only on
                // initialization and resume.
                if (DataContext is ThreeContextsPageViewModelBase viewModel)
                {
                    _viewModelForDeregister = viewModel;
                    _viewModelForDeregister.PropertyChanged += ViewModelOnPropertyChanged;
                }
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only PageStateDisplay changes from an activated view model switch content; other
            // properties and inactive view models are ignored.
            if (sender is ThreeContextsPageViewModelBase viewModel && viewModel.IsActivated && e.PropertyName == nameof(ThreeContextsPageViewModelBase.PageStateDisplay))
            {
                SwitchContent();
            }
        }

        /// <summary>
        /// Passes through to the view model's display state. It reads Page when DataContext is not
        /// a ThreeContextsPageViewModelBase, and writes are dropped in that case.
        /// </summary>
        public PageState PageStateDisplay
        {
            get => (DataContext as ThreeContextsPageViewModelBase)?.PageStateDisplay ?? PageState.Page;
            set
            {
                if (DataContext is ThreeContextsPageViewModelBase viewModel)
                {
                    viewModel.PageStateDisplay = value;
                }
            }
        }

        public FrameworkElement DiagramContent
        {
            get => (FrameworkElement)GetValue(DiagramContentProperty);
            set => SetValue(DiagramContentProperty, value);
        }

        public FrameworkElement ListContent
        {
            get => (FrameworkElement)GetValue(ListContentProperty);
            set => SetValue(ListContentProperty, value);
        }

        public FrameworkElement PageContent
        {
            get => (FrameworkElement)GetValue(PageContentProperty);
            set => SetValue(PageContentProperty, value);
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);

            // Content that was already assigned is kept; only an empty view chooses one here.
            if (Content == null)
            {
                SwitchContent();
            }
        }

        public override void Resume()
        {
            base.Resume();
            // Content changes are ignored while the view model is not activated, so the choice is
            // made again here.
            SwitchContent();
        }

        void SwitchContent()
        {
            // The choice is queued onto this element's Dispatcher from a new thread, so it runs on
            // the UI thread as a later dispatcher operation instead of inside the current call.
            new Thread(() =>
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    if (PageStateDisplay == PageState.Diagram)
                    {
                        // The fallback order for Diagram is Page, then List. Example: the state is
                        // Diagram, DiagramContent is null and PageContent is set. The view model
                        // is told that Page is displayed without touching the shared state, and
                        // PageContent becomes the content.
                        if (DiagramContent == null && PageContent != null)
                        {
                            
                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStatePageDisplayed();
                            }
                            
                            PageStateDisplay = PageState.Page;
                            Content = PageContent;
                            return;
                        }

                        if (DiagramContent == null && ListContent != null)
                        {
                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStateListDisplayed();
                            }

                            PageStateDisplay = PageState.List;
                            Content = ListContent;
                            return;
                        }

                        // Also reached when all three contents are null, in which case Content
                        // becomes null.
                        Content = DiagramContent;
                        return;
                    }
                    
                    if (PageStateDisplay == PageState.Page)
                    {
                        // The fallback order for Page is Diagram, then List.
                        if (PageContent == null && DiagramContent != null)
                        {
                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStateDiagramDisplayed();
                            }
                            
                            PageStateDisplay = PageState.Diagram;
                            Content = DiagramContent;
                            return;
                        }

                        if (PageContent == null && ListContent != null)
                        {

                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStateListDisplayed();
                            }

                            PageStateDisplay = PageState.List;
                            Content = ListContent;
                            return;
                        }

                        Content = PageContent;
                        return;
                    }

                    // The fallback order for List is Page, then Diagram; a state outside these
                    // three values leaves Content unchanged.
                    if (PageStateDisplay == PageState.List)
                    {
                        if (ListContent == null && PageContent != null)
                        {
                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStatePageDisplayed();
                            }

                            PageStateDisplay = PageState.Page;
                            Content = PageContent;
                            return;
                        }

                        if (ListContent == null && DiagramContent != null)
                        {
                            if (DataContext is IThreeStateViewModel viewModel)
                            {
                                viewModel.SetPageStateDiagramDisplayed();
                            }

                            PageStateDisplay = PageState.Diagram;
                            Content = DiagramContent;
                            return;
                        }

                        Content = ListContent;
                        return;
                    }
                });
            }).Start();
        }
    }
}
