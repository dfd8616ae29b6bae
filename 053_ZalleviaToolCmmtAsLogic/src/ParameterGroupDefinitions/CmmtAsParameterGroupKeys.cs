// CmmtAsParameterGroupManager switches on these keys; CmmtAsParameterGroupTreeFactory creates the tree entries under the
// same names.
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.Logic.ParameterGroupDefinitions
{
    /// <summary>
    /// The parameter group keys of the CMMT-AS pages; they are the pages' navigation keys.
    /// </summary>
    public static class CmmtAsParameterGroupKeys
    {
        public const string AnalogueIo = NavigationKeys.AnalogueIoNavigationKey;
        public const string Autotuning = NavigationKeys.AutotuningNavigationKey;
        public const string Axis = NavigationKeys.AxisNavigationKey;
        public const string AxisString = NavigationKeys.AxisStringNavigationKey;
        public const string CamController = NavigationKeys.CamControllerNavigationKey;
        public const string CamSwitch0 = NavigationKeys.CamSwitch0NavigationKey;
        public const string CamSwitch1 = NavigationKeys.CamSwitch1NavigationKey;
        public const string ClosedLoop = NavigationKeys.ClosedLoopNavigationKey;
        public const string Common = "Common";
        public const string ConfigureTrace = NavigationKeys.ConfigureTraceKey;
        public const string DeviceSettings = NavigationKeys.DeviceSettingsNavigationKey;
        public const string DigitalIo = NavigationKeys.DigitalIoNavigationKey;
        public const string DriveConfiguration = NavigationKeys.DriveConfigurationNavigationKey;
        public const string EncoderInterface = NavigationKeys.EncoderInterfaceNavigationKey;
        public const string EtherCatFieldbus = "EtherCatFieldbus";
        public const string EtherNetIpExtendedProcessData = "EtherNetIpExtendedProcessData";
        public const string EtherNetIpFieldbus = "EtherNetIpFieldbus";
        public const string FeedForwardControl = NavigationKeys.FeedForwardControlNavigationKey;
        public const string Gearbox = NavigationKeys.GearboxNavigationKey;
        public const string JogMode = NavigationKeys.JogModeNavigationKey;
        public const string MasterSlave = NavigationKeys.MasterSlaveNavigationKey;
        public const string MonitoringFunctions = NavigationKeys.MonitoringFunctionsNavigationKey;
        public const string Motor = NavigationKeys.MotorNavigationKey;
        public const string ProfiNetExtendedProcessData = "ProfiNetExtendedProcessData";
        public const string ProfiNetFieldbus = "ProfiNetFieldbus";
        public const string RecordTable = NavigationKeys.RecordTableNavigationKey;
        public const string TouchProbe0 = NavigationKeys.TouchProbe0NavigationKey;
        public const string TouchProbe1 = NavigationKeys.TouchProbe1NavigationKey;
        public const string TouchProbeMain = NavigationKeys.TouchProbeMainNavigationKey;
        public const string VibrationCompensation = NavigationKeys.VibrationCompensationNavigationKey;
    }
}
