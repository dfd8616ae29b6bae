/*
 * Code-behind for a device diagnosis states view that is built on DataPageViewBase instead of
 * PageViewBase and only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.DeviceStatus
{
    /// <summary>
    /// Interaction logic for DiagnosisCtxDeviceDiagnosisStatesView.xaml
    /// </summary>
    public partial class DiagnosisCtxDeviceDiagnosisStatesView : DataPageViewBase
    {
        public DiagnosisCtxDeviceDiagnosisStatesView()
        {
            InitializeComponent();
        }
    }
}
