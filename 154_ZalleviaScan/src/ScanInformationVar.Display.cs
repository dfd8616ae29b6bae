namespace Zallevia.Scan
{
    public partial class ScanInformationVar
    {
        /// <summary>
        /// The text the device properties show for this device alone (GetDisplayString adds the attached devices).
        /// Name, type, address and MAC, followed by the device type's own lines when it gives some (revisions, state).
        /// </summary>
        protected virtual string GetInternalDisplayString(bool console)
        {
            string generic = DeviceTypeAttached != null ? DeviceTypeAttached.GetGenericDisplayString(this, console) : null;
            return "Devicename:\t" + DeviceName + "\r\n" +
                   "Devicetype:\t" + DeviceType + "\r\n" +
                   "IP Address:\t" + Address + "\r\n" +
                   "IP Netmask:\t" + Subnetmask + "\r\n" +
                   "MAC:\t\t" + MAC + (string.IsNullOrEmpty(generic) ? string.Empty : "\r\n" + generic);
        }
    }
}
