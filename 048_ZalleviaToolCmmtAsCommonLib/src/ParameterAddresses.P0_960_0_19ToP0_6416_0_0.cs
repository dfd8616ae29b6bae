namespace Zallevia.Tool.CmmtAs.CommonLib {
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Static class provides the ParameterAddress for the CmmtAs.
    /// This class based on the Parameter Reference CMMT_AS_FW_v2_5_3.
    /// </summary>
    public static partial class ParameterAddresses {
        /// <summary>
        /// Gets the address for the parameter P-0-960.0.19
        /// </summary>
        public static ParameterAddress P0_960_0_19 { get { return new ParameterAddress("CHAR", 0, 960, 0, 19); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.20
        /// </summary>
        public static ParameterAddress P0_960_0_20 { get { return new ParameterAddress("CHAR", 0, 960, 0, 20); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.21
        /// </summary>
        public static ParameterAddress P0_960_0_21 { get { return new ParameterAddress("CHAR", 0, 960, 0, 21); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.22
        /// </summary>
        public static ParameterAddress P0_960_0_22 { get { return new ParameterAddress("CHAR", 0, 960, 0, 22); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.23
        /// </summary>
        public static ParameterAddress P0_960_0_23 { get { return new ParameterAddress("CHAR", 0, 960, 0, 23); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.24
        /// </summary>
        public static ParameterAddress P0_960_0_24 { get { return new ParameterAddress("CHAR", 0, 960, 0, 24); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.25
        /// </summary>
        public static ParameterAddress P0_960_0_25 { get { return new ParameterAddress("CHAR", 0, 960, 0, 25); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.26
        /// </summary>
        public static ParameterAddress P0_960_0_26 { get { return new ParameterAddress("CHAR", 0, 960, 0, 26); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.27
        /// </summary>
        public static ParameterAddress P0_960_0_27 { get { return new ParameterAddress("CHAR", 0, 960, 0, 27); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.28
        /// </summary>
        public static ParameterAddress P0_960_0_28 { get { return new ParameterAddress("CHAR", 0, 960, 0, 28); } }

        /// <summary>
        /// Gets the address for the parameter P-0-960.0.29
        /// </summary>
        public static ParameterAddress P0_960_0_29 { get { return new ParameterAddress("CHAR", 0, 960, 0, 29); } }

        /// <summary>
        /// Gets the address for the parameter P-0-961.0
        /// Total number of bytes available for storage of data in non volatile memory
        /// </summary>
        public static ParameterAddress P0_961_0_0 { get { return new ParameterAddress("UINT32", 0, 961, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-962.0
        /// Total number of available data record entries for storage in non volatile memory.
        /// </summary>
        public static ParameterAddress P0_962_0_0 { get { return new ParameterAddress("UINT32", 0, 962, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-963.0
        /// Number of data record entries still available for storage in non volatile memory.
        /// </summary>
        public static ParameterAddress P0_963_0_0 { get { return new ParameterAddress("UINT32", 0, 963, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-964.0
        /// Minimum number of bytes, which can be stored with a single storing command in non volatile memory.
        /// </summary>
        public static ParameterAddress P0_964_0_0 { get { return new ParameterAddress("UINT32", 0, 964, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-965.0
        /// Firmware management state
        /// </summary>
        public static ParameterAddress P0_965_0_0 { get { return new ParameterAddress("FirmwareManagementState", 0, 965, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-966.0
        /// Maximum number of bytes, which can be stored with a single storing command in non volatile memory.
        /// </summary>
        public static ParameterAddress P0_966_0_0 { get { return new ParameterAddress("UINT32", 0, 966, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.0
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_0 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.1
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_1 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 1); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.2
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_2 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 2); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.3
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_3 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 3); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.4
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_4 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 4); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.5
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_5 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 5); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.6
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_6 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 6); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.7
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_7 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 7); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.8
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_8 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 8); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.9
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_9 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 9); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.10
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_10 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 10); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.11
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_11 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 11); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.12
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_12 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 12); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.13
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_13 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 13); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.14
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_14 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 14); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.15
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_15 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 15); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.16
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_16 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 16); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.17
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_17 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 17); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.18
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_18 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 18); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.19
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_19 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 19); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.20
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_20 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 20); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.21
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_21 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 21); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.22
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_22 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 22); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.23
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_23 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 23); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.24
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_24 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 24); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.25
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_25 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 25); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.26
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_26 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 26); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.27
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_27 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 27); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.28
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_28 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 28); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9550.0.29
        /// This parameter stores the backup values for the named firmware parameter 0, reboot required.
        /// </summary>
        public static ParameterAddress P0_9550_0_29 { get { return new ParameterAddress("CHAR", 0, 9550, 0, 29); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9560.0.0
        /// This parameter stores the value of device parameter [x] at the time the last power cycle was performed.
        /// </summary>
        public static ParameterAddress P0_9560_0_0 { get { return new ParameterAddress("UINT32", 0, 9560, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9570.0.0
        /// This parameter stores the value of device parameter [x] after shrinking the RLB(RuntimeLoadableBlock).
        /// </summary>
        public static ParameterAddress P0_9570_0_0 { get { return new ParameterAddress("UINT32", 0, 9570, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9580.0.0
        /// This parameter stores the value of device parameter [x] after expanding the RLB(RuntimeLoadableBlock).
        /// </summary>
        public static ParameterAddress P0_9580_0_0 { get { return new ParameterAddress("UINT32", 0, 9580, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9590.0.0
        /// This parameter stores the configured PLC cycle time, identified by asynchron (asynchron bit is set and synchron bit is reset-i.e.536870912) or configured value (in microseconds), at the time the last power cycle was performed.
        /// </summary>
        public static ParameterAddress P0_9590_0_0 { get { return new ParameterAddress("UINT32", 0, 9590, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9600.0.0
        /// This parameter stores the diagnosis level information, with the most significant value.
        /// This parameter would be set for valid S-0-1031/S-0-1034 input values and firmware update operation, during the phase ABORTING.
        /// </summary>
        public static ParameterAddress P0_9600_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9600, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9601.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during the phase ABORTING.
        /// </summary>
        public static ParameterAddress P0_9601_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9601, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9602.0.0
        /// This parameter stores the diagnosis level for transition verification S-0-1036, during the phase PREPARED state.
        /// </summary>
        public static ParameterAddress P0_9602_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9602, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9603.0.0
        /// This parameter stores the diagnosis options for transition verification S-0-1039, during the phase PREPARED state.
        /// </summary>
        public static ParameterAddress P0_9603_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9603, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9604.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, during the phase FLASHED state.
        /// </summary>
        public static ParameterAddress P0_9604_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9604, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9605.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during the phase FLASHED state.
        /// </summary>
        public static ParameterAddress P0_9605_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9605, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9606.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, during the phase ACTIVE state.
        /// </summary>
        public static ParameterAddress P0_9606_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9606, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9607.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during the phase ACTIVE state.
        /// </summary>
        public static ParameterAddress P0_9607_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9607, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9608.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, after phase changed from BEFORE_AIM state.
        /// </summary>
        public static ParameterAddress P0_9608_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9608, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9609.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, after phase changed from BEFORE_AIM state.
        /// </summary>
        public static ParameterAddress P0_9609_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9609, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9610.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, during SENDING phase state.
        /// </summary>
        public static ParameterAddress P0_9610_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9610, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9611.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during SENDING phase state.
        /// </summary>
        public static ParameterAddress P0_9611_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9611, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9612.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, after phase changed between SENDING and RECEIVING state.
        /// </summary>
        public static ParameterAddress P0_9612_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9612, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9613.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, after phase changed between SENDING and RECEIVING state.
        /// </summary>
        public static ParameterAddress P0_9613_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9613, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9614.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, during the phase RECIEVING state.
        /// </summary>
        public static ParameterAddress P0_9614_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9614, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9615.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during the phase RECIEVING state.
        /// </summary>
        public static ParameterAddress P0_9615_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9615, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9616.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, after phase changed from HOLDING state.
        /// </summary>
        public static ParameterAddress P0_9616_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9616, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9617.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, after phase changed from HOLDING state.
        /// </summary>
        public static ParameterAddress P0_9617_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9617, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9618.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, after phase changed between SENDING and RECEIVING state.
        /// </summary>
        public static ParameterAddress P0_9618_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 9618, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9619.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, after phase changed between SENDING and RECEIVING state.
        /// </summary>
        public static ParameterAddress P0_9619_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 9619, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-9620.0.0
        /// This parameter stores the Drive-Control-System ID Number when performing power cycle.
        /// </summary>
        public static ParameterAddress P0_9620_0_0 { get { return new ParameterAddress("UINT08", 0, 9620, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526915.0.0
        /// This parameter stores the diagnosis options value used for setting the diagnosis configuration, during sending phase state. Note: This diagnosis options value is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526915_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 526915, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526916.0.0
        /// This parameter stores diagnosis level information, with the most significant value after phase changed between SENDING and RECEIVING state.Note: The diagnosis level is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526916_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 526916, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-10151.0.0
        /// This parameter is used for storing the firmware file length received during before aim state.
        /// </summary>
        public static ParameterAddress P0_10151_0_0 { get { return new ParameterAddress("UINT32", 0, 10151, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-10152.0.0
        /// This parameter is used for storing the checksum received during before aim phase.
        /// </summary>
        public static ParameterAddress P0_10152_0_0 { get { return new ParameterAddress("UINT32", 0, 10152, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-10153.0.0
        /// This parameter is the firmware source Id received during before aim phase.
        /// </summary>
        public static ParameterAddress P0_10153_0_0 { get { return new ParameterAddress("UINT32", 0, 10153, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526774.0.0
        /// This parameter is used for storing the diagnosis level value that sets the diagnosis level, during the phase ABORTING. Note: This diagnosis level value is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526774_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 526774, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526775.0.0
        /// This parameter stores diagnosis level information, with the most significant value for transition verification, during the phase ACTIVE state. Note: The diagnosis level is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526775_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 526775, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526776.0.0
        /// THe parameter is used to store the diagnosis options value used for setting the diagnosis configuration, during the phase ACTIVE state. Note: This diagnosis value is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526776_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 526776, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-526777.0.0
        /// This parameter is used to store the diagnosis options value used for setting the diagnosis configuration, during the phase ACTIVE state. Note: This diagnosis value is valid for the firmware version in feature level below V03.10 and V03.10L4018.
        /// </summary>
        public static ParameterAddress P0_526777_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 526777, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-640.0.0
        /// This parameter holds the downloaded extrapolation value.
        /// </summary>
        public static ParameterAddress P0_640_0_0 { get { return new ParameterAddress("SINT64", 0, 640, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-641.0.0
        /// This parameter holds the total number of sample values which have been stored in the extrapolation parameter P-0-640, within a duration of time.
        /// </summary>
        public static ParameterAddress P0_641_0_0 { get { return new ParameterAddress("UINT32", 0, 641, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-642.0.0
        /// This parameter holds the diagnosis level information, with the most significant value during the phase UPDATING_d.
        /// </summary>
        public static ParameterAddress P0_642_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 642, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-643.0.0
        /// This parameter holds the diagnosis options value and is used for setting the diagnosis configuration on UDC v2 firmware, during the phase UPDATING_d.
        /// </summary>
        public static ParameterAddress P0_643_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 643, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-644.0.0
        /// This parameter holds the diagnosis level information, with the most significant value after phase changed to EXTRAPOLATION_DATA_RECEIVED state.
        /// </summary>
        public static ParameterAddress P0_644_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 644, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-645.0.0
        /// This parameter holds the diagnosis options value and is used for setting the diagnosis configuration on UDC v2 firmware, after phase changed to EXTRAPOLATION_DATA_RECEIVED state.
        /// </summary>
        public static ParameterAddress P0_645_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 645, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-646.0.0
        /// This parameter holds the diagnosis level information, with the most significant value after seen phase reset event.
        /// </summary>
        public static ParameterAddress P0_646_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 646, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-647.0.0
        /// This parameter holds the diagnosis options value and is used for setting the diagnosis configuration on UDC v2 firmware, when seen phase reset event.
        /// </summary>
        public static ParameterAddress P0_647_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 647, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-648.0.0
        /// This parameter holds the diagnosis level information, with the most significant value after seen reaching timeout event.
        /// </summary>
        public static ParameterAddress P0_648_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 648, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-649.0.0
        /// This parameter holds the diagnosis options value and is used for setting the diagnosis configuration on UDC v2 firmware, when seen reaching timeout event.
        /// </summary>
        public static ParameterAddress P0_649_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 649, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6410.0.0
        /// This parameter holds the diagnosis level information, when log_info is getting requested during UDC v2 firmware updating.
        /// </summary>
        public static ParameterAddress P0_6410_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 6410, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6411.0.0
        /// This parameter holds the diagnosis options value, when log_info is getting requested during UDC v2 firmware updating. Default value is 0x02C00000 (error class 2 and Class message mask).
        /// </summary>
        public static ParameterAddress P0_6411_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 6411, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6412.0.0
        /// This parameter contains the current sample number being requested by FWM.
        /// </summary>
        public static ParameterAddress P0_6412_0_0 { get { return new ParameterAddress("UINT32", 0, 6412, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6413.0.0
        /// This parameter contains the entire length of transmitting the sample data when FWM requests for reading samples.
        /// </summary>
        public static ParameterAddress P0_6413_0_0 { get { return new ParameterAddress("UINT32", 0, 6413, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6414.0.0
        /// This parameter contains the maximum number of samples that are being recorded.
        /// </summary>
        public static ParameterAddress P0_6414_0_0 { get { return new ParameterAddress("UINT32", 0, 6414, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6415.0.0
        /// This parameter is reserved and always contains ZERO.
        /// </summary>
        public static ParameterAddress P0_6415_0_0 { get { return new ParameterAddress("BOOL", 0, 6415, 0, 0); } }

        /// <summary>
        /// Gets the address for the parameter P-0-6416.0.0
        /// This parameter contains the sample period in microseconds.
        /// </summary>
        public static ParameterAddress P0_6416_0_0 { get { return new ParameterAddress("UINT32", 0, 6416, 0, 0); } }
    }
}
