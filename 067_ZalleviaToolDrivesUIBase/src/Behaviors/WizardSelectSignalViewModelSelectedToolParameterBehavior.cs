/*
 * Synchronizes SelectedToolParameter and SelectedToolParameters between a SignalsGroupingControl
 * and a WizardSelectSignalViewModel in both directions. On load, the view model's single selection
 * decides the direction: if it is null, the control's values go to the view model, and otherwise
 * the view model's values go to the control. After that, a change notification for either view
 * model property is copied to the control, and the control's SelectedToolParameterChanged is
 * copied to the view model. Each sync copies both properties together as a pair.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Zallevia.Tool.Drives.UIBase.Controls.SelectSignalControl;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class WizardSelectSignalViewModelSelectedToolParameterBehavior : Behavior<SignalsGroupingControl>
    {
        protected override void OnAttached()
        {
            AssociatedObject.SelectedToolParameterChanged += AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;

            // The view model is looked up once here, so PropertyChanged is hooked only if
            // DataContext already holds a WizardSelectSignalViewModel when the behavior attaches.
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }

            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectedToolParameterChanged -= AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;

            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            base.OnDetaching();
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                // Only the single selection is tested; the list follows the same direction even if
                // the view model already had one.
                if (viewModel.SelectedToolParameter == null)
                {
                    viewModel.SelectedToolParameter = AssociatedObject.SelectedToolParameter;
                    viewModel.SelectedToolParameters = AssociatedObject.SelectedToolParameters;
                }
                else
                {
                    AssociatedObject.SelectedToolParameter = viewModel.SelectedToolParameter;
                    AssociatedObject.SelectedToolParameters = viewModel.SelectedToolParameters;
                }
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means all properties changed, so it resyncs as well.
            if (propertyChangedEventArgs.PropertyName != string.Empty
                && propertyChangedEventArgs.PropertyName != nameof(WizardSelectSignalViewModel.SelectedToolParameter)
                && propertyChangedEventArgs.PropertyName != nameof(WizardSelectSignalViewModel.SelectedToolParameters))
            {
                return;
            }

            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                AssociatedObject.SelectedToolParameter = viewModel.SelectedToolParameter;
                AssociatedObject.SelectedToolParameters = viewModel.SelectedToolParameters;
            }
        }

        private void AssociatedObjectOnSelectedToolParameterChanged(object sender, System.EventArgs eventArgs)
        {
            if (AssociatedObject.DataContext is WizardSelectSignalViewModel viewModel)
            {
                // Both values are copied even when only one of them changed in the control.
                viewModel.SelectedToolParameter = AssociatedObject.SelectedToolParameter;
                viewModel.SelectedToolParameters = AssociatedObject.SelectedToolParameters;
            }
        }
    }
}
