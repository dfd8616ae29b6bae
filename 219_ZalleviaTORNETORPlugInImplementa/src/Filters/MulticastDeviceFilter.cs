using Zallevia.Common.Parameter;
using Zallevia.Common.Data;
using Zallevia.Common.Data.Domain.Device;
using Zallevia.Common.Data.Impl;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    /// <summary>
    /// Scan filter that accepts only devices whose hardware id is 4.
    /// </summary>
    internal class MulticastDeviceFilter : IScanControlDeviceFilter
    {
        #region Private Methods

        /// <summary>
        /// Filters out the devices that should be scanned using the selected IP interface.
        /// </summary>
        /// <param name="hardwareId">The hardware id of the current device to be filtered.</param>
        /// <returns>True, if am scan should be performed on this device, false otherwise</returns>
        private static bool FilterDevice(uint hardwareId)
        {
            bool isHardwareMatch = hardwareId == 4;
            return isHardwareMatch;
        }
        #endregion Private Methods

        #region IScanControlDeviceFilter Members

        public bool ScanForDevice(IScanControlDevice device)
        {
            // Devices with no id, and null devices, are scanned anyway. Filtering applies only
            // once an id is known.
            if (device == null || device.HardwareId == string.Empty)
                return true;

            // The id string must be a decimal number. A non-numeric id throws FormatException, and
            // an id larger than uint throws OverflowException.
            return FilterDevice(Convert.ToUInt32(device.HardwareId));
        }

        /// <summary>
        /// Filters results by the same hardware id rule that ScanForDevice uses.
        /// </summary>
        public bool ShowScannedDevice(ScanInformationVar scanInfo)
        {
            return FilterDevice(scanInfo.HardwareTypeId);
        }
        #endregion IScanControlDeviceFilter Members
    }
}
