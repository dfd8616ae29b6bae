/*
 * Provides a WPF user control whose code-behind only loads the layout declared in its XAML, with
 * no logic of its own.
 */
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration
{
    /// <summary>
    /// Interaction logic for TraceChannelConfigurationControl.xaml
    /// </summary>
    public partial class TraceChannelConfigurationControl : UserControl
    {
        public TraceChannelConfigurationControl()
        {
            // Builds the visual tree from the paired XAML; named elements are unavailable until
            // this call runs.
            this.InitializeComponent();
        }
    }
}
