/*
 * Numbers the engineering components on the AP network 1, 2, 3 and so on, in the order the
 * component manager returns them, and can clear those numbers again. Assigning rewrites addresses
 * only from the first position whose stored address differs, then sends the list of rewritten
 * components as an ApAddressesUpdated message. The component manager is injected through a
 * property and must be set before either method runs. When Messenger is null, no message is sent.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;

namespace Zallevia.Plugin.CPX_AP.Logic.ApAddressDistribution
{
    public class ApAddressDistributor : INeedComponentManager, INeedDeviceComponentConfigurationManager, INeedMessenger
    {
        public void AssignApAddresses()
        {
            // The address follows list position, because it is incremented for every component,
            // whether or not that component was rewritten.
            ushort apAddress = 1;

            var activeComponent = ComponentManager.Value.ComponentDataService.Component;
            var rootComponentId = activeComponent.MainEngineeringComponent?.Id ?? System.Guid.Empty;
            
            // root component my not have a main ec. for example if there is only an ap master but no ec in the project
            if (rootComponentId == System.Guid.Empty)
            {
                // Falls back to Guid.Empty when the component has no engineering components at
                // all.
                rootComponentId = activeComponent.EngineeringComponents.Items
                    .FirstOrDefault()?.Id ?? System.Guid.Empty;
            }


            var engineeringComponents = ComponentManager.Value.GetNetworkEngineeringComponents(
                activeComponent.Id, rootComponentId,
                ConnectionTypes.ApConnectionTypeId, true).ToList();

            var changedComponents = new List<IEngineeringComponent>();
            var apddChanged = false;

            foreach (var component in engineeringComponents)
            {
                // Once one mismatch is found, every later component is rewritten without checking.
                // For example, stored addresses 1, 2, 5, 4 keep the first two, set the third to 3
                // and the fourth to 4, and report those two as changed.
                if (!apddChanged)
                {
                    component.TryGetApAddress(out var existing);
                    // A component with no stored address counts as a mismatch.
                    apddChanged = !existing.HasValue || apAddress != existing.Value;
                }

                if (apddChanged)
                {
                    component.SetApAddress(apAddress);
                    changedComponents.Add(component);
                }

                apAddress++;
            }

            Messenger?.Send(MessageTypes.ApAddressesUpdated, this,
                new DataMessageArgs<IReadOnlyList<IEngineeringComponent>>(changedComponents, LoggingLevel.Info, "AP addresses updated."));
        }

        public void UnassignApAddresses()
        {
            var activeComponent = ComponentManager.Value.ComponentDataService.Component;
            // Uses the main engineering component id directly, or Guid.Empty when there is none.
            var rootComponentId = activeComponent.MainEngineeringComponent?.Id ?? System.Guid.Empty;
            var engineeringComponents =
                ComponentManager.Value.GetNetworkEngineeringComponents(activeComponent.Id, rootComponentId,
                    ConnectionTypes.ApConnectionTypeId, true).ToList();

            UnassignApAddresses(engineeringComponents);
        }

        /// <summary>
        /// Sets each address to null. An empty list does nothing, and no message is sent either
        /// way.
        /// </summary>
        public void UnassignApAddresses(IReadOnlyList<IEngineeringComponent> engineeringComponents)
        {
            foreach (var engineeringComponent in engineeringComponents)
            {
                engineeringComponent.SetApAddress(null);
            }
        }

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        public IMessenger Messenger { get; set; }

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
    }
}
