namespace Zallevia.Scan
{
    public partial class ScanInformationVar
    {
        /// <summary>
        /// The text the device properties show for this device alone (GetDisplayString adds the attached devices).
        /// The device type's own text is used when it gives one; else name, type, address and MAC.
        /// </summary>
        protected virtual string GetInternalDisplayString(bool console)
        {
            string generic = DeviceTypeAttached != null ? DeviceTypeAttached.GetGenericDisplayString(this, console) : null;
            if (!string.IsNullOrEmpty(generic))
                return generic;
            return "Devicename:\t" + DeviceName + "\r\n" +
                   "Devicetype:\t" + DeviceType + "\r\n" +
                   "IP Address:\t" + Address + "\r\n" +
                   "IP Netmask:\t" + Subnetmask + "\r\n" +
                   "MAC:\t\t" + MAC;
        }
    }
}
