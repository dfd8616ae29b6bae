using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Base of the device types found by the "where are you" search: decides from a search answer whether it is
    /// this device (IsDevice) and reads name, kernel and application version from the answer's texts.
    /// </summary>
    public class DeviceBase : DeviceType
    {
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible,
            IScanHandler scanHandler, List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
        {
        }

        public override object CreateDevice(string address)
        {
            return new WAYInformationVar(address, string.Empty, this);
        }

        /// <summary>
        /// True when the search answer comes from a device of this type: its driver text starts with the type's name
        /// (DeviceCPX_Profinet adds its own checks on top of this one).
        /// </summary>
        public virtual bool IsDevice(WAYInfoV7 wayInfo)
        {
            return wayInfo != null && wayInfo.Driver != null &&
                   wayInfo.Driver.Trim().ToUpperInvariant().StartsWith(HardwareTypeName.ToUpperInvariant(), StringComparison.Ordinal);
        }

        /// <summary>
        /// The device name shown: the project name the device reports, else the type name.
        /// </summary>
        public virtual string GetProjectName(WAYInfoV7 wayInfo)
        {
            string project = wayInfo.Project == null ? string.Empty : wayInfo.Project.Trim('\0', ' ', '\r', '\n');
            return project.Length > 0 ? project : HardwareTypeName;
        }

        public virtual string GetKernel(WAYInfoV7 wayInfo)
        {
            return wayInfo.Kernel == null ? string.Empty : wayInfo.Kernel.Replace('\r', ' ').Replace('\n', ' ').Trim();
        }

        /// <summary>
        /// The application version: the last word of the driver text (e.g. "CPX-CEC driver V1.2.3" gives "V1.2.3").
        /// </summary>
        public virtual string GetAppVersion(WAYInfoV7 wayInfo)
        {
            string driver = wayInfo.Driver == null ? string.Empty : wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ').Trim();
            string[] words = driver.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return words.Length == 0 ? string.Empty : words[words.Length - 1];
        }

        public string GetDeviceTypeName()
        {
            return HardwareTypeName;
        }

        /// <summary>
        /// The product the search answer names; none by default.
        /// </summary>
        protected virtual ProductInfo GetProductInfo(WAYInfoV7 wayInfo)
        {
            return null;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            WAYInformationVar wayDevice = device as WAYInformationVar;
            ProductInfo productInfo = wayDevice != null && wayDevice.WayInfo != null ? GetProductInfo(wayDevice.WayInfo) : null;
            return productInfo != null ? productInfo.PartNumber : base.GetPartNumber(device);
        }
    }
}
