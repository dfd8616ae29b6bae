/*
 * Numeric ids of device parameters, grouped by kind, plus two fixed id lists used to filter
 * parameters for display and for writing.
 */
using System.Collections.Immutable;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class ParameterIdConstants
    {
        /// <summary>
        /// Identity and version ids. Each of the four appears in ParametersToHide but not in
        /// ParametersToExcludeFromWriting.
        /// </summary>
        public const uint ParameterId_ProductKey = 791;
        public const uint ParameterId_FirmwareVersion = 960;
        public const uint ParameterId_HardwareVersion = 20093;
        public const uint ParameterId_VendorId = 20078;


        public const uint ParameterId_ModuleCode = 20000;
        public const uint ParameterId_ApAsicHardwareVersion = 20010;
        public const uint ParameterId_LibApVersion = 20011;
        public const uint ParameterId_FieldbusSerialNumber = 246;

        /// <summary>
        /// Network settings, both configured and active. Every one of the eight ids is in both
        /// lists below.
        /// </summary>
        public const uint ParameterId_DhcpEnable = 12000;
        public const uint ParameterId_IpAddress = 12001;
        public const uint ParameterId_SubNetMask = 12002;
        public const uint ParameterId_GatewayAddress = 12003;
        public const uint ParameterId_ActiveIpAddress = 12004;
        public const uint ParameterId_ActiveSubNetMask = 12005;
        public const uint ParameterId_ActiveGatewayAddress = 12006;
        public const uint ParameterId_MacAddress = 12007;

        /// <summary>
        /// These ids, and the web server, SNMP, startup, temperature and application tag ids below,
        /// appear in neither list.
        /// </summary>
        public const uint ParameterId_TimeToRefreshProcessData = 20104;
        public const uint ParameterId_ProcessDataToggleCheckTime = 20105;

        public const uint ParameterId_EnableWebServer = 20120;
        public const uint ParameterId_WebServerWriteAccess = 20121;
        public const uint ParameterId_EnableOfSnmp = 20122;
        /// <summary>
        /// The force mask and force value ids are in both lists, like the network ids.
        /// </summary>
        public const uint ParameterId_OutputForceMask = 20081;
        public const uint ParameterId_OutputForceValue = 20082;

        public const uint ParameterId_StoredStartupParameter = 20125;
        public const uint ParameterId_StoredStartupParameterStatus = 20126;

        public const uint ParameterId_InternalApAsicTemperature = 20085;
        public const uint ParameterId_ApplicationTag = 20118;
        public const uint ParameterId_RemanentDeviceDataStorage = 20189;

        /// <summary>
        /// Membership is tested by value. ImmutableArray fixes the contents once the type is
        /// initialised, so callers cannot add or remove ids.
        /// </summary>
        public static readonly ImmutableArray<uint> ParametersToHide = ImmutableArray.Create(new[]
        {
            ParameterId_HardwareVersion,
            ParameterId_VendorId,
            ParameterId_ProductKey,
            ParameterId_FirmwareVersion,
            ParameterId_ModuleCode,
            ParameterId_ApAsicHardwareVersion,
            ParameterId_LibApVersion,
            ParameterId_FieldbusSerialNumber,
            ParameterId_IpAddress,
            ParameterId_SubNetMask,
            ParameterId_GatewayAddress,
            ParameterId_ActiveGatewayAddress,
            ParameterId_ActiveIpAddress,
            ParameterId_ActiveSubNetMask,
            ParameterId_DhcpEnable,
            ParameterId_MacAddress,
            ParameterId_OutputForceMask,
            ParameterId_OutputForceValue,
            ParameterId_RemanentDeviceDataStorage,
        });

        /// <summary>
        /// Every id here is also in ParametersToHide. Hidden ids that are still writable are the
        /// identity and version ids and RemanentDeviceDataStorage.
        /// </summary>
        public static readonly ImmutableArray<uint> ParametersToExcludeFromWriting = ImmutableArray.Create(new[]
        {
            ParameterId_SubNetMask,
            ParameterId_ActiveSubNetMask,
            ParameterId_ActiveGatewayAddress,
            ParameterId_GatewayAddress,
            ParameterId_IpAddress,
            ParameterId_ActiveIpAddress,
            ParameterId_MacAddress,
            ParameterId_OutputForceMask,
            ParameterId_OutputForceValue,
            ParameterId_DhcpEnable
        });
    }
}
