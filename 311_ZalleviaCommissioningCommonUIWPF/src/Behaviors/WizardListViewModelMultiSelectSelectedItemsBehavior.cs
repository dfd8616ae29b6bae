/*
 * Keeps the SelectedItems of a multi-select list control in step with those of the
 * WizardMultiSelectListViewModel in its DataContext. On Loaded, a view model with no selection
 * takes the control's selection; otherwise the control takes the view model's. Later changes to
 * the view model's SelectedItems are copied to the control. When the control's selection changes,
 * it goes to the view model while IsActive is true; while IsActive is false, the control is reset
 * to the view model's selection. Each copy builds a new ObservableCollection rather than passing
 * the same instance along.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListViewMultiSelectWithItemsClickControl;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Common.UI.WPF.Behaviors
{
    /// <summary>
    /// provides functionality similar to that late UpdateSourceTrigger in a Binding, that is all at once when the WizardList control is loaded, because some strange values are coming when the SelectedItems set via Binding-Properties
    /// </summary>
    public class WizardListViewModelMultiSelectSelectedItemsBehavior : Behavior<ListViewMultiSelectWithItemsClickControl>
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof(bool), typeof(WizardListViewModelMultiSelectSelectedItemsBehavior), new PropertyMetadata(true));

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// Set only while the handler pushes the view model's selection back into the control, so
        /// any SelectedItemsChanged raised by that push returns early instead of re-entering.
        /// </summary>
        private bool _isUpdating;

        protected override void OnAttached()
        {
            AssociatedObject.SelectedItemsChanged += AssociatedObjectOnSelectedDeviceParameterChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;

            // Only the view model present at attach time is subscribed to here; the handlers
            // themselves re-read DataContext on every call.
            var viewmodel = AssociatedObject.DataContext as WizardMultiSelectListViewModel;
            if (viewmodel != null)
            {
                viewmodel.PropertyChanged += ViewModelOnPropertyChanged;
            }
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectedItemsChanged -= AssociatedObjectOnSelectedDeviceParameterChanged;
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            
            var viewmodel = AssociatedObject.DataContext as WizardMultiSelectListViewModel;
            if (viewmodel != null)
            {
                viewmodel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            base.OnDetaching();
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!(AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)) return;

            // Example: a view model arriving with SelectedItems null adopts the control's current
            // selection, while one holding a list, even an empty one, overwrites the control's
            // selection.
            if (viewModel.SelectedItems == null)
            {
                viewModel.SelectedItems = new ObservableCollection<object>(AssociatedObject.SelectedItems.Cast<object>());
            }
            else
            {
                AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems.Cast<object>());
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty PropertyName signals that all properties changed, so it is handled
            // like a SelectedItems change; any other property name returns.
            if (!string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName) && propertyChangedEventArgs.PropertyName != nameof(WizardMultiSelectListViewModel.SelectedItems)) return;
            
            if (!(AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)) return;

            // A null view model selection is not copied, which leaves the control's selection as
            // it is.
            if (viewModel.SelectedItems == null) return;
            AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems.Cast<object>());
        }

        private void AssociatedObjectOnSelectedDeviceParameterChanged(object sender, System.EventArgs eventArgs)
        {
            if (_isUpdating) return;

            if (!(AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)) return;
      
            // IsActive defaults to true, so by default the control drives the view model.
            if (IsActive)
            {
                viewModel.SelectedItems = new ObservableCollection<object>(AssociatedObject.SelectedItems.Cast<object>());
            }
            else
            {
                // With no view model selection to restore, the control's change stands unchanged.
                if (viewModel.SelectedItems == null) return;
                // avoid setting of viewModel.SelectedItems in combination with updating of AssociatedObject.SelectedItems
                _isUpdating = true;
                AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems.Cast<object>());
                _isUpdating = false;
            }
        }
    }
}
