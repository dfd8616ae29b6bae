/*
 * Maps an axis index to the name of a reset command, with one pair of fixed names per settings
 * area. Each method returns a string literal built from its own name without "Get" and with X or Y
 * placed before "Command". The exact value 0 selects the X name, and every other value selects the
 * Y name, including 1, 2 and negative numbers. The class holds no state and is only used through
 * its static methods, so the calls can run in any order.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public sealed class CommandsManager
    {
        /// <summary>
        /// The private constructor means the class can't be instantiated from outside, and sealed
        /// means it can't be subclassed, so the static methods are its only entry point.
        /// </summary>
        private CommandsManager()
        {
        }

        /// <summary>
        /// Worked example: axisIndex 0 returns "ResetPageConfigurationXCommand", while 1, 5 and -1
        /// all return "ResetPageConfigurationYCommand", because only an exact 0 takes the first
        /// branch.
        /// </summary>
        public static string GetResetPageConfigurationCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageConfigurationXCommand";
            }
            else
            {
                return "ResetPageConfigurationYCommand";
            }
        }

        public static string GetResetPageAxisLineCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageAxisLineXCommand";
            }
            else
            {
                return "ResetPageAxisLineYCommand";
            }
        }

        public static string GetResetPageApplicationDataCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageApplicationDataXCommand";
            }
            else
            {
                return "ResetPageApplicationDataYCommand";
            }
        }

        public static string GetResetPageHomingCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageHomingXCommand";
            }
            else
            {
                return "ResetPageHomingYCommand";
            }
        }

        public static string GetResetPageMeasurePositionCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageMeasurePositionXCommand";
            }
            else
            {
                return "ResetPageMeasurePositionYCommand";
            }
        }

        public static string GetResetPageMeasureForceCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageMeasureForceXCommand";
            }
            else
            {
                return "ResetPageMeasureForceYCommand";
            }
        }

        public static string GetResetPageJogModeCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageJogModeXCommand";
            }
            else
            {
                return "ResetPageJogModeYCommand";
            }
        }

        /// <summary>
        /// The direct-mode position and force names are separate strings from the controller-data
        /// position and force names further down, so one pair can't be used in place of the other.
        /// </summary>
        public static string GetResetPageDirectModePositionCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageDirectModePositionXCommand";
            }
            else
            {
                return "ResetPageDirectModePositionYCommand";
            }
        }

        public static string GetResetPageDirectModeForceCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageDirectModeForceXCommand";
            }
            else
            {
                return "ResetPageDirectModeForceYCommand";
            }
        }

        public static string GetResetPageControllerDataPositionCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageControllerDataPositionXCommand";
            }
            else
            {
                return "ResetPageControllerDataPositionYCommand";
            }
        }

        /// <summary>
        /// The returned names have no "Page" after "Reset", like the names from the trace-method,
        /// actuator, system-of-measurement, limits and device system-of-measurement methods below,
        /// so a lookup that expects the "ResetPage" prefix won't match them.
        /// </summary>
        public static string GetResetControllerDataPositionGainFactorCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetControllerDataPositionGainFactorXCommand";
            }
            else
            {
                return "ResetControllerDataPositionGainFactorYCommand";
            }
        }

        public static string GetResetPageControllerDataForceCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageControllerDataForceXCommand";
            }
            else
            {
                return "ResetPageControllerDataForceYCommand";
            }
        }

        public static string GetResetPageDriveRecordsCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageDriveRecordsXCommand";
            }
            else
            {
                return "ResetPageDriveRecordsYCommand";
            }
        }

        /// <summary>
        /// Three methods share the "ResetPageOptionsDiagnosis" start (configuration, plain and
        /// configure messages), but each returns its own full string, so a match on that start
        /// alone can't tell them apart.
        /// </summary>
        public static string GetResetPageOptionsDiagnosisConfigurationCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageOptionsDiagnosisConfigurationXCommand";
            }
            else
            {
                return "ResetPageOptionsDiagnosisConfigurationYCommand";
            }
        }

        public static string GetResetPageOptionsDiagnosisCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageOptionsDiagnosisXCommand";
            }
            else
            {
                return "ResetPageOptionsDiagnosisYCommand";
            }
        }

        public static string GetResetPageOptionsDiagnosisConfigureMessagesCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageOptionsDiagnosisConfigureMessagesXCommand";
            }
            else
            {
                return "ResetPageOptionsDiagnosisConfigureMessagesYCommand";
            }
        }

        public static string GetResetPageOptionsIODataCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageOptionsIODataXCommand";
            }
            else
            {
                return "ResetPageOptionsIODataYCommand";
            }
        }

        public static string GetResetPageTraceConfigurationCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetPageTraceConfigurationXCommand";
            }
            else
            {
                return "ResetPageTraceConfigurationYCommand";
            }
        }

        public static string GetResetTraceConfigurationMethodsCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetTraceConfigurationMethodsXCommand";
            }
            else
            {
                return "ResetTraceConfigurationMethodsYCommand";
            }
        }
        
        public static string GetResetActuatorConfigurationCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetActuatorConfigurationXCommand";
            }
            else
            {
                return "ResetActuatorConfigurationYCommand";
            }
        }
        
        /// <summary>
        /// "ResetSystemOfMeasurement" and "ResetDeviceSystemOfMeasurement" further down are
        /// distinct names, and each has its own X/Y pair.
        /// </summary>
        public static string GetResetSystemOfMeasurementCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetSystemOfMeasurementXCommand";
            }
            else
            {
                return "ResetSystemOfMeasurementYCommand";
            }
        }
        
        public static string GetResetLimitsCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetLimitsXCommand";
            }
            else
            {
                return "ResetLimitsYCommand";
            }
        }
        
        public static string GetResetDeviceSystemOfMeasurementCommand(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ResetDeviceSystemOfMeasurementXCommand";
            }
            else
            {
                return "ResetDeviceSystemOfMeasurementYCommand";
            }
        }
    }
}
