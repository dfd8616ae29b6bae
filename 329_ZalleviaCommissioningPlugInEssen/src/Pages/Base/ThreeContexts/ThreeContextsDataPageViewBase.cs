using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    /// <summary>
    /// Base class which should be used by the common three contexts data page views.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ThreeContextsDataPageViewBase : ThreeContextsPageViewBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ThreeContextsDataPageViewBase"/> class.
        /// </summary>
        protected ThreeContextsDataPageViewBase() => IsTabStop = false;

        #region Overrides of UserControlWithDisabledInfoTextControlBase
        /// <summary>
        /// Called when [page content changed].
        /// </summary>
        /// <param name="oldContent">The old content.</param>
        /// <param name="newContent">The new content.</param>
        protected override void OnPageContentChanged(object oldContent, object newContent)
        {
            base.OnPageContentChanged(oldContent, newContent);

            // Returns when the content is already the wrapper set at the end of this method, which
            // would otherwise wrap it again and recurse.
            // Also returns on the null set below, whose old content is the unwrapped object.
            if (PageContent is DisabledInfoTextControl || (PageContent == null && !(oldContent is DisabledInfoTextControl)))
            {
                //already us
                return;
            }

            var content = PageContent;
            // The outer control's templates are handed to the wrapper so the wrapped content still
            // renders as before.
            var contentTemplate = ContentTemplate;
            var contentTemplateSelector = ContentTemplateSelector;

            // Clearing first forces a real change when the same object is set again, and detaches
            // content so the wrapper can become its new parent.
            PageContent = null; //needed when the old content is the same as the new

            if (oldContent is DisabledInfoTextControl oldControl)
            {
                // Drops the replaced wrapper so the overlay list holds only live wrappers and does
                // not grow with every change.
                DisabledInfoTextControls.Remove(oldControl);
            }

            var newControl = new DisabledInfoTextControl
            {
                Content = content,
                ContentTemplate = contentTemplate,
                ContentTemplateSelector = contentTemplateSelector,
                IsTabStop = false,
                Focusable = false
            };

            DisabledInfoTextControls.Add(newControl);
            // The new wrapper needs the current disabled state before it is shown.
            SetDisableInfoTextControls();
            PageContent = newControl;
        }

        /// <summary>
        /// Called when [diagram content changed].
        /// </summary>
        /// <param name="oldContent">The old content.</param>
        /// <param name="newContent">The new content.</param>
        protected override void OnDiagramContentChanged(object oldContent, object newContent)
        {
            base.OnDiagramContentChanged(oldContent, newContent);

            // Returns when the diagram already holds the wrapper set at the end of this method,
            // which would otherwise wrap it again and recurse.
            // Also returns on the null set below, whose old content is the unwrapped object.
            if (DiagramContent is DisabledInfoTextControl || (DiagramContent == null && !(oldContent is DisabledInfoTextControl)))
            {
                //already us
                return;
            }

            var content = DiagramContent;
            // Uses the control's own ContentTemplate and selector, the same as for page content.
            var contentTemplate = ContentTemplate;
            var contentTemplateSelector = ContentTemplateSelector;

            // Clearing first forces a real change when the same object is set again, and detaches
            // content so the wrapper can become its new parent.
            DiagramContent = null; //needed when the old content is the same as the new

            if (oldContent is DisabledInfoTextControl oldControl)
            {
                // Drops the replaced wrapper so the overlay list holds only live wrappers and does
                // not grow with every change.
                DisabledInfoTextControls.Remove(oldControl);
            }

            var newControl = new DisabledInfoTextControl
            {
                Content = content,
                ContentTemplate = contentTemplate,
                ContentTemplateSelector = contentTemplateSelector,
                IsTabStop = false,
                Focusable = false
            };

            DisabledInfoTextControls.Add(newControl);
            SetDisableInfoTextControls();
            DiagramContent = newControl;
        }
        #endregion

        /// <summary>
        /// Invoked whenever the effective value of any dependency property on this
        /// <see cref="T:System.Windows.FrameworkElement"/> has been updated.
        /// The specific dependency property that changed is reported in the event data.
        /// </summary>
        /// <param name="e">Event data that will contain the dependency property identifier
        /// of interest, the property metadata for the type, and old and new values.</param>
        [ExcludeFromCodeCoverage]
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == FrameworkElement.DataContextProperty)
            {
                if (e.OldValue is IPageViewModel oldViewModel)
                {
                    // Unsubscribes from the old view model so it does not keep this view alive or
                    // refresh it after being replaced.
                    oldViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                }

                if (e.NewValue is IPageViewModel newViewModel)
                {
                    newViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                }

                // Refreshes overlays for the new view model right away instead of waiting for its
                // first change.
                SetDisableInfoTextControls();
            }
        }

        #region event handler
        /// <summary>
        /// Viewmodels the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        [ExcludeFromCodeCoverage]
        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty name means all properties changed, so it counts like an IsAvailable
            // change.
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName) || propertyChangedEventArgs.PropertyName == nameof(IPageViewModel.IsAvailable))
            {
                if (DisabledInfoTextControls != null)
                {
                    // The event can come from any thread, so the update is queued on the UI
                    // dispatcher; the result is not awaited.
                    var unused = ApplicationDispatcher.Current?.InvokeAsync(SetDisableInfoTextControls);
                }
            }
        }
        #endregion
    }
}
