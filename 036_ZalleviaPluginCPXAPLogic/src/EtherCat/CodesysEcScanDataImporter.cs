/*
 * Imports scan data into the topology in two steps: an ImportAnalyzer built from the component
 * manager, the device description proxy, the product data provider and the logger yields a list of
 * import components, and a TopologyBuilder then turns that list into topology entries. The first
 * component in the list is added as the EtherCAT slave and every later one as an AP slave. Each
 * lazy request's Value is read only inside these steps, so all injected properties must be set
 * before ImportAsync is called.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.ToolSuite.SDK.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    public class CodesysEcScanDataImporter : INeedComponentManager, INeedDeviceComponentConfigurationManager, INeedEngineeringProductDataProvider, INeedMessenger, INeedApDeviceDescriptionProxy
    {
        /// <summary>
        /// Null whenever Messenger is unset, and that null logger is then handed to both the
        /// analyzer and the builder.
        /// </summary>
        public IExternalLogger Logger => Messenger?.Logger;

        #region Interface: INeedApDeviceDescriptionProxy

        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }

        #endregion

        #region Interface: INeedComponentManager

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        #endregion

        #region Interface: INeedDeviceComponentConfigurationManager

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        #endregion

        #region Interface: INeedEngineeringProductDataProvider

        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

        #endregion

        #region Interface: INeedMessenger

        public IMessenger Messenger { get; set; }

        #endregion

        /// <summary>
        /// Returns without touching the topology when the analysis finds no components.
        /// </summary>
        public async Task ImportAsync(CancellationToken ct = default)
        {
            // Everything after this await, both the analysis and the topology creation, runs after
            // the switch made by TaskContext.ToThreadPool.
            await TaskContext.ToThreadPool();

            IReadOnlyList<ImportComponent> importComponents = AnalyzeImportItems();

            // The empty check is what keeps importComponents[0] in CreateTopologyComponentsAsync
            // from being read on an empty list.
            if (!importComponents.Any())
            {
                return;
            }

            await CreateTopologyComponentsAsync(importComponents, ct);
        }

        private IReadOnlyList<ImportComponent> AnalyzeImportItems()
        {
            ImportAnalyzer analyzer = new ImportAnalyzer(ComponentManager.Value, ApDeviceDescriptionProxy.Value, EngineeringProductDataProvider.Value, Logger);
            IReadOnlyList<ImportComponent> importComponents = analyzer.GetImportComponents(default(CancellationToken));

            return importComponents;
        }

        private async Task CreateTopologyComponentsAsync(IReadOnlyList<ImportComponent> importComponents, CancellationToken ct = default)
        {
            TopologyBuilder topologyBuilder = TopologyBuilder.Create(ComponentManager.Value, DeviceComponentConfigurationManager.Value, Logger);
            // Order matters: for three components, index 0 becomes the EtherCAT slave before
            // indexes 1 and 2 are added as AP slaves.
            topologyBuilder.AddEcSlave(importComponents[0], ct);
            await topologyBuilder.AddApSlaves(importComponents.Skip(1), ct);
        }
    }
}
