/*
 * Code-behind for the terminal entry control; its constructor only loads the layout defined in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// Interaction logic for TerminalEntry.xaml
    /// </summary>
    public partial class TerminalEntry
    {

        public TerminalEntry()
        {
            this.InitializeComponent();
        }
    }
}
