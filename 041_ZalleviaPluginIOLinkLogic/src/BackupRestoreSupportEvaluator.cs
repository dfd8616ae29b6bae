/*
 * Decides whether backup/restore is supported for a device, reading the component and capabilities
 * through factories on every query so the answer follows their current state.
 */
using System;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;

namespace Zallevia.Plugin.IOLink.Logic
{
    internal class BackupRestoreSupportEvaluator
    {
        private const string DataStorageParameterName = "DataStorage";

        private readonly Func<IComponent> _getComponent;
        private readonly Func<IoDeviceCapabilities> _getCapabilities;

        public BackupRestoreSupportEvaluator(Func<IComponent> getComponent, Func<IoDeviceCapabilities> getCapabilities)
        {
            _getComponent = getComponent ?? throw new ArgumentNullException(nameof(getComponent));
            _getCapabilities = getCapabilities ?? throw new ArgumentNullException(nameof(getCapabilities));
        }

        public bool IsSupported
        {
            get
            {
                var parameterSet = _getComponent()?.MainEngineeringComponent?.Product?.ParameterSet;
                // A DataStorage parameter on the product takes precedence; bool.Parse throws
                // unless its value reads true or false, ignoring case.
                if (parameterSet != null && parameterSet.ContainsParameter(DataStorageParameterName))
                    return bool.Parse(parameterSet.GetValue<string>(DataStorageParameterName));

                // Without that parameter, falls back to the capability flag, and to false when
                // there are no capabilities.
                return _getCapabilities()?.SupportsBackupRestore ?? false;
            }
        }
    }
}
