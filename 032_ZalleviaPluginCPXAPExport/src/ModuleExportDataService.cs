/*
 * Exposes one device's module identity for export by reading each value from the device when it is
 * asked for. The reference is dropped on Dispose.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class ModuleExportDataService : IModuleDataService
    {
        private IApDevice _device;

        public ModuleExportDataService(IApDevice device)
        {
            _device = device;
        }

        public uint ModuleCode => _device.ModuleCode;
        public uint StartupParameterSize => (uint)_device.StartupParameterSize;
        public string OrderCode => _device.OrderCode;
        /// <summary>
        /// This value is a constant and does not depend on the device.
        /// </summary>
        public uint FieldbusSerialNumber => 403_118;       

        public string ProductKey => _device.ProductKey;

        public uint PartNumber => _device.CurrentDeviceVariant.GetPartNumber();

        /// <summary>
        /// The other export services fall back to 0 when the AP address is missing, but this one
        /// throws InvalidOperationException.
        /// </summary>
        public ushort DeviceIdentification => _device.ApAddress ?? throw new System.InvalidOperationException("AP Address cant be null!");

        /// <summary>
        /// After this, every property dereferences a null device and throws.
        /// </summary>
        public void Dispose()
        {
            _device = null;
        }
    }
}
