/*
 * Keeps SelectedToolParameter in step, in both directions, between a SignalsGroupingControl and
 * its WizardSelectSignalViewModel data context. The control's SelectedToolParameterChanged writes
 * to the view model, and the view model's PropertyChanged writes back to the control. On Loaded
 * the two are reconciled once, and the view model's value wins unless it is null.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Zallevia.Tool.Drives.UIBase.Controls.SelectSignalControl;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class WizardSelectSignalViewModelSelectedToolParameterBahavior : Behavior<SignalsGroupingControl>
    {
        protected override void OnAttached()
        {
            AssociatedObject.SelectedToolParameterChanged += AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;

            // Only the view model that is DataContext at attach time is subscribed; OnDetaching
            // unsubscribes whichever view model is DataContext by then.
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel treeViewViewModel)
            {
                treeViewViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }

            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectedToolParameterChanged -= AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModelBase)
            {
                viewModelBase.PropertyChanged -= ViewModelOnPropertyChanged;
            }
            base.OnDetaching();
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var viewModel = AssociatedObject.DataContext as WizardSelectSignalViewModel;
            if (viewModel != null)
            {
                if (viewModel.SelectedToolParameter == null)
                {
                    viewModel.SelectedToolParameter = AssociatedObject.SelectedToolParameter;
                }
                else
                {
                    AssociatedObject.SelectedToolParameter = viewModel.SelectedToolParameter;
                }
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means all properties changed, so it is handled like a change
            // of SelectedToolParameter; other names are ignored.
            if (propertyChangedEventArgs.PropertyName != string.Empty
                && propertyChangedEventArgs.PropertyName != nameof(WizardSelectSignalViewModel.SelectedToolParameter))
                return;

            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                AssociatedObject.SelectedToolParameter = viewModel.SelectedToolParameter;
            }
        }

        /// <summary>
        /// Copies the control's new value into the view model each time the control reports a
        /// change.
        /// </summary>
        private void AssociatedObjectOnSelectedToolParameterChanged(object sender, System.EventArgs eventArgs)
        {
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                viewModel.SelectedToolParameter = AssociatedObject.SelectedToolParameter;
            }
        }
    }
}
