/*
 * Keeps the control's SelectedDiagnosisDefinition and the one on the WizardDiagnosisListViewModel
 * in its DataContext in step, both ways. On Loaded the view model's value wins, unless it is null;
 * then the control's value is copied into the view model. After that, the control's change event
 * writes into the view model, and the view model's PropertyChanged writes back into the control.
 * The view model subscription uses the DataContext present at attach and detach time, so a
 * DataContext set later is not listened to.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Zallevia.Tool.Drives.UIBase.Controls.SelectDiagnosisDefinitionControl;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class WizardDiagnosisListControlSelectedDiagnosisDefinitionBahavior : Behavior<WizardDiagnosisListControl>
    {
        protected override void OnAttached()
        {
            AssociatedObject.SelectedDiagnosisDefinitionChanged += AssociatedObjectOnSelectedDiagnosisDefinitionChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
            if (AssociatedObject.DataContext is WizardDiagnosisListViewModel viewModel)
            {
                viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectedDiagnosisDefinitionChanged -= AssociatedObjectOnSelectedDiagnosisDefinitionChanged;
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            if (AssociatedObject.DataContext is WizardDiagnosisListViewModel viewModel)
            {
                viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
            base.OnDetaching();
        }

        /// <summary>
        /// Runs on each Loaded, so reloading the control copies the values again.
        /// </summary>
        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (AssociatedObject.DataContext is WizardDiagnosisListViewModel viewModel)
            {
                if (viewModel.SelectedDiagnosisDefinition == null)
                {
                    viewModel.SelectedDiagnosisDefinition = AssociatedObject.SelectedDiagnosisDefinition;
                }
                else
                {
                    AssociatedObject.SelectedDiagnosisDefinition = viewModel.SelectedDiagnosisDefinition;
                }
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty name means all properties changed and is handled like the selected
            // definition itself; any other name, and also a null name, returns here.
            if (propertyChangedEventArgs.PropertyName != string.Empty && propertyChangedEventArgs.PropertyName != nameof(WizardDiagnosisListViewModel.SelectedDiagnosisDefinition))
            {
                return;
            }
            if (AssociatedObject.DataContext is WizardDiagnosisListViewModel viewModel)
            {
                AssociatedObject.SelectedDiagnosisDefinition = viewModel.SelectedDiagnosisDefinition;
            }
        }

        /// <summary>
        /// The write into the view model may raise PropertyChanged, which copies the value straight
        /// back into the control.
        /// </summary>
        private void AssociatedObjectOnSelectedDiagnosisDefinitionChanged(object sender, EventArgs eventArgs)
        {
            if (AssociatedObject.DataContext is WizardDiagnosisListViewModel viewModel)
            {
                viewModel.SelectedDiagnosisDefinition = AssociatedObject.SelectedDiagnosisDefinition;
            }
        }
    }
}
