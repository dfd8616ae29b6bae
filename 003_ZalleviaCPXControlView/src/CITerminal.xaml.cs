/*
 * A WPF user control whose content is defined in its XAML markup.
 */
using System.Windows.Controls;

namespace Zallevia.CPX.Control.View
{
    public partial class CITerminal : UserControl
    {
        public CITerminal()
        {
            // Builds the XAML-defined child elements, which exist only after this call.
            InitializeComponent();
        }
    }
}
