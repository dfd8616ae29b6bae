/*
 * A page base that wraps every content it is given in a DisabledInfoTextControl and keeps that
 * wrapper in the DisabledInfoTextControls list. It does this so that
 * BasePage.SetDisableInfoTextControls can enable the content, or cover it with the view model's
 * availability title and message. It watches DataContext changes and moves its PropertyChanged
 * subscription to each new BasePageViewModel. When PageIsAvailable changes, or when an event names
 * no property, it reapplies the wrapper state on the application dispatcher.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.Views
{
    /// <summary>
    /// Base page for the PlugInSide. Every page should derive from this class as it handles the administration of the pages.
    /// </summary>
    public class ControlPage : BasePage
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        protected ControlPage()
        {
            IsTabStop = false;
        }
        
        /// <inheritdoc />
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            // Setting Content to the wrapper at the end of this method calls this method again,
            // and this early return stops that second pass. It also lets a caller assign a
            // DisabledInfoTextControl directly without it being wrapped again.
            if (newContent is DisabledInfoTextControl)
                return;
            
            var content = newContent;
            // The page's current template and template selector are copied into the wrapper, so
            // the wrapped content still renders the way it would have on the page itself.
            var contentTemplate = ContentTemplate;
            var contentTemplateSelector = ContentTemplateSelector;

            // The wrapper being replaced is removed first, so the list keeps one wrapper for this
            // page. For example, setting Content to a grid and then to a panel leaves only the
            // panel's wrapper.
            if (oldContent is DisabledInfoTextControl)
                DisabledInfoTextControls.Remove(oldContent as DisabledInfoTextControl);
            
            DisabledInfoTextControls.Add(new DisabledInfoTextControl
            {
                Content = content,
                ContentTemplate = contentTemplate,
                ContentTemplateSelector = contentTemplateSelector,
                IsTabStop = false,
                Focusable = false
            });
            // The enabled state and info texts are applied before the wrapper is shown, so an
            // unavailable page never briefly shows usable content.
            SetDisableInfoTextControls();

            Content = DisabledInfoTextControls.FirstOrDefault();
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Only DataContext changes matter here. The subscription moves from the old view model
            // to the new one, so a replaced view model no longer updates this page. A DataContext
            // that is not a BasePageViewModel gets no subscription.
            if (e.Property != DataContextProperty) return;
            
            var newViewModel = e.NewValue as BasePageViewModel;
            var oldViewModel = e.OldValue as BasePageViewModel;

            if (oldViewModel != null)
                oldViewModel.PropertyChanged -= ViewModelOnPropertyChanged;

            if (newViewModel != null)
                newViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty PropertyName follows the INotifyPropertyChanged rule for "all properties
            // changed", so it also triggers a refresh.
            if (propertyChangedEventArgs.PropertyName == string.Empty ||
                propertyChangedEventArgs.PropertyName == nameof(BasePageViewModel.PageIsAvailable))
            {
                if (DisabledInfoTextControls != null)
                    ApplicationDispatcher.Current?.InvokeAsync((Action) (() =>
                    {
                        SetDisableInfoTextControls();
                    }));
            }
        }
    }
}
