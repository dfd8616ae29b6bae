/*
 * Maps parameter group enum values to localised display titles taken from the Translation
 * resources. It also adds an extension method so a parameter group definition can be asked for its
 * title directly. GetName reads the definition's ParameterGroup and sends it through the same
 * switch, so both paths give identical text for the same group.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public static class ParameterGroupEnumToTitle
    {
        /// <summary>
        /// Each listed member returns its own resource string. Any value without a case, such as an
        /// enum member not listed here or an integer cast to the enum, falls to the default
        /// unknown-title text instead of throwing. A new group therefore needs its own case here to
        /// get a real title.
        /// </summary>
        public static string GetTitleFromParameterGroupEnum(ParameterGroupsEnum paramterGroupEnum)
        {
            switch (paramterGroupEnum)
            {
                case ParameterGroupsEnum.AnalogIO: return Translation.ParameterGroupEnumToTitleAnalogIOText;
                case ParameterGroupsEnum.AutoTuning: return Translation.ParameterGroupEnumToTitleAutoTuningText;
                // AutoTuning and AutoTuningWizard, like Axis and AxisString just below, are
                // distinct groups with separate titles, so a change to one title leaves the other
                // unchanged.
                case ParameterGroupsEnum.AutoTuningWizard: return Translation.ParameterGroupEnumToTitleAutoTuningWizardText;
                case ParameterGroupsEnum.Axis: return Translation.ParameterGroupEnumToTitleAxisText;
                case ParameterGroupsEnum.AxisString: return Translation.ParameterGroupEnumToTitleAxisStringText;
                case ParameterGroupsEnum.ClosedLoop: return Translation.ParameterGroupEnumToTitleClosedLoopText;
                case ParameterGroupsEnum.OpenLoop: return Translation.ParameterGroupEnumToTitleOpenLoopText;
                case ParameterGroupsEnum.Common: return Translation.ParameterGroupEnumToTitleCommonText;
                // Several resource names differ from their enum member: EncoderIF uses the encoder
                // interface text and HMI uses the control module HMI text. The same holds for
                // FeedForward, Firmware, Jog and Monitoring. Search by the case label, not by the
                // resource name, when changing a title.
                case ParameterGroupsEnum.EncoderIF: return Translation.ParameterGroupEnumToTitleEncoderInterfaceText;
                case ParameterGroupsEnum.Fieldbus: return Translation.ParameterGroupEnumToTitleFieldbusText;
                case ParameterGroupsEnum.HMI: return Translation.ParameterGroupEnumToTitleControlModuleHMIText;
                case ParameterGroupsEnum.DevicesSettings: return Translation.ParameterGroupEnumToTitleDevicesSettingsText;
                case ParameterGroupsEnum.DiagnosisManagement: return Translation.ParameterGroupEnumToTitleDiagnosisManagementText;
                case ParameterGroupsEnum.DigitalIO: return Translation.ParameterGroupEnumToTitleDigitalIOText;
                case ParameterGroupsEnum.DriveConfiguration: return Translation.ParameterGroupEnumToTitleDriveConfigurationText;
                case ParameterGroupsEnum.FeedForward: return Translation.ParameterGroupEnumToTitleFeedForwardControlText;
                case ParameterGroupsEnum.Firmware: return Translation.ParameterGroupEnumToTitleFirmwareMaintenanceText;
                case ParameterGroupsEnum.Gearbox: return Translation.ParameterGroupEnumToTitleGearboxText;
                case ParameterGroupsEnum.GPIOState: return Translation.ParameterGroupEnumToTitleGPIOStateText;
                case ParameterGroupsEnum.Jog: return Translation.ParameterGroupEnumToTitleJogModeText;
                case ParameterGroupsEnum.Monitoring: return Translation.ParameterGroupEnumToTitleMonitoringFunctionsText;
                case ParameterGroupsEnum.Motor: return Translation.ParameterGroupEnumToTitleMotorText;
                case ParameterGroupsEnum.NotchFilter: return Translation.ParameterGroupEnumToTitleNotchFilterText;
                case ParameterGroupsEnum.RecordTable: return Translation.ParameterGroupEnumToTitleRecordTableText;
                case ParameterGroupsEnum.Overview: return Translation.ParameterGroupEnumToTitleOverviewText;
                case ParameterGroupsEnum.Trace: return Translation.ParameterGroupEnumToTitleTraceText;
                case ParameterGroupsEnum.ParameterList: return Translation.ParameterGroupEnumToTitleParameterListText;

                // The resource name is spelled Unkown and must stay as written to match the
                // Translation member.
                default: return Translation.ParameterGroupEnumToTitleUnkownTitleText;

            }
        }

        /// <summary>
        /// This is an extension method, so it can be called on a null reference. It then throws
        /// NullReferenceException when ParameterGroup is read, rather than returning the unknown
        /// title.
        /// </summary>
        public static string GetName(this IParameterGroupDefinition parameterGroupDefinition)
        {
            return GetTitleFromParameterGroupEnum(parameterGroupDefinition.ParameterGroup);
        }

    }
}
