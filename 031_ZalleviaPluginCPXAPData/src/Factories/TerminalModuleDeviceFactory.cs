/*
 * Adds a terminal module by order code. It loads the latest device description for the current UI
 * culture, creates the device through the device factory, and then registers the device with the
 * device manager. The same index decides both the data model position inside CreateDevice and the
 * insert position here, while a null index appends at the end.
 */
using System.Globalization;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;

namespace Zallevia.Plugin.CPX_AP.Data.Factories
{
    public class TerminalModuleDeviceFactory : ITerminalModuleDeviceFactory
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(TerminalModuleDeviceFactory));
        private readonly IApDeviceDescriptionProxy _apDeviceDescriptionProxy;
        private readonly IDeviceFactory _deviceFactory;
        private readonly IDeviceManager _deviceManager;

        public TerminalModuleDeviceFactory(IApDeviceDescriptionProxy apDeviceDescriptionProxy, IDeviceFactory deviceFactory, IDeviceManager deviceManager)
        {
            this._apDeviceDescriptionProxy = apDeviceDescriptionProxy;
            this._deviceFactory = deviceFactory;
            this._deviceManager = deviceManager;
        }

        public void AddTerminalModule(string orderCode, int? index)
        {
            var description = this._apDeviceDescriptionProxy.GetLatestApDeviceDescriptionForCulture(orderCode, CultureInfo.CurrentUICulture, true);
            // Creating the device also adds its data model, so the module is in the data model
            // before the device manager sees it.
            var device = this._deviceFactory.CreateDevice(orderCode, description, index);
            Logger?.Info("Adding module: " + orderCode + " " + (index.HasValue ? $" at index: {index.Value}" : ""));
            if (index.HasValue)
            {
                this._deviceManager.InsertDevice(index.Value, device);
            }
            else
            {
                this._deviceManager.AddDevice(device);
            }
        }
    }
}
