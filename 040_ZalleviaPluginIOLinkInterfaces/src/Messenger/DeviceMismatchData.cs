/*
 * Holds a side-by-side comparison of a device as recorded in the project and as found online: ID,
 * name, vendor name, family ID and image bytes each come as a project and an online value, all
 * fixed at construction.
 */
namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class DeviceMismatchData
    {
        /// <summary>
        /// canApplyData defaults to false when omitted; the image arrays are stored by reference,
        /// so changing an array after construction changes what this object exposes.
        /// </summary>
        public DeviceMismatchData(string projectDeviceId, string onlineDeviceId, string projectDeviceName, string onlineDeviceName, string projectDeviceVendorName, string onlineDeviceVendorName, uint projectDeviceFamilyId, uint onlineDeviceFamilyId, byte[] projectImageBytes, byte[] onlineImageBytes, bool canApplyData = false)
        {
            ProjectDeviceId = projectDeviceId;
            OnlineDeviceId = onlineDeviceId;
            ProjectDeviceName = projectDeviceName;
            OnlineDeviceName = onlineDeviceName;
            ProjectDeviceVendorName = projectDeviceVendorName;
            OnlineDeviceVendorName = onlineDeviceVendorName;
            ProjectDeviceFamilyId = projectDeviceFamilyId;
            OnlineDeviceFamilyId = onlineDeviceFamilyId;
            ProjectImageBytes = projectImageBytes;
            OnlineImageBytes = onlineImageBytes;
            CanApplyData = canApplyData;
        }

        public string ProjectDeviceId { get; }
        public string OnlineDeviceId { get; }
        public string ProjectDeviceName { get; }
        public string OnlineDeviceName { get; }
        public string ProjectDeviceVendorName { get; }
        public string OnlineDeviceVendorName { get; }
        public uint ProjectDeviceFamilyId { get; }
        public uint OnlineDeviceFamilyId { get; }
        public byte[] ProjectImageBytes { get; }
        public byte[] OnlineImageBytes { get; }
        public bool CanApplyData { get; }
    }
}
