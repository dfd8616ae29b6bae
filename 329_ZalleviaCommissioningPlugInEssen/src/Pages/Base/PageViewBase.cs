using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    /// <summary>
    /// Base class which should be used by all page views.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class PageViewBase : UserControlWithDisabledInfoTextControlBase
    {
        #region Dependency Properties
        /// <summary>
        /// Identifies the <see cref="PageMenu"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PageMenuProperty = DependencyProperty.Register(nameof(PageMenu), typeof(PageMenu), typeof(PageViewBase), new PropertyMetadata(null, PropertyChangedCallback));
        #endregion Dependency Properties

        #region Fields
        /// <summary>
        /// Holds the content removed by ClearContent so Resume can put it back; it is never
        /// cleared, so a later Resume restores the last stashed content.
        /// </summary>
        private object _contentTemp;
        #endregion

        #region Static Methods
        /// <summary>
        /// Keeps the menu's DataContext in step when a different PageMenu is assigned after
        /// construction.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as PageViewBase)?.UpdatePageMenuDataContext();
        #endregion Static Methods

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PageViewBase"/> class.
        /// </summary>
        protected PageViewBase()
        {
            // FindResource throws if the resource is missing, so every page view requires this
            // template in the application resources.
            var debugHint = Application.Current.FindResource("WaitPageFrameViewTemplate");
            Template = debugHint as ControlTemplate;

            // PageMenu is normally still null here; the call covers a menu supplied before the
            // constructor body runs.
            UpdatePageMenuDataContext();
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Called when the value of the <see cref="P:System.Windows.FrameworkElement.DataContext" /> property changes.
        /// </summary>
        /// <param name="oldDataContext">The old value of the <see cref="P:System.Windows.FrameworkElement.DataContext" /> property.</param>
        /// <param name="newDataContext">The new value of the <see cref="P:System.Windows.FrameworkElement.DataContext" /> property.</param>
        protected override void OnDataContextChanged(object oldDataContext, object newDataContext)
        {
            base.OnDataContextChanged(oldDataContext, newDataContext);
            // The menu is a separate element, so it would otherwise keep the old view model after
            // the page's DataContext changes.
            UpdatePageMenuDataContext();
        }

        /// <summary>
        /// Gets or sets the page's navigation menu, also known as <see cref="PageMenu"/> .
        /// If set to <c>null</c>, no navigation menu will be shown by the ToolFrame-plug-in.
        /// </summary>
        public PageMenu PageMenu
        {
            get
            {
                return (PageMenu)GetValue(PageMenuProperty);
            }

            set
            {
                SetValue(PageMenuProperty, value);
            }
        }

        /// <summary>
        /// Suspends this instance.
        /// </summary>
        public void Suspend()
        {
            // Runs asynchronously on the UI thread, so the page is not yet cleared when Suspend
            // returns; Dispatcher can be null, in which case nothing happens.
            Dispatcher?.InvokeAsync(() =>
            {
                // Focus moves onto the page itself first, so no focused element is left inside the
                // content that is about to be removed.
                FocusManager.SetFocusedElement(this, this);
                ClearContent();
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Collapsed);
            });
        }

        /// <summary>
        /// Clear the page content to stop rendering the elements.
        /// </summary>
        protected void ClearContent()
        {
            // Taking the content out of the tree stops its elements from rendering while the page
            // is suspended.
            if (Content != null)
            {
                _contentTemp = Content;
                Content = null;
            }
        }

        /// <summary>
        /// Resumes this instance.
        /// </summary>
        public virtual void Resume()
        {
            // Queued on the dispatcher behind any pending Suspend work, so a Suspend followed by
            // Resume restores content in that order.
            Dispatcher?.InvokeAsync(() =>
            {
                ReAddContent();
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Visible);
            });
        }

        /// <summary>
        /// Re-Add the page content after using <see cref="ClearContent"/> .
        /// </summary>
        private void ReAddContent()
        {
            // Skips restoring when nothing was ever stashed, so a Resume without a prior Suspend
            // leaves the current content untouched.
            if (_contentTemp != null)
            {
                Content = _contentTemp;
            }
        }

        private void UpdatePageMenuDataContext()
        {
            if (PageMenu != null)
            {
                PageMenu.DataContext = DataContext;
            }
        }
        #endregion Methods
    }
}
