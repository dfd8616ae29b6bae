/*
 * This filter decides which functions a digital output can be mapped to in the tree combo box. A
 * large common set is always shown. MotionComplete, ActiveOnPositionSet, TeachAck and SaveRunning
 * appear only when CmmpAsLogic.IsM3Controller accepts the configured controller description.
 * STORequested and STOActive appear only when option slot 3 holds CAMCGF1. InitPsp registers the
 * controller description and slot 3 as dependencies, the same two values the check reads.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class DigitalOutputsFilter : CmmpAsTreeComboBoxFilter
    {
        #region Overridden Methods

        protected override void InitPsp()
        {
            // A new condition based on another parameter needs that parameter registered here too.
            base.InitPsp();

            AddVariableDependency(Params.CmmpAs.Configuration.Controller.Description.FullName);
            AddVariableDependency(Params.CmmpAs.Configuration.OptionSlot3.FullName);
        }

        /// <summary>
        /// Determines the visibility for an element of the enumeration
        /// </summary>
        /// <param name="enumEntry">The value to filter</param>
        /// <returns>True if the value is visible, false if not</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // determine whether the configured controller is an M3 controller
            bool IsM3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);

            // filter the elements of the enumeration
            switch ((CMMPASVarsT.DigitalOutputMappingEnum)enumEntry.Value)
            {
                // in every controller
                case CMMPASVarsT.DigitalOutputMappingEnum.Off:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionXSet:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionXAct:
                case CMMPASVarsT.DigitalOutputMappingEnum.RemainingDistance:
                case CMMPASVarsT.DigitalOutputMappingEnum.HomingActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.SpeedReached:
                case CMMPASVarsT.DigitalOutputMappingEnum.MonitoringActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.FollowingError:
                case CMMPASVarsT.DigitalOutputMappingEnum.UnderVoltage:
                case CMMPASVarsT.DigitalOutputMappingEnum.BrakeUnlocked:
                case CMMPASVarsT.DigitalOutputMappingEnum.PowerStageActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.On:
                case CMMPASVarsT.DigitalOutputMappingEnum.CommonErrorActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.SetPointLockActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.LinearMotorIdentified:
                case CMMPASVarsT.DigitalOutputMappingEnum.HomingPositionValid:
                case CMMPASVarsT.DigitalOutputMappingEnum.CommonStatusReady:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionTrigger1:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionTrigger2:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionTrigger3:
                case CMMPASVarsT.DigitalOutputMappingEnum.PositionTrigger4:
                case CMMPASVarsT.DigitalOutputMappingEnum.AlternativeTargetReached:
                case CMMPASVarsT.DigitalOutputMappingEnum.ComparableTorqueReached:
                case CMMPASVarsT.DigitalOutputMappingEnum.AcknowledgeStartPosition:
                case CMMPASVarsT.DigitalOutputMappingEnum.HandshakeTargetReached:
                case CMMPASVarsT.DigitalOutputMappingEnum.CamActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.CamInActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.CamChange:
                case CMMPASVarsT.DigitalOutputMappingEnum.CamOut:
                case CMMPASVarsT.DigitalOutputMappingEnum.LevelOutputStageRelease:
                case CMMPASVarsT.DigitalOutputMappingEnum.SafeHaltActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.CamStartPointReached:
                case CMMPASVarsT.DigitalOutputMappingEnum.SpeedZero:
                    // The entries above are shown for every controller and slot configuration.
                    return true;

                // only in the M3-Controller
                case CMMPASVarsT.DigitalOutputMappingEnum.MotionComplete:
                case CMMPASVarsT.DigitalOutputMappingEnum.ActiveOnPositionSet:
                case CMMPASVarsT.DigitalOutputMappingEnum.TeachAck:
                case CMMPASVarsT.DigitalOutputMappingEnum.SaveRunning:
                    // The M3 test runs once per call before the switch, even for entries that do
                    // not use it. Example: if the description passes IsM3Controller, TeachAck is
                    // shown; otherwise it is hidden.
                    return IsM3Controller;

                // only with the CAMCGF1 safety option in slot 3
                case CMMPASVarsT.DigitalOutputMappingEnum.STORequested:
                case CMMPASVarsT.DigitalOutputMappingEnum.STOActive:
                    // The comparison reads the current slot 3 value; any safety option other than
                    // CAMCGF1 hides both STO entries.
                    return CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF1 ==
                        Params.CmmpAs.Configuration.OptionSlot3.Value;
                default:
                    // Any mapping not listed above is hidden.
                    return false;
            }
        }

        #endregion Overridden Methods
    }
}
