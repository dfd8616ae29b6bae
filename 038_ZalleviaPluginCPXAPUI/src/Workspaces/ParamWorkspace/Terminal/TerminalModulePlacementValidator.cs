/*
 * Checks whether a module could be added to the terminal. It builds the module list from the
 * current devices and tries appending the module and then inserting it at the first two positions.
 * Each candidate list goes to the terminal configuration validator, and the first result that is
 * not rejected for incompatible device placement is returned.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal
{
    public class TerminalModulePlacementValidator
    {
        private readonly IDeviceManager _deviceManager;
        private readonly ITerminalConfigurationValidator _terminalConfigurationValidator;

        public TerminalModulePlacementValidator(IDeviceManager deviceManager, ITerminalConfigurationValidator terminalConfigurationValidator)
        {
            _deviceManager = deviceManager;
            _terminalConfigurationValidator = terminalConfigurationValidator;
        }

        /// <summary>
        /// Positions are tried in order: append (null), then index 0, then index 1.
        /// </summary>
        public TerminalModulePlacement CheckIfModuleIsCompatible(IModule newModule)
        {
            return ValidateModulePlacement(CreateModulesInTerminal(), newModule, [null, 0, 1]);
        }
        /// <summary>
        /// Only a rejection caused by incompatible device placement moves on to the next position.
        /// Any other outcome, allowed or not, is returned at once. If every position is rejected
        /// that way, the last result is returned.
        /// </summary>
        private TerminalModulePlacement ValidateModulePlacement(IReadOnlyList<IModule> modulesInTerminal, IModule newModule, IEnumerable<int?> placementsToTry)
        {
            TerminalModulePlacement terminalModulePlacement = null;
            foreach (var index in placementsToTry)
            {
                var placement = AddModule(modulesInTerminal, newModule, index);
                terminalModulePlacement = ValidatePlacement(placement, index);

                if (!terminalModulePlacement.IsOperationAllowed && terminalModulePlacement.DevicePlacementIncompatible) continue;
                return terminalModulePlacement;
            }
            return terminalModulePlacement;
        }
        private TerminalModulePlacement ValidatePlacement(IReadOnlyList<IModule> modulesToValidate, int? index)
        {
            var validationResult = this._terminalConfigurationValidator.ValidateTerminalConfigurationChange(modulesToValidate);
            // The index is kept only for an allowed change, so callers can read where the module
            // fits.
            return new TerminalModulePlacement(validationResult, validationResult.IsOperationAllowed ? index : null);
        }
        /// <summary>
        /// Works on a new list from ToList, so each try starts from the unchanged terminal modules.
        /// </summary>
        private static IReadOnlyList<IModule> AddModule(IEnumerable<IModule> modulesInTerminal, IModule newModule, int? index)
        {
            var placement = modulesInTerminal.ToList();
            if (index == null) placement.Add(newModule);
            else placement.Insert((int)index, newModule);
            return placement;
        }
        private IReadOnlyList<IModule> CreateModulesInTerminal()
        {
            return this._deviceManager.Devices.Select(device => device.ToModule()).ToList();
        }
    }
}
