/*
 * Creates an engineering component for an AP device through the component manager and names it
 * after the device's order code. It then records the component and the device together in the
 * device mapping under the component's Id.
 */
using System;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Data.Factories
{
    public class EngineeringComponentFactory
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(EngineeringComponentFactory));
        private readonly DeviceMapping _deviceMapping;
        private readonly IComponentManager _componentManager;

        public EngineeringComponentFactory(DeviceMapping deviceMapping, IComponentManager componentManager)
        {
            this._deviceMapping = deviceMapping;
            this._componentManager = componentManager;
        }

        public IEngineeringComponent CreateAndAddEngineeringComponent(IApDevice device, int index)
        {
            var engineeringComponent = this._componentManager.AddEngineeringComponent(device.OrderCode, index);
            // A null component is only logged at debug level and handed to the throwing callback.
            // When that callback is not run, the method returns null without touching the mapping,
            // so callers must check the result for null.
            if (engineeringComponent == null)
            {
                var errMsg = "Failed to create component for order code: " + device.OrderCode;
                Logger?.Debug(errMsg);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { throw new Exception(errMsg); });
                return null;
            }

            engineeringComponent.Name = device.OrderCode;

            this._deviceMapping.AddOrUpdate(engineeringComponent.Id, engineeringComponent, device);

            return engineeringComponent;
        }
    }
}
