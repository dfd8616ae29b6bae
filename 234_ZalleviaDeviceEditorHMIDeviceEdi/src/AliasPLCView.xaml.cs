/*
 * Code-behind for the alias row view: Enter in the name box commits its text to the bound property
 * and selects it, and Escape moves focus away.
 */
using System.Linq;

using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// Interaction logic for AliasPLCView.xaml
    /// </summary>
    public partial class AliasPLCView : UserControl
    {
        public AliasPLCView()
        {
            InitializeComponent();
        }

        private void lblPLCName_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                // Pushes the text into the bound source now instead of waiting for the box to lose
                // focus; sender is assumed to be a TextBox.
                System.Windows.Data.BindingExpression bndExpr = (sender as TextBox).GetBindingExpression(TextBox.TextProperty);
                bndExpr.UpdateSource();
                (sender as TextBox).SelectAll();
            }

            if (e.Key == Key.Escape)
            {
                MoveFocus(new TraversalRequest(FocusNavigationDirection.Last));
            }

        }
    }

}
