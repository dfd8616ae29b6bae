/*
 * Code-behind for the error log page view, whose constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.ErrorLog
{
    /// <summary>
    /// Interaction logic for ErrorLogView.xaml
    /// </summary>
    public partial class ErrorLogView : PageViewBase
    {
        public ErrorLogView()
        {
            InitializeComponent();
        }
    }
}
