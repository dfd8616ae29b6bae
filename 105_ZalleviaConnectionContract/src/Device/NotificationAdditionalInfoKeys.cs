namespace Zallevia.Connection.Contract.Device
{
    /// <summary> Contains keys for <see cref="DeviceNotification.AdditionalInformation"/>.</summary>
    public struct NotificationAdditionalInfoKeys
    {
        /// <summary> Used in notifications with NotificationType == Info.
        /// The device name will be inserted to message from resources.
        /// (e.g. E19401 = "A module configuration is active e.g. for '{0}'"). </summary>
        public const string DeviceNameKey = "DeviceName";
        /// <summary> Used in notifications with NotificationType == Info. 
        /// The device type name will be inserted to message from resources.
        /// (e.g. E19402 = "A module configuration is active e.g. for '{0}'"). </summary>
        public const string DeviceTypeKey = "DeviceType";
        /// <summary> Used in notifications with NotificationType == Info.
        /// The module number will be inserted to message from resources. 
        /// (e.g. E19210 = "CP slave module '{0}' has a modified bus configuration").</summary>
        public const string ModuleNumberKey = "ModuleNumber";
        /// <summary> Should be used to preselect devices in the data source view. The value must be a valid path with all parent devices
        /// seperated by slashes. (e.g. E19210 = "CP slave module '{0}' has a modified bus configuration") </summary>
        public const string NavigationPathKey = "NavigationPath";
    }
}
