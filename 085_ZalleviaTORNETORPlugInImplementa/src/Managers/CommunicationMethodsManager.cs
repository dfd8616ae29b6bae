using System;
using System.Text;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Handles communication methods
    /// </summary>
    public static class CommunicationMethodsManager
    {
        #region Methods for getting communication methods

        /// <summary>
        /// Gets communication method to upload Page Interface Can Open
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceCanOpen(int axisIndex)
        {
            // Only an index of exactly 0 selects DriveUnit0. Every other value, including negative
            // numbers and 2 or more, falls through to DriveUnit1. No range check is done here.
            return
                axisIndex == 0 ? 
                    "UploadPageInterfaceCanOpenDriveUnit0" 
                :   "UploadPageInterfaceCanOpenDriveUnit1" 
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Fieldbus
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceFieldbus(int axisIndex)
        {
            // Same rule as every selector in this class: 0 gives the DriveUnit0 name, any other
            // integer gives DriveUnit1. Callers with more than two axes would silently get
            // DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceFieldbusDriveUnit0"
                :   "DownloadPageInterfaceFieldbusDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Interface Factor Group
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceFactorGroup(int axisIndex)
        {
            // The returned text must match a method name the communication layer knows. Renaming
            // it here breaks the lookup for that axis. Index 0 gives DriveUnit0, anything else
            // DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageInterfaceFactorGroupDriveUnit0"
                :   "UploadPageInterfaceFactorGroupDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Factor Group
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceFactorGroup(int axisIndex)
        {
            // Download counterpart of the factor group upload. The names differ only in the
            // Upload/Download prefix and the axis suffix, so keep both in step when renaming.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceFactorGroupDriveUnit0"
                :   "DownloadPageInterfaceFactorGroupDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Synchronisation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageSynchronisation(int axisIndex)
        {
            // Index 0 maps to DriveUnit0. An unexpected index such as -1 still yields the
            // DriveUnit1 name instead of failing.
            return
                axisIndex == 0 ?
                    "UploadPageSynchronisationDriveUnit0"
                :   "UploadPageSynchronisationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Synchronisation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageSynchronisation(int axisIndex)
        {
            // Pairs with the synchronisation upload above. Both use the same two-way split on
            // axisIndex == 0.
            return
                axisIndex == 0 ?
                    "DownloadPageSynchronisationDriveUnit0"
                :   "DownloadPageSynchronisationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Application Data Environment
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageApplicationDataEnvironment(int axisIndex)
        {
            // Axis 0 gives DriveUnit0, and all other indexes, with no validation, give DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageApplicationDataEnvironmentDriveUnit0"
                :   "UploadPageApplicationDataEnvironmentDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Application Data Environment
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageApplicationDataEnvironment(int axisIndex)
        {
            // Download side of application data environment. The name is built as prefix, page
            // name, then DriveUnit0 or DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageApplicationDataEnvironmentDriveUnit0"
                :   "DownloadPageApplicationDataEnvironmentDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Limit Settings
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageLimitSettings(int axisIndex)
        {
            // An axis index of 1 and an out-of-range index of 5 both produce the DriveUnit1 name.
            return
                axisIndex == 0 ?
                    "UploadPageLimitSettingsDriveUnit0"
                :   "UploadPageLimitSettingsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Limit Settings
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageLimitSettings(int axisIndex)
        {
            // Download name for limit settings. Only axisIndex equal to 0 picks the first drive
            // unit.
            return
                axisIndex == 0 ?
                    "DownloadPageLimitSettingsDriveUnit0"
                :   "DownloadPageLimitSettingsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Closed Loop Current Control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageClosedLoopCurrentControl(int axisIndex)
        {
            // Current control upload name. Any nonzero index selects DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageClosedLoopCurrentControlDriveUnit0"
                :   "UploadPageClosedLoopCurrentControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Closed Loop Current Control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageClosedLoopCurrentControl(int axisIndex)
        {
            // Matches the current control upload. Both strings must stay consistent with the
            // device command names.
            return
                axisIndex == 0 ?
                    "DownloadPageClosedLoopCurrentControlDriveUnit0"
                :   "DownloadPageClosedLoopCurrentControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Interface Digital
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceDigital(int axisIndex)
        {
            // Digital interface page upload. Index 0 selects DriveUnit0, all else DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageInterfaceDigitalDriveUnit0"
                :   "UploadPageInterfaceDigitalDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Digital
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceDigital(int axisIndex)
        {
            // Download name for the digital interface page, chosen by the same zero-or-otherwise
            // rule.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceDigitalDriveUnit0"
                :   "DownloadPageInterfaceDigitalDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Interface Digital Option Card
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceDigitalOptionCard(int axisIndex)
        {
            // Option card variant of the digital interface page. It is a separate command name
            // from the plain digital interface page.
            return
                axisIndex == 0 ?
                    "UploadPageInterfaceDigitalOptionCardDriveUnit0"
                :   "UploadPageInterfaceDigitalOptionCardDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Digital Option Card
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceDigitalOptionCard(int axisIndex)
        {
            // Download for the option card digital page. A nonzero index of any value gives
            // DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceDigitalOptionCardDriveUnit0"
                :   "DownloadPageInterfaceDigitalOptionCardDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Messages
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageMessages(int axisIndex)
        {
            // Messages page upload. Only 0 maps to DriveUnit0.
            return
                axisIndex == 0 ?
                    "UploadPageMessagesDriveUnit0"
                :   "UploadPageMessagesDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Messages
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageMessages(int axisIndex)
        {
            // Download name for the messages page. This is distinct from the application data
            // messages names further down.
            return
                axisIndex == 0 ?
                    "DownloadPageMessagesDriveUnit0"
                :   "DownloadPageMessagesDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Application Data Operation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageApplicationDataOperation(int axisIndex)
        {
            // Application data operation upload. Any index other than 0 resolves to the second
            // drive unit.
            return
                axisIndex == 0 ?
                    "UploadPageApplicationDataOperationDriveUnit0"
                :   "UploadPageApplicationDataOperationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Application Data Operation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageApplicationDataOperation(int axisIndex)
        {
            // Download counterpart for application data operation, using the same axis split.
            return
                axisIndex == 0 ?
                    "DownloadPageApplicationDataOperationDriveUnit0"
                :   "DownloadPageApplicationDataOperationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Motor Brake Settings
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageMotorBrakeSettings(int axisIndex)
        {
            // Motor brake settings upload. The index is compared only against 0.
            return
                axisIndex == 0 ?
                    "UploadPageMotorBrakeSettingsDriveUnit0"
                :   "UploadPageMotorBrakeSettingsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Motor Brake Settings
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageMotorBrakeSettings(int axisIndex)
        {
            // Motor brake settings download. Negative indexes also return DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageMotorBrakeSettingsDriveUnit0"
                :   "DownloadPageMotorBrakeSettingsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Motor St
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageMotorSt(int axisIndex)
        {
            // "MotorSt" is used as it stands in the command name. Index 0 gives DriveUnit0,
            // otherwise DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageMotorStDriveUnit0"
                :   "UploadPageMotorStDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Motor St
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageMotorSt(int axisIndex)
        {
            // Download for the MotorSt page, using the same two-way selection.
            return
                axisIndex == 0 ?
                    "DownloadPageMotorStDriveUnit0"
                :   "DownloadPageMotorStDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Motor As
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageMotorAs(int axisIndex)
        {
            // "MotorAs" page upload name. It is chosen per axis by comparison with 0.
            return
                axisIndex == 0 ?
                    "UploadPageMotorAsDriveUnit0"
                :   "UploadPageMotorAsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Motor As
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageMotorAs(int axisIndex)
        {
            // Download for the MotorAs page. Every value but 0 maps to DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageMotorAsDriveUnit0"
                :   "DownloadPageMotorAsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Interface Setpoint Selection
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceSetpointSelection(int axisIndex)
        {
            // Setpoint selection page upload. This is not the same command as
            // DownloadCurrentSetpointSelection below.
            return
                axisIndex == 0 ?
                    "UploadPageInterfaceSetpointSelectionDriveUnit0"
                :   "UploadPageInterfaceSetpointSelectionDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Setpoint Selection
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceSetpointSelection(int axisIndex)
        {
            // Setpoint selection page download. Only index 0 selects the first unit.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceSetpointSelectionDriveUnit0"
                :   "DownloadPageInterfaceSetpointSelectionDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Interface Analog
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageInterfaceAnalog(int axisIndex)
        {
            // Analog interface page upload, selected by the zero-or-otherwise rule.
            return
                axisIndex == 0 ?
                    "UploadPageInterfaceAnalogDriveUnit0"
                :   "UploadPageInterfaceAnalogDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Interface Analog
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageInterfaceAnalog(int axisIndex)
        {
            // Analog interface page download. Unvalidated indexes give DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageInterfaceAnalogDriveUnit0"
                :   "DownloadPageInterfaceAnalogDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Direct Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageDirectMode(int axisIndex)
        {
            // Direct mode page upload. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "UploadPageDirectModeDriveUnit0"
                :   "UploadPageDirectModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Direct Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageDirectMode(int axisIndex)
        {
            // Direct mode page download, with the same axis mapping as the upload.
            return
                axisIndex == 0 ?
                    "DownloadPageDirectModeDriveUnit0"
                :   "DownloadPageDirectModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Trace Configuration
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadTraceConfiguration(int axisIndex)
        {
            // There is only a download name for trace configuration. Trace state is read through
            // UploadTraceState instead.
            return
                axisIndex == 0 ?
                    "DownloadTraceConfigurationDriveUnit0"
                :   "DownloadTraceConfigurationDriveUnit1"
                ;
        }
                    
        /// <summary>
        /// Gets communication method to download Current SetpointSelection
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadCurrentSetpointSelection(int axisIndex)
        {
            // Download of the current setpoint selection, separate from the setpoint selection
            // page. Index 0 selects DriveUnit0.
            return 
                axisIndex == 0 ?
                    "DownloadCurrentSetpointSelectionDriveUnit0"
                :   "DownloadCurrentSetpointSelectionDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Closed Loop Stepper Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageClosedLoopStepperMode(int axisIndex)
        {
            // Closed loop stepper mode upload. Any index except 0 yields DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadPageClosedLoopStepperModeDriveUnit0"
                :   "UploadPageClosedLoopStepperModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Closed Loop Stepper Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageClosedLoopStepperMode(int axisIndex)
        {
            // Closed loop stepper mode download, with the axis chosen the same way.
            return
                axisIndex == 0 ?
                    "DownloadPageClosedLoopStepperModeDriveUnit0"
                :   "DownloadPageClosedLoopStepperModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Position Set Table Profile
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPagePositionSetTableProfile(int axisIndex)
        {
            // Position set table profile upload. It is distinct from the table positions command
            // below.
            return 
                axisIndex == 0 ?
                    "UploadPagePositionSetTableProfileDriveUnit0"
                :   "UploadPagePositionSetTableProfileDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Position Set Table Profile
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPagePositionSetTableProfile(int axisIndex)
        {
            // Profile download for the position set table. Only 0 picks DriveUnit0.
            return 
                axisIndex == 0 ?
                    "DownloadPagePositionSetTableProfileDriveUnit0"
                :   "DownloadPagePositionSetTableProfileDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Application Data Messages
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageApplicationDataMessages(int axisIndex)
        {
            // Application data messages upload. This is a separate command from the plain messages
            // page.
            return
                axisIndex == 0 ?
                    "UploadPageApplicationDataMessagesDriveUnit0"
                :   "UploadPageApplicationDataMessagesDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Application Data Messages
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageApplicationDataMessages(int axisIndex)
        {
            // Application data messages download, using the zero-or-otherwise axis rule.
            return 
                axisIndex == 0 ?
                    "DownloadPageApplicationDataMessagesDriveUnit0"
                :   "DownloadPageApplicationDataMessagesDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Measure
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageMeasure(int axisIndex)
        {
            // Measure page upload. A nonzero index gives DriveUnit1.
            return 
                axisIndex == 0 ?
                    "UploadPageMeasureDriveUnit0"
                :   "UploadPageMeasureDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Measure
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageMeasure(int axisIndex)
        {
            // Measure page download, mapped the same way as the upload.
            return
                axisIndex == 0 ?
                    "DownloadPageMeasureDriveUnit0"
                :   "DownloadPageMeasureDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Homing
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageHoming(int axisIndex)
        {
            // Homing page upload is a settings transfer. Starting a homing run uses
            // GetMethodHoming.
            return
                axisIndex == 0 ?
                    "UploadPageHomingDriveUnit0"
                :   "UploadPageHomingDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Homing
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageHoming(int axisIndex)
        {
            // Homing page download. Index 0 gives DriveUnit0, everything else DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadPageHomingDriveUnit0"
                :   "DownloadPageHomingDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Position Set Table Positions
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPagePositionSetTablePositions(int axisIndex)
        {
            // Position set table positions upload. It is separate from the profile command of the
            // same table.
            return
                axisIndex == 0 ?
                    "UploadPagePositionSetTablePositionsDriveUnit0"
                :   "UploadPagePositionSetTablePositionsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Position Set Table Positions
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPagePositionSetTablePositions(int axisIndex)
        {
            // Positions download for the position set table, using the same axis split.
            return
                axisIndex == 0 ?
                    "DownloadPagePositionSetTablePositionsDriveUnit0"
                :   "DownloadPagePositionSetTablePositionsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Page Jog Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadPageJogMode(int axisIndex)
        {
            // Jog mode page upload. Starting a jog uses the StartJog names instead.
            return
                axisIndex == 0 ?
                    "UploadPageJogModeDriveUnit0"
                :   "UploadPageJogModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Page Jog Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadPageJogMode(int axisIndex)
        {
            // Jog mode page download. Only 0 selects the first unit.
            return
                axisIndex == 0 ?
                    "DownloadPageJogModeDriveUnit0"
                :   "DownloadPageJogModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Motor Encoder Data
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadMotorEncoderData(int axisIndex)
        {
            // There is only an upload name for motor encoder data. It is chosen per axis by
            // comparison with 0.
            return
                axisIndex == 0 ?
                    "UploadMotorEncoderDataDriveUnit0"
                :   "UploadMotorEncoderDataDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to read device name
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadDeviceName(int axisIndex)
        {
            // Reads the device name on one axis. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "ReadDeviceNameDriveUnit0"
                :   "ReadDeviceNameDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to write device name
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteDeviceName(int axisIndex)
        {
            // Write counterpart of ReadDeviceName, using the same zero-or-otherwise mapping.
            return
                axisIndex == 0 ?
                    "WriteDeviceNameDriveUnit0"
                :   "WriteDeviceNameDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Optimize position control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadOptimizePositionControl(int axisIndex)
        {
            // Position control optimisation download. Any nonzero index selects DriveUnit1.
            return
                axisIndex == 0 ?
                    "DownloadOptimizePositionControlDriveUnit0"
                :   "DownloadOptimizePositionControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Optimize position control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadOptimizePositionControl(int axisIndex)
        {
            // Position control optimisation upload, paired with the download above.
            return
                axisIndex == 0 ?
                    "UploadOptimizePositionControlDriveUnit0"
                :   "UploadOptimizePositionControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Optimize current control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadOptimizeCurrentControl(int axisIndex)
        {
            // Current control optimisation download. This is distinct from the closed loop current
            // control page.
            return
                axisIndex == 0 ?
                    "DownloadOptimizeCurrentControlDriveUnit0"
                :   "DownloadOptimizeCurrentControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Optimize current control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadOptimizeCurrentControl(int axisIndex)
        {
            // Current control optimisation upload. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "UploadOptimizeCurrentControlDriveUnit0"
                :   "UploadOptimizeCurrentControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Optimize speed control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadOptimizeSpeedControl(int axisIndex)
        {
            // Speed control optimisation download, using the zero-or-otherwise rule.
            return
                axisIndex == 0 ?
                    "DownloadOptimizeSpeedControlDriveUnit0"
                :   "DownloadOptimizeSpeedControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Optimize speed control
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadOptimizeSpeedControl(int axisIndex)
        {
            // Speed control optimisation upload. Unexpected indexes resolve to DriveUnit1.
            return
                axisIndex == 0 ?
                    "UploadOptimizeSpeedControlDriveUnit0"
                :   "UploadOptimizeSpeedControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to StartTorqueProfileMode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStartTorqueProfileMode(int axisIndex)
        {
            // Start command for torque profile mode. Activation uses the separate
            // ActivateTorqueProfileMode name.
            return
                axisIndex == 0 ?
                    "StartTorqueProfileModeDriveUnit0"
                :   "StartTorqueProfileModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to StartVelocityProfileMode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStartVelocityProfileMode(int axisIndex)
        {
            // Start command for velocity profile mode. It is distinct from
            // ActivateVelocityProfileMode.
            return
                axisIndex == 0 ?
                    "StartVelocityProfileModeDriveUnit0"
                :   "StartVelocityProfileModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Activate VelocityProfile Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodActivateVelocityProfileMode(int axisIndex)
        {
            // Activation name for velocity profile mode. Only 0 maps to the first unit.
            return
                axisIndex == 0 ?
                    "ActivateVelocityProfileModeDriveUnit0"
                :   "ActivateVelocityProfileModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Activate TorqueProfile Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodActivateTorqueProfileMode(int axisIndex)
        {
            // Activation name for torque profile mode, per axis.
            return
                axisIndex == 0 ?
                    "ActivateTorqueProfileModeDriveUnit0"
                :   "ActivateTorqueProfileModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Activate Profile Position Mode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodActivateProfilePositionMode(int axisIndex)
        {
            // Profile position mode activation. A nonzero index gives DriveUnit1.
            return 
                axisIndex == 0 ?
                    "ActivateProfilePositionModeDriveUnit0"
                :   "ActivateProfilePositionModeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Positioning
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodPositioning(int axisIndex)
        {
            // Positioning command. It is distinct from DirectPositioning below.
            return 
                axisIndex == 0 ?
                    "PositioningDriveUnit0"
                :   "PositioningDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to DirectPositioning
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDirectPositioning(int axisIndex)
        {
            // Direct positioning command. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "DirectPositioningDriveUnit0"
                :   "DirectPositioningDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Dynamic Data 
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadDynamicData(int axisIndex)
        {
            // Dynamic data upload. The undocked variant below uses a different command name.
            return
                axisIndex == 0 ?
                    "UploadDynamicDataDriveUnit0"
                :   "UploadDynamicDataDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Dynamic Data Undocked
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadDynamicDataUndocked(int axisIndex)
        {
            // Undocked dynamic data upload, chosen per axis the same way.
            return
                axisIndex == 0 ?
                    "UploadDynamicDataUndockedDriveUnit0"
                :   "UploadDynamicDataUndockedDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload EA88 Option Card Status
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadEa88OptionCardStatus(int axisIndex)
        {
            // The command string uses "EA88" in capitals while the method name uses "Ea88".
            // Callers match on the string, not on the method name.
            return
                axisIndex == 0 ?
                    "UploadEA88OptionCardStatusDriveUnit0"
                :   "UploadEA88OptionCardStatusDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload Manual Movement Data
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadManualMovementData(int axisIndex)
        {
            // Manual movement data upload. Only index 0 selects DriveUnit0.
            return
                axisIndex == 0 ?
                    "UploadManualMovementDataDriveUnit0"
                :   "UploadManualMovementDataDriveUnit1"
                ;
        }


        /// <summary>
        /// Gets communication method to upload Motor And Axis Configuration
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadMotorAndAxisConfiguration(int axisIndex)
        {
            // Motor and axis configuration upload. Any other index selects DriveUnit1.
            return 
                axisIndex == 0 ?
                    "UploadMotorAndAxisConfigurationDriveUnit0"
                :   "UploadMotorAndAxisConfigurationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload CanBus Configuration
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadCanBusConfiguration(int axisIndex)
        {
            // There is only an upload name for CAN bus configuration, chosen per axis.
            return
                axisIndex == 0 ?
                    "UploadCanBusConfigurationDriveUnit0"
                :   "UploadCanBusConfigurationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to download Motor And Axis Configuration
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDownloadMotorAndAxisConfiguration(int axisIndex)
        {
            // Motor and axis configuration download, paired with the upload above.
            return
                axisIndex == 0 ?
                    "DownloadMotorAndAxisConfigurationDriveUnit0"
                :   "DownloadMotorAndAxisConfigurationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to upload TraceState
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadTraceState(int axisIndex)
        {
            // Reads the trace state. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "UploadTraceStateDriveUnit0"
                :   "UploadTraceStateDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ForceTrace
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodForceTrace(int axisIndex)
        {
            // Force trace command, using the zero-or-otherwise axis rule.
            return
                axisIndex == 0 ?
                    "ForceTraceDriveUnit0"
                :   "ForceTraceDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to EnableTrace
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodEnableTrace(int axisIndex)
        {
            // Enable trace command. Disabling uses a separate name.
            return 
                axisIndex == 0 ?
                    "EnableTraceDriveUnit0"
                :   "EnableTraceDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to DisableTrace
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodDisableTrace(int axisIndex)
        {
            // Disable trace command. A nonzero index gives DriveUnit1.
            return
                axisIndex == 0 ?
                    "DisableTraceDriveUnit0"
                :   "DisableTraceDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to SaveEncoderSettings
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodSaveEncoderSettings(int axisIndex)
        {
            // Save encoder settings command, selected per axis.
            return
                axisIndex == 0 ?
                    "SaveEncoderSettingsDriveUnit0"
                :   "SaveEncoderSettingsDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Homing
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodHoming(int axisIndex)
        {
            // Starts homing. This is separate from the homing page transfers.
            return 
                axisIndex == 0 ?
                    "HomingDriveUnit0"
                :   "HomingDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Stop
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStop(int axisIndex)
        {
            // Stop command. For an unexpected index it targets DriveUnit1, not both units.
            return
                axisIndex == 0 ?
                    "StopDriveUnit0"
                :   "StopDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to StartJogPositive
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStartJogPositive(int axisIndex)
        {
            // Jog in the positive direction. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "StartJogPositiveDriveUnit0"
                :   "StartJogPositiveDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to StartJogNegative
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStartJogNegative(int axisIndex)
        {
            // Jog in the negative direction, using the same axis mapping.
            return
                axisIndex == 0 ?
                    "StartJogNegativeDriveUnit0"
                :   "StartJogNegativeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to SetSetpointValueToZero
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodSetSetpointValueToZero(int axisIndex)
        {
            // Sets the setpoint value to zero on one axis only.
            return 
                axisIndex == 0 ?
                    "SetSetpointValueToZeroDriveUnit0"
                :   "SetSetpointValueToZeroDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to AcknowledgeError
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodAcknowledgeError(int axisIndex)
        {
            // Error acknowledge command. Any index other than 0 yields DriveUnit1.
            return
                axisIndex == 0 ?
                    "AcknowledgeErrorDriveUnit0"
                :   "AcknowledgeErrorDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ActivateSynchronisation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodActivateSynchronisation(int axisIndex)
        {
            // Activates synchronisation. This is separate from the synchronisation page transfers.
            return
                axisIndex == 0 ?
                    "ActivateSynchronisationDriveUnit0"
                :   "ActivateSynchronisationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadSdStatus
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadSdStatus(int axisIndex)
        {
            // "ReadSdStatus" is used as it stands. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "ReadSdStatusDriveUnit0"
                :   "ReadSdStatusDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadStatus
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadStatus(int axisIndex)
        {
            // General status read, chosen per axis by comparison with 0.
            return
                axisIndex == 0 ?
                    "ReadStatusDriveUnit0"
                :   "ReadStatusDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadEnableOperation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadEnableOperation(int axisIndex)
        {
            // Reads the enable operation state. The write side uses WriteOperationEnable.
            return
                axisIndex == 0 ?
                    "ReadEnableOperationDriveUnit0"
                :   "ReadEnableOperationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadMemoryCardInitialized
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadMemoryCardInitialized(int axisIndex)
        {
            // Reads the memory card initialised flag for one axis.
            return
                axisIndex == 0 ?
                    "ReadMemoryCardInitializedDriveUnit0"
                :   "ReadMemoryCardInitializedDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadModeOfOperation
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadModeOfOperation(int axisIndex)
        {
            // Reads the mode of operation. A nonzero index gives DriveUnit1.
            return 
                axisIndex == 0 ?
                    "ReadModeOfOperationDriveUnit0"
                :   "ReadModeOfOperationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadFieldbusStatus
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadFieldbusStatus(int axisIndex)
        {
            // Reads the fieldbus status. Only 0 picks DriveUnit0.
            return 
                axisIndex == 0 ?
                    "ReadFieldbusStatusDriveUnit0"
                :   "ReadFieldbusStatusDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadDeviceError
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadDeviceError(int axisIndex)
        {
            // Reads the device error for the selected axis.
            return
                axisIndex == 0 ?
                    "ReadDeviceErrorDriveUnit0"
                :   "ReadDeviceErrorDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadDeviceWarning
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadDeviceWarning(int axisIndex)
        {
            // Reads the device warning. It is separate from the combined async read below.
            return
                axisIndex == 0 ?
                    "ReadDeviceWarningDriveUnit0"
                :   "ReadDeviceWarningDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadDeviceWarningErrorAsync
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadDeviceWarningErrorAsync(int axisIndex)
        {
            // Combined warning and error read, async variant, per axis.
            return
                axisIndex == 0 ?
                    "ReadDeviceWarningErrorAsyncDriveUnit0"
                :   "ReadDeviceWarningErrorAsyncDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to WriteTORNETORControlEnable
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteTORNETORControlEnable(int axisIndex)
        {
            // TORNETOR control enable command. Disabling uses its own name.
            return 
                axisIndex == 0 ?
                    "WriteTORNETORControlEnableDriveUnit0"
                :   "WriteTORNETORControlEnableDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to WriteTORNETORControlDisable
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteTORNETORControlDisable(int axisIndex)
        {
            // TORNETOR control disable command, using the same axis rule.
            return 
                axisIndex == 0 ? 
                    "WriteTORNETORControlDisableDriveUnit0"
                :   "WriteTORNETORControlDisableDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to ReadTORNETORControl
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadTORNETORControl(int axisIndex)
        {
            // Reads the TORNETOR control state. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "ReadTORNETORControlDriveUnit0"
                :   "ReadTORNETORControlDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to WriteOperationEnable
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteOperationEnable(int axisIndex)
        {
            // Writes operation enable. Any nonzero index targets DriveUnit1.
            return
                axisIndex == 0 ?
                    "WriteOperationEnableDriveUnit0"
                :   "WriteOperationEnableDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to WriteOperationDisable
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteOperationDisable(int axisIndex)
        {
            // Writes operation disable, paired with the enable name above.
            return 
                axisIndex == 0 ?
                    "WriteOperationDisableDriveUnit0"
                :   "WriteOperationDisableDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to LockController
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodLockController(int axisIndex)
        {
            // Lock controller command for one axis.
            return
                axisIndex == 0 ?
                    "LockControllerDriveUnit0"
                :   "LockControllerDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to UnlockController
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUnlockController(int axisIndex)
        {
            // Unlock controller command, mapped the same way as lock.
            return
                axisIndex == 0 ?
                    "UnlockControllerDriveUnit0"
                :   "UnlockControllerDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to UploadFactorGroupCan
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodUploadFactorGroupCan(int axisIndex)
        {
            // CAN factor group upload. This is separate from the page interface factor group
            // names.
            return
                axisIndex == 0 ?
                    "UploadFactorGroupCanDriveUnit0"
                :   "UploadFactorGroupCanDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to execute on pre download
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodPreDownload(int axisIndex)
        {
            // Name of the command run before a download. Index 0 gives DriveUnit0.
            return
                axisIndex == 0 ?
                    "PreDownloadDriveUnit0"
                :   "PreDownloadDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to execute on pre upload
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodPreUpload(int axisIndex)
        {
            // Name of the command run before an upload, using the same zero-or-otherwise rule.
            return
                axisIndex == 0 ?
                    "PreUploadDriveUnit0"
                :   "PreUploadDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Calibrate Encoder
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodCalibrateEncoder(int axisIndex)
        {
            // Encoder calibration start command. Only 0 selects the first unit.
            return
                axisIndex == 0 ?
                    "CalibrateEncoderDriveUnit0"
            :   "CalibrateEncoderDriveUnit1"
            ;
        }

        /// <summary>
        /// Gets communication method to ReadEncoderCalibrationStatusCode
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadEncoderCalibrationStatusCode(int axisIndex)
        {
            // Reads the encoder calibration status code for the selected axis.
            return 
                axisIndex == 0 ?
                    "ReadEncoderCalibrationStatusCodeDriveUnit0"
                :   "ReadEncoderCalibrationStatusCodeDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to StopCalibration
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodStopCalibration(int axisIndex)
        {
            // Stops the calibration. A nonzero index gives DriveUnit1.
            return
                axisIndex == 0 ?
                    "StopCalibrationDriveUnit0"
                :   "StopCalibrationDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to Read Motor RatedCurrent
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodReadMotorRatedCurrent(int axisIndex)
        {
             // Reads the motor rated current. Index 0 gives DriveUnit0.
             return
                axisIndex == 0 ?
                    "ReadMotorRatedCurrentDriveUnit0"
                :   "ReadMotorRatedCurrentDriveUnit1"
                ;
        }

        /// <summary>
        /// Gets communication method to WriteMotorRatedCurrent
        /// </summary>
        /// <param name="axisIndex"> axisIndex of CMMXBase</param>
        /// <returns>string method</returns>
        public static string GetMethodWriteMotorRatedCurrent(int axisIndex)
        {
            // Writes the motor rated current, paired with the read above.
            return
                axisIndex == 0 ?
                    "WriteMotorRatedCurrentDriveUnit0"
                :   "WriteMotorRatedCurrentDriveUnit1"
                ;
        }
        #endregion
    }
}
