/*
 * Partial WPF user control whose code-behind only loads its XAML-defined layout.
 */
namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles {
    public partial class TraceConfigurationProfilesComboBoxControl : System.Windows.Controls.UserControl {

        public TraceConfigurationProfilesComboBoxControl() {
            // Without this call, the XAML content and its named elements are never created.
            this.InitializeComponent();
        }
    }
}
