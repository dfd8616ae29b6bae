namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// List of predefined constants that could been used within the Drive object.
    /// </summary>
    public sealed class CMAXConstants
    {
        /// <summary>
        /// Length of one transmission block including all types of bytes without
        /// user data.
        /// </summary>
        public const int BlockLength = 27;
        /// <summary>
        /// Additional tolerance when checking fitting position within the
        /// project size.
        /// </summary>
        public const double FittingPositionTolerance = 3;
        /// <summary>
        /// The TORNETOR control cycle time.
        /// </summary>
        public const int ReadTORNETORControlCycleTime = 1000;
        /// <summary>
        /// A RS232 receive end sign.
        /// </summary>
        public const char RS232ReceiveEndSign = (char)0x11;
        /// <summary>
        /// A Ethernet receive end sign.
        /// </summary>
        public const char EthernetReceiveEndSign = (char)0x55AA;
        /// <summary>
        /// An RS232 send end sign.
        /// </summary>
        public const char RS232SendEndSign = (char)0x0D;
        /// <summary>
        /// An Ethernet send end sign.
        /// </summary>
        public const char EthernetSendEndSign = '\0';
        /// <summary>
        /// Prefix for the send command.
        /// </summary>
        public const string EthernetPrefixCpxFec = "!49";
        /// <summary>
        /// Tolerance for fitting the supply pressure.
        /// </summary>
        public const double SupplyPressureTolerance = 100000.0;
        /// <summary>
        /// Sensor length offset.
        /// </summary>
        public const double MMESensorlengthOffset = 28;
        /// <summary>
        /// Maximum cylinder diameter allowed.
        /// </summary>
        public const double MaxCylinderDiameter = 320;

        /// <summary>
        /// Proposed name for trace data files, given as a bare name with no folder or extension. As
        /// a const it is copied into referencing assemblies, which must be rebuilt if it changes.
        /// </summary>
        public const string TraceDataFileProposalName = "CMAX0176";

        /// <summary>
        /// The number of times a command should retried on error
        /// </summary>
        public const int RetryCount = 3;

        /// <summary>
        /// The timeout for the complete communication object when sending data.
        /// </summary>
        public const int SentTimeout = 200;

        /// <summary>
        /// The timeout for the complete communication object when receiving data.
        /// </summary>
        public const int ReceivedTimeout = 200;

        /// <summary>
        /// The timeout for the stream communication when receiving data.
        /// </summary>
        public const int StreamReceiveTimeout = 200;

        /// <summary>
        /// Degree unit factor
        /// </summary>
        public const double DegreeUnitFactor = 1;
        /// <summary>
        /// Foot unit factor
        /// </summary>
        public const double FootUnitFactor = 0.3048;
        /// <summary>
        /// Inch unite factor
        /// </summary>
        public const double InchUnitFactor = 25.4;
        /// <summary>
        /// Millimeter unit factor
        /// </summary>
        public const double MillimeterUnitFactor = 1;
        /// <summary>
        /// PoundForceFoot unit factor
        /// </summary>
        public const double PoundForceFootUnitFactor = 0.73756;
        /// <summary>
        /// PoundForce unit factor
        /// </summary>
        public const double PoundForceUnitFactor = 0.22481;
        /// <summary>
        /// PoundInchSquared unit factor
        /// </summary>
        public const double PoundInchSquaredUnitFactor = 0.3417;
        /// <summary>
        /// PoundPerInchSquared unit factor
        /// </summary>
        public const double PoundPerInchSquaredUnitFactor = 0.0001450377;
        /// <summary>
        /// Pound unit factor
        /// </summary>
        public const double PoundUnitFactor = 2.204623;

        /// <summary>
        /// These folder names are bare relative names with no separator or drive. They resolve
        /// against whatever base folder they are combined with.
        /// </summary>
        public const string DownloadDirectory = "Download";
        public const string FirmwareDirectory = "Firmware";
        public const string TraceDataDirectory = "TraceData";
        public const string UploadDirectory = "Upload";

        /// <summary>
        /// Private constructor prevents instantiation, while the class still contains the nested
        /// enums, reached as CMAXConstants.SynchronizationAction and so on. Each enum takes
        /// implicit values from 0 in declaration order, so inserting or reordering members changes
        /// the numbers behind existing names. For example, Cancel is 2 in SynchronizationAction but
        /// 3 in DataSynchronizationAction.
        /// </summary>
        private CMAXConstants()
        {
        }

        /// <summary>
        /// Synchronization action for setting a value.
        /// </summary>
        public enum SynchronizationAction
        {
            /// <summary>
            /// Read from device
            /// </summary>
            FromDevice,
            /// <summary>
            /// Write from project
            /// </summary>
            FromProject,
            /// <summary>
            /// Cancel
            /// </summary>
            Cancel
        }

        /// <summary>
        /// Data synchronization action.
        /// </summary>
        public enum DataSynchronizationAction
        {
            /// <summary>
            /// Upload
            /// </summary>
            Upload,
            /// <summary>
            ///  Download
            /// </summary>
            Download,
            /// <summary>
            /// Synchronization
            /// </summary>
            Sync,
            /// <summary>
            /// Cancel
            /// </summary>
            Cancel
        }

        /// <summary>
        /// Possibible hardware reset actions.
        /// </summary>
        public enum HardwareResetAction
        {
            /// <summary>
            /// Reset the device
            /// </summary>
            ResetDevice,
            /// <summary>
            /// Delete identification.
            /// </summary>
            DeleteIdentification,
            /// <summary>
            /// No action.
            /// </summary>
            NoAction,
            /// <summary>
            /// Cancel action
            /// </summary>
            Cancel
        }

        /// <summary>
        /// Options within the system of units changed dialog.
        /// </summary>
        public enum SystemOfUnitsAction
        {
            /// <summary>
            /// Apply new system of units.
            /// </summary>
            AcceptSystemOfUnits,
            /// <summary>
            ///  Reset device data.
            /// </summary>
            ResetDeviceData,
            /// <summary>
            /// Cancel operation.
            /// </summary>
            Cancel
        }
    }
}
