/*
 * WPF code-behind for a BaseControl-derived view; it adds no logic beyond loading its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Views
{
    [ExcludeFromCodeCoverage]
    public partial class ChangePasswordDialogView : BaseControl
    {
        public ChangePasswordDialogView()
        {
            // Builds the content declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
