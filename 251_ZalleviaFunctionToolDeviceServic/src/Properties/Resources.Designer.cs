using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Zallevia.FunctionTool.DeviceServices.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class Resources
    {
        private static ResourceManager _resourceManager;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Zallevia.FunctionTool.DeviceServices.Properties.Resources", typeof(Resources).Assembly));

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture { get; set; }

        private static string Get(string key) => ResourceManager.GetString(key, Culture);

        public static string DeviceServices_Address => Get("DeviceServices_Address");
        public static string DeviceServices_AllDevicesUpToDate => Get("DeviceServices_AllDevicesUpToDate");
        public static string DeviceServices_AppLoginCaption => Get("DeviceServices_AppLoginCaption");
        public static string DeviceServices_AppLoginMessage => Get("DeviceServices_AppLoginMessage");
        public static string DeviceServices_APTopologyImportNotSupportedByDevice => Get("DeviceServices_APTopologyImportNotSupportedByDevice");
        public static string DeviceServices_Cancel => Get("DeviceServices_Cancel");
        public static string DeviceServices_CannotDetermineBusnodeAddress => Get("DeviceServices_CannotDetermineBusnodeAddress");
        public static string DeviceServices_CommunicationSettingsNameIssueText => Get("DeviceServices_CommunicationSettingsNameIssueText");
        public static string DeviceServices_CommunicationSettingsTypeIssueText => Get("DeviceServices_CommunicationSettingsTypeIssueText");
        public static string DeviceServices_DeviceLogin => Get("DeviceServices_DeviceLogin");
        public static string DeviceServices_DeviceLoginMessage => Get("DeviceServices_DeviceLoginMessage");
        public static string DeviceServices_DeviceName => Get("DeviceServices_DeviceName");
        public static string DeviceServices_DeviceType => Get("DeviceServices_DeviceType");
        public static string DeviceServices_Error => Get("DeviceServices_Error");
        public static string DeviceServices_FirmwareDowngradeNotSupported => Get("DeviceServices_FirmwareDowngradeNotSupported");
        public static string DeviceServices_FirmwareFileCorrupt => Get("DeviceServices_FirmwareFileCorrupt");
        public static string DeviceServices_FirmwareLoginCaption => Get("DeviceServices_FirmwareLoginCaption");
        public static string DeviceServices_FirmwareLoginMessage => Get("DeviceServices_FirmwareLoginMessage");
        public static string DeviceServices_FirmwareTopologyUpdateConfirmation => Get("DeviceServices_FirmwareTopologyUpdateConfirmation");
        public static string DeviceServices_FirmwareTransferFailed => Get("DeviceServices_FirmwareTransferFailed");
        public static string DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain => Get("DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain");
        public static string DeviceServices_FwPwdNotSupported => Get("DeviceServices_FwPwdNotSupported");
        public static string DeviceServices_InvalidFirmware => Get("DeviceServices_InvalidFirmware");
        public static string DeviceServices_InvalidGateway => Get("DeviceServices_InvalidGateway");
        public static string DeviceServices_IODDParseFailed => Get("DeviceServices_IODDParseFailed");
        public static string DeviceServices_IOLExtensionNotFound => Get("DeviceServices_IOLExtensionNotFound");
        public static string DeviceServices_MultipleFirmwareImages => Get("DeviceServices_MultipleFirmwareImages");
        public static string DeviceServices_NewFirmware => Get("DeviceServices_NewFirmware");
        public static string DeviceServices_NoFirmwareImage => Get("DeviceServices_NoFirmwareImage");
        public static string DeviceServices_NoNewFirmwareAvailable => Get("DeviceServices_NoNewFirmwareAvailable");
        public static string DeviceServices_NothingConnected => Get("DeviceServices_NothingConnected");
        public static string DeviceServices_PortDeactivated => Get("DeviceServices_PortDeactivated");
        public static string DeviceServices_PortDI => Get("DeviceServices_PortDI");
        public static string DeviceServices_PortDO => Get("DeviceServices_PortDO");
        public static string DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation => Get("DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation");
        public static string DeviceServices_Rsc_NotConnected => Get("DeviceServices_Rsc_NotConnected");
        public static string DeviceServices_Rsc_SessionLimitReached => Get("DeviceServices_Rsc_SessionLimitReached");
        public static string DeviceServices_SmiNotConnected => Get("DeviceServices_SmiNotConnected");
        public static string DeviceServices_UnableToConnect => Get("DeviceServices_UnableToConnect");
        public static string DeviceServices_UnableToDetermineTheNewFirmwareVersion => Get("DeviceServices_UnableToDetermineTheNewFirmwareVersion");
        public static string DeviceServices_Unknown => Get("DeviceServices_Unknown");
        public static string DeviceServices_UnkownIODD => Get("DeviceServices_UnkownIODD");
        public static string DeviceServices_UpdateLogNotReadable => Get("DeviceServices_UpdateLogNotReadable");
        public static string DeviceServices_WrongPassword => Get("DeviceServices_WrongPassword");
        public static string StandardCommissioningScan => Get("StandardCommissioningScan");
    }
}
