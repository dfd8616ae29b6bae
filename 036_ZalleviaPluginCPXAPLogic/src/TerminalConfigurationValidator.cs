/*
 * Checks whether a proposed list of modules forms an acceptable terminal. The entry method first
 * settles the cases with no device list, no devices, or a single module without a slot-in. It then
 * checks each module's connectors against its neighbours and finally rejects a second AP master
 * component. The neighbour walk steps over one slot-in module on either side, and slot-in modules
 * must offer an incoming backplane connector. The first failing check decides the result, which
 * carries an allowed flag plus a change information value.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    public class TerminalConfigurationValidator : ITerminalConfigurationValidator
    {
        private readonly IDeviceManager _deviceManager;
        private readonly IEngineeringProductDataProvider _engineeringProductDataProvider;

        public TerminalConfigurationValidator(IDeviceManager deviceManager, IEngineeringProductDataProvider engineeringProductDataProvider)
        {
            _deviceManager = deviceManager;
            _engineeringProductDataProvider = engineeringProductDataProvider;
        }

        public TerminalConfigurationChangeValidationResult ValidateTerminalConfigurationChange(IReadOnlyList<IModule> modules)
        {
            // A missing device list rejects the change with no further information, while an empty
            // list allows it without looking at the modules.
            var devices = _deviceManager.Devices;
            if (devices == null)
            {
                return TerminalConfigurationChangeValidationResult.OperationIsNotAllowed(TerminalConfigurationChangeInformation.None);
            }

            if (devices.Count == 0)
            {
                return TerminalConfigurationChangeValidationResult.OperationIsAllowed(TerminalConfigurationChangeInformation.NoDeviceInTerminal);
            }

            // A lone module with no SlotIn is accepted without any connector or master checks.
            if (modules.Count == 1 && modules[0].SlotIn == null)
            {
                return TerminalConfigurationChangeValidationResult.OperationIsAllowed(TerminalConfigurationChangeInformation.NoDeviceInTerminal);
            }

            // Pair checks run before the master count, so a layout that is both incompatible and
            // has two masters reports DevicePlacementIncompatible.
            var checkModulesValidationResult = CheckModulePairs(modules);
            if (!checkModulesValidationResult.IsOperationAllowed)
            {
                return checkModulesValidationResult;
            }

            return ExecuteMultipleMasterDevicesInTerminalValidation(modules);
        }

        private TerminalConfigurationChangeValidationResult CheckModulePairs(IReadOnlyList<IModule> modules)
        {
            // The loop stops at the first module that fails. A slot-in module is itself still
            // compared with its neighbours before its own connector check.
            foreach (var (previousModule, moduleToCheck, nextModule) in IterateOverModules(modules))
            {
                var moduleConnectorData = _engineeringProductDataProvider.GetConnectorData(moduleToCheck.OrderCode);
                if (!CheckLeftModule(previousModule, moduleConnectorData) ||
                    !CheckRightModule(moduleConnectorData, nextModule))
                {
                    return TerminalConfigurationChangeValidationResult.OperationIsNotAllowed(TerminalConfigurationChangeInformation.DevicePlacementIncompatible);
                }

                // A slot-in module without an incoming backplane connector is rejected with None
                // rather than DevicePlacementIncompatible.
                if (moduleToCheck.IsSlotIn &&
                    !CheckSlotInModule(moduleToCheck))
                {
                    return TerminalConfigurationChangeValidationResult.OperationIsNotAllowed(TerminalConfigurationChangeInformation.None);
                }
            }

            return TerminalConfigurationChangeValidationResult.OperationIsAllowed(TerminalConfigurationChangeInformation.None);
        }

        private static IEnumerable<(IModule previousModule, IModule currentModule, IModule nextModule)> IterateOverModules(IReadOnlyList<IModule> modules)
        {
            // Null or empty input yields no tuples, so CheckModulePairs then allows the change.
            if (modules == null || modules.Count < 1)
            {
                yield break;
            }

            for (var index = 0; index < modules.Count; index++)
            {
                var currentModule = modules[index];
                yield return (GetLeftModule(modules, index), // PreviousModule
                    currentModule, // ModuleToCheck
                    GetRightModule(modules, index)); // NextModule
            }
        }

        /// <summary>
        /// Returns the nearest left neighbour, stepping over at most one slot-in module. For [A, S,
        /// B] with S a slot-in, index 2 gives A, index 1 gives A directly, and index 0 gives null.
        /// A slot-in at position 0 is returned as is, and the left check then passes.
        /// </summary>
        private static IModule GetLeftModule(IReadOnlyList<IModule> modules, int index)
        {
            if (index < 1)
            {
                return null;
            }

            var lastModule = modules[index - 1];
            if (lastModule.IsSlotIn && index - 2 >= 0)
            {
                lastModule = modules[index - 2];
            }

            return lastModule;
        }

        private bool CheckLeftModule(IModule leftModule, IReadOnlyList<ConnectorData> moduleConnectorData)
        {
            // Null or slot-in neighbours pass without a lookup.
            if (leftModule == null || leftModule.IsSlotIn)
            {
                return true;
            }

            var previousConnectorData = _engineeringProductDataProvider.GetConnectorData(leftModule.OrderCode);
            // Connectors are passed in left-to-right order: the left neighbour's first, then the
            // current module's.
            var result = DeviceCompatibilityHelper.AreDevicesCompatible(previousConnectorData, moduleConnectorData);
            return result;
        }

        /// <summary>
        /// Mirror of GetLeftModule. For [A, S, B], index 0 gives B, while a trailing slot-in is
        /// returned as is and passes the right check.
        /// </summary>
        private static IModule GetRightModule(IReadOnlyList<IModule> modules, int index)
        {
            var nextIndex = index + 1;
            if (nextIndex >= modules.Count)
            {
                return null;
            }

            var nextModule = modules[nextIndex];
            if (nextModule.IsSlotIn && nextIndex + 1 < modules.Count)
            {
                nextModule = modules[nextIndex + 1];
            }

            return nextModule;
        }

        private bool CheckRightModule(IReadOnlyList<ConnectorData> moduleConnectorData, IModule rightModule)
        {
            if (rightModule == null || rightModule.IsSlotIn)
            {
                return true;
            }

            var nextConnectorData = _engineeringProductDataProvider.GetConnectorData(rightModule.OrderCode);
            // Again left-to-right: the current module's connectors first, then the right
            // neighbour's.
            var result = DeviceCompatibilityHelper.AreDevicesCompatible(moduleConnectorData, nextConnectorData);
            return result;
        }

        private bool CheckSlotInModule(IModule module)
        {
            // Keeps only connectors whose role is In and which are backplane connectors, so a
            // module with no such connector fails.
            var connectors = _engineeringProductDataProvider.GetConnectorData(module.OrderCode).Where(x => x.Role == ConnectorRole.In && x.IsBackplaneConnector()).ToList();
            return connectors.Any();
        }

        private TerminalConfigurationChangeValidationResult ExecuteMultipleMasterDevicesInTerminalValidation(IEnumerable<IModule> modules)
        {
            // Becomes true after the first AP master component is seen, and any later master ends
            // the walk. For modules master, X, master, the third module returns
            // MultipleMasterDevicesInTerminal, while a single master anywhere in the list is
            // allowed.
            var existingEsi = false;
            foreach (var currentModule in modules)
            {
                var productData = _engineeringProductDataProvider.GetEngineeringProductData(currentModule.OrderCode);
                if (existingEsi && productData.IsApMasterComponent())
                {
                    return TerminalConfigurationChangeValidationResult.OperationIsNotAllowed(TerminalConfigurationChangeInformation.MultipleMasterDevicesInTerminal);
                }

                if (currentModule.IsSlotIn)
                {
                    productData = _engineeringProductDataProvider.GetEngineeringProductData(currentModule.OrderCode);
                    if (existingEsi && productData.IsApMasterComponent())
                    {
                        return TerminalConfigurationChangeValidationResult.OperationIsNotAllowed(TerminalConfigurationChangeInformation.MultipleMasterDevicesInTerminal);
                    }
                }

                if (productData.IsApMasterComponent())
                {
                    existingEsi = true;
                }
            }

            return TerminalConfigurationChangeValidationResult.OperationIsAllowed(TerminalConfigurationChangeInformation.None);
        }
    }
}
