/*
 * Imports a positioning drives file that the user picks in an open-file dialog. The file is
 * wrapped in a LinkedFileBuffer and run through an ImportWorkflow with an XpdImporter. The
 * components the workflow reports as imported are then selected in the topology designer. A
 * successful import closes the backstage and shows the designer, while cancelling the dialog or
 * the workflow ends the method without navigating.
 */
using System;
using System.IO;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.MyProjects.Facade.CoDeSys;
using Zallevia.ToolSuite.Core.Events;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.Tool.Contract.ToolToToolContractAgreements.Events;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Managers.Configuration;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Common.ExtensionMethods;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Importer;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import
{
    /// <summary>
    /// Handles interactions between the positioning drives import and the backend
    /// </summary>
    internal class PositioningDrivesImportViewModel : ImportViewModelBase
    {
        public PositioningDrivesImportViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
            : base(systemInstances, backstageViewModel)
        {
            AutomationId = AutomationIds.BackstageAutomationIds.ImportPositioningDrivesId;
            BackstageViewModel = backstageViewModel;
            // Unlike Info, the caption is a fixed literal rather than a resource string.
            Caption = "PositioningDrives";
            Info = Properties.Resources.Suite_PosDrivesInfo;
            ImagePath = "../../../Resources/Images/positioning_drives-110x110.png";
        }

        /// <summary>
        /// Browse, import and select the components of the chosen positioning drives file
        /// </summary>
        protected override async Task BrowseImportPathAndImportAsync()
        {
            var fDialog = new FileDialogViewModel
            {
                Title = Properties.Resources.Suite_PDImportDialogCaption,
                Filter = Properties.Resources.Suite_PDImportDialogFileFilter,
                DefaultExt = "xpd",
                AddExtension = true
            };

            // Show File Dialog and close if it's canceled.
            var result = this.SystemInstances.DialogService.ShowOpenFileDialogAsync(fDialog).ResultEx();
            // Any other dialog result goes on to import whatever fDialog.FileName holds.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            var linkedFileBuffer = new LinkedFileBuffer(new FileInfo(fDialog.FileName), true) { Name = fDialog.FileName };

            // The importer gets the file name without folder or extension, so "C:\Data\Line1.xpd"
            // gives "Line1".
            var wf = new ImportWorkflow(new Zallevia.ToolSuite.Importer.XpdImporter(Path.GetFileNameWithoutExtension(fDialog.FileName)), this.SystemInstances.DataModelRunner, this.SystemInstances.ProductInstallationHelper, linkedFileBuffer);
            bool success;
            try
            {
                // An OperationCanceledException from here is caught below and ends the method
                // silently, without selection or navigation.
                success = await wf.ExecuteAsync();
                // Selection runs whether or not success is true, picking designer items whose
                // Component is in wf.ImportedComponents. Exceptions other than cancellation
                // propagate to the caller.
                var vms = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items.OfType<TopologyComponentViewModel>().Where(vm => wf.ImportedComponents.Contains(vm.Component));
                SelectionManager.Instance.SelectItems(this, vms);
            }
            catch (OperationCanceledException)
            {
                //When the OperationCanceledException is thrown, there is nothing else to do, so we just return.
                return;
            }

            // Only a successful workflow hides the backstage and switches to the topology
            // designer.
            if (success)
            {
                BackstageViewModel.IsBackstageVisible = false;
                SystemInstances.MainNavigator.NavigateToTopologyDesigner();
            }
        }
    }
}
