/*
 * Adds dialogs to the topology import workflow and routes its data model update through a UI
 * workflow. A missing root component ends with an error dialog. A missing product asks whether to
 * continue, and No aborts the import with a TaskCanceledException. The connections collected by
 * the base go to an UpdateDatamodelUIWorkflow, whose result becomes the update result.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Fronts;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.ServicesAdapter;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Recording;
using Zallevia.ToolSuite.SDK.Services;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;

namespace Zallevia.ToolSuite.Workflows
{
    public class ImportTopologyUIWorkflow : ImportTopologyWorkflow
    {
        public ImportTopologyUIWorkflow(SystemInstances systemInstances, SuiteComponent rootComponent, ComponentGraphData importTopology)
            : base(systemInstances, rootComponent, importTopology)
        {
        }

        /// <summary>
        /// Hides the base property with a cast to the suite's SystemInstances so its DialogService
        /// is reachable; the cast throws if the base holds another type.
        /// </summary>
        protected SystemInstances SystemInstances => (SystemInstances)base.SystemInstances;

        protected override Task OnRootNotFoundAsync()
        {
            return SystemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_RootComponentNotFoundAbort,
                Resources.Suite_RootComponentNotFound,
                DialogIcon.Error, DialogButtons.Ok);
        }

        protected override async Task OnProductNotFoundAsync(string topologyPartNumber)
        {
            // The part number fills {0}, and then Regex.Unescape turns escapes such as \n in the
            // resource text into real characters.
            var userResult = await SystemInstances.DialogService.ShowMessageDialogAsync(
                Regex.Unescape(string.Format(Resources.Suite_ProductNotFoundContinue,
                topologyPartNumber)),
                Resources.Suite_ProductNotFound, DialogIcon.Warning, DialogButtons.YesNo);
            // Only No aborts; Yes returns normally.
            if (userResult == (int)DialogResult.No)
            {
                // User is not willing to go on.
                throw new TaskCanceledException("Topology import aborted!");
            }
        }

        protected override Task<bool> UpdateDataModel(List<(Connector, Connector)> connectionsToAdd)
        {
            // The connections to add are handed over through the property before ExecuteAsync
            // runs, and its task is returned unchanged.
            var wf = new UpdateDatamodelUIWorkflow(SystemInstances)
            { ConnectionsToAdd = connectionsToAdd };
            return wf.ExecuteAsync();
        }


    }
}
