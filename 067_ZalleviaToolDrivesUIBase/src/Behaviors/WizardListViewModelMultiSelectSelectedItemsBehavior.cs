/*
 * Keeps the SelectedItems of a multi-select list control and of a WizardMultiSelectListViewModel
 * in step. On load, a view model without a list is seeded from the control; otherwise the control
 * is set from the view model. Later view model changes are copied to the control. Control changes
 * go to the view model only when IsActive is true, and otherwise the control is reset to the view
 * model's list. Each copy is a new ObservableCollection, so the two sides never share one
 * collection instance.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Controls;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class WizardListViewModelMultiSelectSelectedItemsBehavior : Behavior<ListViewMultiSelectWithItemsClickControl>
    {
        /// <summary>
        /// Defaults to false, so a selection made in the control is reverted to the view model's
        /// list unless IsActive is set.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(WizardListViewModelMultiSelectSelectedItemsBehavior), new PropertyMetadata(false));

        /// <summary>
        /// Set only around writes to the control, so the SelectedItemChanged event those writes
        /// raise is ignored and not copied back.
        /// </summary>
        private bool _isUpdating;

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        protected override void OnAttached()
        {
            AssociatedObject.SelectedItemChanged += AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;

            // PropertyChanged is subscribed only if DataContext already holds a
            // WizardMultiSelectListViewModel at attach time; no later DataContext change is
            // followed.
            if (AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)
            {
                viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }

            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectedItemChanged -= AssociatedObjectOnSelectedToolParameterChanged;
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;

            if (AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)
            {
                viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            base.OnDetaching();
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)
            {
                if (viewModel.SelectedItems == null)
                {
                    viewModel.SelectedItems = new ObservableCollection<object>(AssociatedObject.SelectedItems);
                }
                else
                {
                    AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems);
                }
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means all properties changed, so it also triggers a resync.
            if (propertyChangedEventArgs.PropertyName != string.Empty && propertyChangedEventArgs.PropertyName != nameof(WizardMultiSelectListViewModel.SelectedItems))
            {
                return;
            }

            if (AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)
            {
                _isUpdating = true;
                AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems);
                _isUpdating = false;
            }
        }

        private void AssociatedObjectOnSelectedToolParameterChanged(object sender, System.EventArgs eventArgs)
        {
            if (_isUpdating)
            {
                return;
            }

            if (AssociatedObject.DataContext is WizardMultiSelectListViewModel viewModel)
            {
                if (IsActive)
                {
                    viewModel.SelectedItems = new ObservableCollection<object>(AssociatedObject.SelectedItems);
                }
                else
                {
                    // With IsActive false, the user's selection is undone by writing the view
                    // model's list back, guarded so the resulting change event is skipped.
                    _isUpdating = true;
                    AssociatedObject.SelectedItems = new ObservableCollection<object>(viewModel.SelectedItems);
                    _isUpdating = false;
                }
            }
        }
    }
}
