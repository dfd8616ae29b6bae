/*
 * Decides which option combinations are allowed. It tests motor families against their type codes
 * and pairs other settings with what they depend on: brake-chopper thresholds with load voltage,
 * control interfaces with option slots or a master interface, setpoint functions with the
 * interface, and homing settings and trace signals with the interface and whether an encoder is
 * installed. Every method returns a value computed from its arguments. The trace check also asks
 * the trace configuration panel for a signal's type. No method keeps state, so they can be called
 * in any order and from any place.
 */
using System;
using System.Text.RegularExpressions;

using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Unit;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller;

using Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Adds only static members to DrivesLogic; nothing here reads or changes instance state.
    /// </summary>
    public class CmmxBaseLogic : DrivesLogic
    {
        /// <summary>
        /// True when the type code starts with EMMS-AS. The match is case-sensitive, and a null
        /// code makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static Boolean IsMotorEmmsAs(string motorTypeCode)
        {
            return EmmsAsRegex.IsMatch(motorTypeCode);
        }

        /// <summary>
        /// Same starts-with test as above, against the EMMS-ST-42-S prefix, with the same null
        /// behaviour.
        /// </summary>
        public static Boolean IsMotorEmmsSt42S(string motorTypeCode)
        {
            return EmmsSt42SRegex.IsMatch(motorTypeCode);
        }
        
        /// <summary>
        /// A plain substring test anywhere in the description, case-sensitive and using ordinal
        /// comparison. A null description throws NullReferenceException.
        /// </summary>
        public static Boolean IsMotorErmo12Or16(string description)
        {
            return description.Contains("ERMO-1");
        }

        /// <summary>
        /// Each pattern is anchored at the start and ends in .* under Singleline, so it acts as a
        /// case-sensitive starts-with test. Declaring the fields after the methods that use them is
        /// harmless, because static field initializers run before any static member of the class is
        /// first used, and each Compiled regex is built once and then shared.
        /// </summary>
        private static readonly Regex EmmsAsRegex = new Regex("^EMMS-AS.*", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex EmmsSt42SRegex = new Regex("^EMMS-ST-42-S.*", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Each threshold lists the load voltages it may be combined with, and thresholds not
        /// listed are rejected outright. For example, Entry58 with Entry48 is valid, while Entry30
        /// with Entry48 is not.
        /// </summary>
        public static bool IsValidBrakeChopperThreshold(CMMXBaseVarsT.BrakeChopperThresholdEnum brakeChopperThreshold, CMMXBaseVarsT.ConfigurationLoadVoltageEnum loadVoltage)
        {
            switch (brakeChopperThreshold)
            {
                case CMMXBaseVarsT.BrakeChopperThresholdEnum.Entry30:
                    return loadVoltage == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24;
                case CMMXBaseVarsT.BrakeChopperThresholdEnum.Entry58:
                    return loadVoltage == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24 || loadVoltage == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry48;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only DeviceNet and Profibus need their module in the option slot. Every other interface,
        /// including any value not listed, passes whatever the slot holds.
        /// </summary>
        public static bool IsValidControlInterface(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface, CMMXBaseVarsT.ConfigurationOptionSlotEnum optionSlot)
        {
            switch (controlInterface)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                    if (optionSlot != CMMXBaseVarsT.ConfigurationOptionSlotEnum.DeviceNet)
                        return false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                    if (optionSlot != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Profibus)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Two-slot variant: a bus interface is accepted when either slot carries its module. For
        /// example, Profibus with DeviceNet in slot 0 and Profibus in slot 1 is valid.
        /// </summary>
        public static bool IsValidControlInterface(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface, CMMXBaseVarsT.ConfigurationOptionSlotEnum optionSlot0, CMMXBaseVarsT.ConfigurationOptionSlotEnum optionSlot1)
        {
            switch (controlInterface)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                    if (optionSlot0 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.DeviceNet && optionSlot1 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.DeviceNet)
                        return false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                    if (optionSlot0 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Profibus && optionSlot1 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Profibus)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// DigitalIO, Synchronisation and AnalogInput form one interchangeable group, and a slave
        /// in that group may follow any master in it. For example, a Synchronisation slave under an
        /// AnalogInput master is valid. Every other slave interface must equal the master's
        /// exactly, so a CanOpen slave under a Profibus master is rejected.
        /// </summary>
        public static bool IsValidSlaveControlInterface(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface, CMMXBaseVarsT.ApplicationDataControlInterfaceEnum masterControlInterface)
        {
            switch (controlInterface)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput:
                    switch (masterControlInterface)
                    {
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO:
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation:
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput:   //  alternative control
                            return true;
                        default:
                            return false;
                    }
                default:
                    return controlInterface == masterControlInterface;
            }
        }

        /// <summary>
        /// Halt is allowed only when an encoder is installed; every other command is always
        /// allowed.
        /// </summary>
        public static bool IsValidCourseProgramCommand(CMMXBaseVarsT.CourseProgramCommandEnum courseProgramCommand, bool encoderInstalled)
        {
            switch (courseProgramCommand)
            {
                case CMMXBaseVarsT.CourseProgramCommandEnum.Halt:
                    return encoderInstalled;
                default:
                    return true;
            }
        }

        /// <summary>
        /// EncoderEmulation is always allowed, Synchronization is refused for DriveBus and
        /// AnalogInput, and any other variant is rejected.
        /// </summary>
        public static bool IsEncoderSyncModeValid(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface, CMMXBaseVarsT.EncoderSyncVariantsEnum encoderSyncVariants)
        {
            switch (encoderSyncVariants)
            {
                case CMMXBaseVarsT.EncoderSyncVariantsEnum.EncoderEmulation:
                    return true;
                case CMMXBaseVarsT.EncoderSyncVariantsEnum.Synchronization:
                    // Equality is left-associative, so the first test reads (controlInterface ==
                    // DriveBus) == false, which is the same as controlInterface != DriveBus.
                    if (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus == false &&
                        controlInterface != CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }


        /// <summary>
        /// Decides by the homing destination alone, and any destination not listed in the switch is
        /// accepted whether or not an encoder is installed.
        /// </summary>
        public static bool IsValidHomingMethod(bool encoderInstalled, CMMXBaseVarsT.AxisHomingDestinationEnum homingDestination)
        {
            switch (homingDestination)
            {
                case CMMXBaseVarsT.AxisHomingDestinationEnum.Block:
                case CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch:
                case CMMXBaseVarsT.AxisHomingDestinationEnum.ZeroPulse:
                    // these settings require an encoder present
                    return encoderInstalled;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Maps each setpoint source to the control interfaces that can feed it. Inactive and any
        /// unlisted function always give false. CanOpen is accepted with the four interfaces
        /// CanOpen, DriveBus, DeviceNet and Profibus, while the RS485 interface pairs only with
        /// Serial.
        /// </summary>
        public static bool IsValidSetpointFunction(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface, CMMXBaseVarsT.SetpointFunctionEnum setpointFunction)
        {
            switch (setpointFunction)
            {
                case CMMXBaseVarsT.SetpointFunctionEnum.Inactive:
                    return false;
                case CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn:
                    return controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput;
                case CMMXBaseVarsT.SetpointFunctionEnum.Serial:
                    return controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485;
                case CMMXBaseVarsT.SetpointFunctionEnum.CanOpen:
                    return controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen ||
                           controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus ||
                           controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet ||
                           controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Listed signals follow fixed rules. isTrigger matters only for Force and
        /// PositioningStarted, which are accepted only as a trigger with filterDigital false. The
        /// current, following-error and rotor-position values need filterDigital true and an
        /// installed encoder. CustomObject and the two position signals always give false, while
        /// Inactive always gives true, so an empty choice stays available in every list.
        /// </summary>
        public static bool IsValidTraceSignal(CMMXBaseVarsT.TraceSignalEnum traceSignal, bool isTrigger, bool filterDigital, bool encoderInstalled)
        {
            switch (traceSignal)
            {
                case CMMXBaseVarsT.TraceSignalEnum.CustomObject:
                    return false;
                case CMMXBaseVarsT.TraceSignalEnum.PositionActualValue:
                case CMMXBaseVarsT.TraceSignalEnum.PositionSetpoint:
                    return false;
                case CMMXBaseVarsT.TraceSignalEnum.Force:
                    return isTrigger && !filterDigital;
                case CMMXBaseVarsT.TraceSignalEnum.Inactive:
                    return true;
                case CMMXBaseVarsT.TraceSignalEnum.PositioningStarted:
                    return isTrigger && !filterDigital;
                case CMMXBaseVarsT.TraceSignalEnum.FollowingErrorMessage:
                    return !filterDigital && encoderInstalled;
                case CMMXBaseVarsT.TraceSignalEnum.ActiveCurrentActualValue:
                case CMMXBaseVarsT.TraceSignalEnum.ActiveCurrentSetpoint:
                case CMMXBaseVarsT.TraceSignalEnum.FollowingError:
                case CMMXBaseVarsT.TraceSignalEnum.RotorPosition:
                    return filterDigital && encoderInstalled;
            }
            // all other signals are decided by their signal type
            TraceConfigurationPanel.SignalType type = TraceConfigurationPanel.GetSignalUnitType(traceSignal);
            // The result is true when filterDigital and "is Digital" differ, so filterDigital true
            // passes only non-digital signals and false passes only digital ones. For example, a
            // Digital signal under filterDigital false gives false != true, which is true.
            return (filterDigital != (type == TraceConfigurationPanel.SignalType.Digital));
        }

        /// <summary>
        /// True for the four Block variants, in either direction and with or without zero pulse.
        /// Limit-switch, zero-pulse and actual-position methods give false.
        /// </summary>
        public static bool IsHomingMethodBlock(CMMXBaseVarsT.AxisHomingMethodEnum homingMethod)
        {
            return (homingMethod == CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative ||
                    homingMethod == CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive ||
                    homingMethod == CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative ||
                    homingMethod == CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive);
        }

        /// <summary>
        /// Five interfaces count as fieldbus. DigitalIO, Synchronisation, AnalogInput and any
        /// interface not listed do not. RS485 counts here even though IsValidSetpointFunction pairs
        /// it with Serial rather than with the CanOpen group.
        /// </summary>
        public static bool IsFieldbus(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controllInterface)
        {
            return (controllInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485
                || controllInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen
                || controllInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus
                || controllInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet
                || controllInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus);
        }
    }
}
