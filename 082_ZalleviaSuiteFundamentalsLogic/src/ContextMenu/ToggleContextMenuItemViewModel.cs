/*
 * A checkable menu entry whose checked state lives in its ToggleCommand rather than in the view
 * model. IsChecked reads and writes the command's IsChecked, so the menu's two-way binding and the
 * command's Execute see one shared value. The getter reports false when Command is not a
 * ToggleCommand, and the setter returns early when the value is unchanged.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Zallevia.SuiteFundamentals.Logic.ContextMenu
{
    public class ToggleContextMenuItemViewModel : ContextMenuItemBaseViewModel
    {
       
        public ToggleContextMenuItemViewModel(string label, int orderId, ToggleCommand command, object context, KeyGesture gesture = null, BitmapImage icon = null, IEnumerable<ContextMenuItemBaseViewModel> children = null ) : base(label, orderId, command, context, gesture, icon, children)
        {
     
        }

        public bool IsCheckable
        {
            get { return true; }  
        }

        public bool IsChecked
        {
            get
            {
                var cmd = Command as ToggleCommand;
                return cmd?.IsChecked == true;
            }

            set
            {
                var cmd = Command as ToggleCommand;
                if (cmd != null && value == cmd.IsChecked) return;

                ((ToggleCommand)Command).IsChecked = value;
            }
        }
    }
}
