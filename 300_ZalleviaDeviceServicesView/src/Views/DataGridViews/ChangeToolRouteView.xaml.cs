/*
 * Code-behind for a view whose IP entry box maps keys to view model commands and takes keyboard
 * focus when loaded. Escape, Enter and F5 run the close, activate and scan commands, but only when
 * the data context is the matching view model and the command can execute. On load, focus goes to
 * the active window and then to the first focusable element inside the box.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Zallevia.DeviceServices.View.Views.DataGridViews
{
    public partial class ChangeToolRouteView : UserControl
    {
        public ChangeToolRouteView()
        {
            InitializeComponent();

            // The preview event runs before the box's own key handling, so a key marked handled
            // here never reaches the box.
            ZalleviaIpBox.PreviewKeyDown += (s, e) =>
            {
                if (DataContext is not ViewModels.SidebarFunctionHost.ChangeToolRouteViewModel vm)
                    return;

                switch (e.Key)
                {
                    case Key.Escape:
                        HandleKeyDown(vm.CloseCommand, e);
                        break;
                    case Key.Enter:
                        HandleKeyDown(vm.CommandButtonSettings?.ActivateCommand, e);
                        break;
                    case Key.F5:
                        HandleKeyDown(vm.ScanCommand, e);
                        break;
                }
            };
        }

        /// <summary>
        /// A null or disabled command leaves the key unhandled, so the box still receives it.
        /// </summary>
        private void HandleKeyDown(ICommand command, KeyEventArgs e)
        {
            if (command is not null && command.CanExecute(null))
            {
                command.Execute(null);
                e.Handled = true;
            }
        }

        private void ChangeToolRouteView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // If no window is active, window focus is skipped and only the focus inside the box is
            // attempted.
            var activeWindow = Application.Current?.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
            if (activeWindow != null)
                Keyboard.Focus(activeWindow);

            // ZalleviaIpBox may be a composite control, so focus goes to its first focusable visual
            // part.
            FindFirstFocusableVisualChild(ZalleviaIpBox)?.Focus();
        }

        /// <summary>
        /// Depth-first search that returns the element itself if it is focusable, otherwise the
        /// first focusable descendant in child order, or null when there is none or the element is
        /// null.
        /// </summary>
        private FrameworkElement FindFirstFocusableVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }
            else if (element.Focusable)
            {
                return element;
            }
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var visualChild = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                if (visualChild != null && visualChild.Focusable)
                {
                    return visualChild;
                }
                else if(visualChild != null)
                {
                    var focusableChild = FindFirstFocusableVisualChild(visualChild);
                    if (focusableChild != null)
                    {
                        return focusableChild;
                    }
                }
            }
            return default;
        }
    }
}
