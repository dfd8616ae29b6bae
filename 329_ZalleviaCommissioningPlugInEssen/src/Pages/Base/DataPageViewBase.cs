/*
 * Wraps whatever is placed in the page's Content in a DisabledInfoTextControl, keeps the wrapper
 * in DisabledInfoTextControls, and shows that collection's first entry as the real Content. When
 * the DataContext changes, the view subscribes to the new page view model's PropertyChanged and
 * refreshes the wrappers through SetDisableInfoTextControls. Later IsAvailable changes repeat that
 * refresh on the dispatcher.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    [ExcludeFromCodeCoverage]
    public class DataPageViewBase : PageViewBase
    {
        protected DataPageViewBase()
        {
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            // When a wrapper is replaced, it is dropped from the collection so it is no longer
            // refreshed.
            if (oldContent is DisabledInfoTextControl disable)
            {
                DisabledInfoTextControls.Remove(disable);
            }

            if (newContent is null || newContent is DisabledInfoTextControl)
            {
                return;
            }

            // The wrapper copies the page's template and selector, so the wrapped content renders
            // as it would unwrapped.
            var content = newContent;
            var contentTemplate = this.ContentTemplate;
            var contentTemplateSelector = this.ContentTemplateSelector;
            this.DisabledInfoTextControls.Add(new DisabledInfoTextControl
            {
                Content = content, ContentTemplate = contentTemplate,
                ContentTemplateSelector = contentTemplateSelector, IsTabStop = false, Focusable = false
            });

            this.SetDisableInfoTextControls();
            this.Content = this.DisabledInfoTextControls.FirstOrDefault();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == DataContextProperty)
            {
                if (e.OldValue is IPageViewModel oldViewModel)
                {
                    // Unsubscribing stops a replaced view model from still refreshing this view.
                    oldViewModel.PropertyChanged -= this.ViewModelOnPropertyChanged;
                }

                if (e.NewValue is IPageViewModel newViewModel)
                {
                    newViewModel.PropertyChanged += this.ViewModelOnPropertyChanged;
                }

                this.SetDisableInfoTextControls();
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty name means all properties changed, so IsAvailable may have changed
            // too.
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName) ||
                propertyChangedEventArgs.PropertyName == nameof(IViewModel.IsAvailable))
            {
                if (this.DisabledInfoTextControls != null)
                {
                    // The refresh is queued on the dispatcher and is skipped when there is no
                    // current dispatcher.
                    ApplicationDispatcher.Current?.InvokeAsync(this.SetDisableInfoTextControls);
                }
            }
        }
    }
}
