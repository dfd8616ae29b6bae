/*
 * Dialog content whose constructor stores a flag in a read-only property before
 * InitializeComponent, so XAML bindings see InstallationSelectorEnabled from the first load.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for NoInstalledCodeSysDialogView
    /// </summary>
    public partial class NoInstalledCodeSysDialogView : UserControl
    {
        public bool InstallationSelectorEnabled { get; }

        public NoInstalledCodeSysDialogView(bool installationSelectorEnabled)
        {
            InstallationSelectorEnabled = installationSelectorEnabled;
            InitializeComponent();
        }
    }
}
