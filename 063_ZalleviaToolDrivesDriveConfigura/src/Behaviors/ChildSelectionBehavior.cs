/*
 * Attaches to any Selector and passes each non-null selection to the SelectionChanged method of a
 * ChildWizardViewModel found as the selector's DataContext. Attaching subscribes to the selector's
 * SelectionChanged event and detaching unsubscribes, and the behavior keeps no state of its own.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

namespace Zallevia.Tool.Drives.DriveConfiguration.Behaviors
{
    public class ChildSelectionBehavior : Behavior<Selector>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // The handler is removed again when the behavior is detached.
            this.AssociatedObject.SelectionChanged += OnSelectionChanged;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.SelectionChanged -= OnSelectionChanged;
            base.OnDetaching();
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Spack();
        }

        private void Spack()
        {
            // Clearing the selection is not passed on, so the view model only receives real items.
            if (this.AssociatedObject.SelectedItem == null)
                return;

            // Any other DataContext type makes the call below do nothing through the
            // null-conditional.
            var viewmodel = this.AssociatedObject.DataContext as ChildWizardViewModel;
            viewmodel?.SelectionChanged(this.AssociatedObject.SelectedItem);
        }
    }
}
