#pragma warning disable 1591

using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    #region Enumerationen in der XML-Datei

    public static partial class Enumerations
    {
        #region EnumDefinition MMBase
        /// <summary>
		/// Information on the method used for specifying the position: 
		/// 0 - Absolute position 
		/// 1 - Position relative to the motor’s actual position 
		/// 2 - Position relative to the motor’s setpoint position 
		/// 3 - Position relative to the target position 
		/// 4 - Capture of the position relative to I_ABS_INC.1 
		/// 5 - Capture of the position relative to I_ABS_INC.2
		/// </summary>
        public static partial class MMBase
        {
            private static List<EnumEntry> _allEntries = new List<EnumEntry>();

			static MMBase()
            {
			Definition = new EnumDefinition(_allEntries, 1012u, "MMBase", 4u, false, default(FileSourceEnum));
			MM_ABSOLUTE_POSITION = new EnumEntry(0, "MM_ABSOLUTE_POSITION",_allEntries, Definition);
			_allEntries.Add(MM_ABSOLUTE_POSITION);
			MM_RELATIVE_ACTUAL_POSITION = new EnumEntry(1, "MM_RELATIVE_ACTUAL_POSITION",_allEntries, Definition);
			_allEntries.Add(MM_RELATIVE_ACTUAL_POSITION);
			MM_RELATIVE_SETPOINT_POSITION = new EnumEntry(2, "MM_RELATIVE_SETPOINT_POSITION",_allEntries, Definition);
			_allEntries.Add(MM_RELATIVE_SETPOINT_POSITION);
			MM_RELATIVE_TARGET_POSITION = new EnumEntry(3, "MM_RELATIVE_TARGET_POSITION",_allEntries, Definition);
			_allEntries.Add(MM_RELATIVE_TARGET_POSITION);
			MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0 = new EnumEntry(4, "MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0",_allEntries, Definition);
			_allEntries.Add(MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0);
			MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1 = new EnumEntry(5, "MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1",_allEntries, Definition);
			_allEntries.Add(MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1);
			}
        }
        #endregion EnumDefinition MMBase

        #region EnumDefinition SwitchingFrequency
        /// <summary>
		/// This declaration gives the possible switching frequencies. To do this, the enumeration specifies their assigned value as follows:
		///   0: no switching frequency available yet 
		///   4000: 4 kHz 
		///   8000: 8 kHz 
		///   16000: 16 kHz 
		///   20000: 20 kHz 
		///   24000: 24 kHz 
		///   25000: 25 kHz 
		///   32000: 32 kHz 
		///   40000: 40 kHz 
		///   50000: 50 kHz
		/// You can change the switching frequency under task I_SW_FREQ_SEL.
		/// </summary>
        public static class SwitchingFrequency
        {
            private static List<EnumEntry> _allEntries = new List<EnumEntry>();

            public static EnumEntry sfNotAvailable { get; }
            public static EnumEntry sf4kHz { get; }
            public static EnumEntry sf8kHz { get; }
            public static EnumEntry sf16kHz { get; }
            public static EnumEntry sf20kHz { get; }
            public static EnumEntry sf24kHz { get; }
            public static EnumEntry sf25kHz { get; }
            public static EnumEntry sf32kHz { get; }
            public static EnumEntry sf40kHz { get; }
            public static EnumEntry sf50kHz { get; }

            public static EnumDefinition Definition { get; } = new EnumDefinition(_allEntries, 1014u, "SwitchingFrequency", 4u, false, default(FileSourceEnum));

			static SwitchingFrequency()
            {
			sfNotAvailable = new EnumEntry(0, "sfNotAvailable",_allEntries, Definition);
			_allEntries.Add(sfNotAvailable);
			sf4kHz = new EnumEntry(4000, "sf4kHz",_allEntries, Definition);
			_allEntries.Add(sf4kHz);
			sf8kHz = new EnumEntry(8000, "sf8kHz",_allEntries, Definition);
			_allEntries.Add(sf8kHz);
			sf16kHz = new EnumEntry(16000, "sf16kHz",_allEntries, Definition);
			_allEntries.Add(sf16kHz);
			sf20kHz = new EnumEntry(20000, "sf20kHz",_allEntries, Definition);
			_allEntries.Add(sf20kHz);
			sf24kHz = new EnumEntry(24000, "sf24kHz",_allEntries, Definition);
			_allEntries.Add(sf24kHz);
			sf25kHz = new EnumEntry(25000, "sf25kHz",_allEntries, Definition);
			_allEntries.Add(sf25kHz);
			sf32kHz = new EnumEntry(32000, "sf32kHz",_allEntries, Definition);
			_allEntries.Add(sf32kHz);
			sf40kHz = new EnumEntry(40000, "sf40kHz",_allEntries, Definition);
			_allEntries.Add(sf40kHz);
			sf50kHz = new EnumEntry(50000, "sf50kHz",_allEntries, Definition);
			_allEntries.Add(sf50kHz);
			}
        }
        #endregion EnumDefinition SwitchingFrequency

        #region EnumDefinition TemperatureSensorType
        /// <summary>
		/// This declaration gives the possible temperature sensors. To do this, the declaration gives their assigned number.	
		/// Sensor polarity:
		/// Positive: The value of the temperature sensor increases if the temperature increases.
		/// Negative: The value of the temperature sensor decreases if the temperature increases.
		/// </summary>
        public static class TemperatureSensorType
        {
            private static List<EnumEntry> _allEntries = new List<EnumEntry>();

            public static EnumEntry TEMPSENSOR_TYPE_NOT_CONNECTED { get; }
            public static EnumEntry TEMPSENSOR_TYPE_GENERIC_LINEAR { get; }
            public static EnumEntry TEMPSENSOR_TYPE_PTC { get; }
            public static EnumEntry TEMPSENSOR_TYPE_NTC { get; }
            public static EnumEntry TEMPSENSOR_TYPE_KTY81_1_KTY82_1 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_KTY81_2_KTY82_2 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_KTY83_1 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_KTY84_1 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_PT10 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_PT100 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_PT500 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_PT1000 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_DIGITAL_OPENER { get; }
            public static EnumEntry TEMPSENSOR_TYPE_DIGITAL_CLOSER { get; }
            public static EnumEntry TEMPSENSOR_TYPE_VISHAY_TFPT_2K2 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR { get; }
            public static EnumEntry TEMPSENSOR_TYPE_TI_LM20 { get; }
            public static EnumEntry TEMPSENSOR_TYPE_ENCODER { get; }

            public static EnumDefinition Definition { get; } = new EnumDefinition(_allEntries, 1018, "TemperatureSensorType", 4, false, default(FileSourceEnum));

            static TemperatureSensorType()
            {
                TEMPSENSOR_TYPE_NOT_CONNECTED = new EnumEntry(0,"TEMPSENSOR_TYPE_NOT_CONNECTED", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_NOT_CONNECTED);
                TEMPSENSOR_TYPE_GENERIC_LINEAR = new EnumEntry(1,"TEMPSENSOR_TYPE_GENERIC_LINEAR", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_GENERIC_LINEAR);
                TEMPSENSOR_TYPE_PTC = new EnumEntry(2,"TEMPSENSOR_TYPE_PTC", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_PTC);
                TEMPSENSOR_TYPE_NTC = new EnumEntry(3,"TEMPSENSOR_TYPE_NTC", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_NTC);
                TEMPSENSOR_TYPE_KTY81_1_KTY82_1 = new EnumEntry(100,"TEMPSENSOR_TYPE_KTY81_1_KTY82_1", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_KTY81_1_KTY82_1);
                TEMPSENSOR_TYPE_KTY81_2_KTY82_2 = new EnumEntry(101,"TEMPSENSOR_TYPE_KTY81_2_KTY82_2", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_KTY81_2_KTY82_2);
                TEMPSENSOR_TYPE_KTY83_1 = new EnumEntry(102,"TEMPSENSOR_TYPE_KTY83_1", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_KTY83_1);
                TEMPSENSOR_TYPE_KTY84_1 = new EnumEntry(103,"TEMPSENSOR_TYPE_KTY84_1", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_KTY84_1);
                TEMPSENSOR_TYPE_PT10 = new EnumEntry(200,"TEMPSENSOR_TYPE_PT10", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_PT10);
                TEMPSENSOR_TYPE_PT100 = new EnumEntry(201,"TEMPSENSOR_TYPE_PT100", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_PT100);
                TEMPSENSOR_TYPE_PT500 = new EnumEntry(202,"TEMPSENSOR_TYPE_PT500", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_PT500);
                TEMPSENSOR_TYPE_PT1000 = new EnumEntry(203,"TEMPSENSOR_TYPE_PT1000", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_PT1000);
                TEMPSENSOR_TYPE_DIGITAL_OPENER = new EnumEntry(300,"TEMPSENSOR_TYPE_DIGITAL_OPENER", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_DIGITAL_OPENER);
                TEMPSENSOR_TYPE_DIGITAL_CLOSER = new EnumEntry(301,"TEMPSENSOR_TYPE_DIGITAL_CLOSER", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_DIGITAL_CLOSER);
                TEMPSENSOR_TYPE_VISHAY_TFPT_2K2 = new EnumEntry(400,"TEMPSENSOR_TYPE_VISHAY_TFPT_2K2", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_VISHAY_TFPT_2K2);
                TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR = new EnumEntry(401,"TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR);
                TEMPSENSOR_TYPE_TI_LM20 = new EnumEntry(501,"TEMPSENSOR_TYPE_TI_LM20", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_TI_LM20);
                TEMPSENSOR_TYPE_ENCODER = new EnumEntry(1000,"TEMPSENSOR_TYPE_ENCODER", _allEntries, Definition);
                _allEntries.Add(TEMPSENSOR_TYPE_ENCODER);
            }
        }
        #endregion EnumDefinition TemperatureSensorType 

        #region EnumDefinition MemoryStatus
        /// <summary>
		/// The enumeration gives the status of the non-volatile internal memory of the devices. The following memory may be available:
		/// MEM_Init: The device is starting up. 
		/// MEM_Idle: The device is idle. 
		/// MEM_Busy: The device is busy.
		/// </summary>
        public static class MemoryStatus
        {
            private static List<EnumEntry> _allEntries = new List<EnumEntry>();

            public static EnumEntry MEM_Init { get; }
            public static EnumEntry MEM_Idle { get; }
            public static EnumEntry MEM_Busy { get; }

            public static EnumDefinition Definition { get; } = new EnumDefinition(_allEntries, 1019u, "MemoryStatus", 4u, false, default(FileSourceEnum));

			static MemoryStatus()
            {
			MEM_Init = new EnumEntry(0, "MEM_Init",_allEntries, Definition);
			_allEntries.Add(MEM_Init);
			MEM_Idle = new EnumEntry(1, "MEM_Idle",_allEntries, Definition);
			_allEntries.Add(MEM_Idle);
			MEM_Busy = new EnumEntry(2, "MEM_Busy",_allEntries, Definition);
			_allEntries.Add(MEM_Busy);
			}
        }
        #endregion EnumDefinition MemoryStatus

        #region EnumDefinition EcEsmState
        /// <summary>
		/// The device can have the following EtherCAT slave state machine (ESM) states:
		///  EC_ESM_INIT - The device is in INIT state. 
		///  EC_ESM_BOOT - The device is in BOOT state and will perform the following actions: 
		///  - It loads data stored in the device’s on-board flash into the controller and runs the firmware. 
		///  - It loads the controller firmware from the on-board flash and runs it. 
		///  EC_ESM_PREOP - The device is in the pre-operational state. 
		///  EC_ESM_SAFEOP - The device is in the safe-operational state. 
		///  EC_ESM_OP - The device is in the operational state.
		/// </summary>
        public static class EcEsmState
        {
            private static List<EnumEntry> _allEntries = new List<EnumEntry>();

            public static EnumEntry EC_ESM_INIT { get; }
            public static EnumEntry EC_ESM_BOOT { get; }
            public static EnumEntry EC_ESM_PREOP { get; }
            public static EnumEntry EC_ESM_SAFEOP { get; }
            public static EnumEntry EC_ESM_OP { get; }

            public static EnumDefinition Definition { get; } = new EnumDefinition(_allEntries, 1020u, "EcEsmState", 4u, false, default(FileSourceEnum));

			static EcEsmState()
            {
			EC_ESM_INIT = new EnumEntry(0, "EC_ESM_INIT",_allEntries, Definition);
			_allEntries.Add(EC_ESM_INIT);
			EC_ESM_BOOT = new EnumEntry(1, "EC_ESM_BOOT",_allEntries, Definition);
			_allEntries.Add(EC_ESM_BOOT);
			EC_ESM_PREOP = new EnumEntry(2, "EC_ESM_PREOP",_allEntries, Definition);
			_allEntries.Add(EC_ESM_PREOP);
			EC_ESM_SAFEOP = new EnumEntry(3, "EC_ESM_SAFEOP",_allEntries, Definition);
			_allEntries.Add(EC_ESM_SAFEOP);
			EC_ESM_OP = new EnumEntry(4, "EC_ESM_OP",_allEntries, Definition);
			_allEntries.Add(EC_ESM_OP);
			}
        }
        #endregion EnumDefinition EcEsmState

        #region EnumDefinition C4smState
        /// <summary>
		/// The CiA 402 state machine can be in one of the following states:
		///  C4SM_SWITCH_ON_DISABLED - The drive is in the "Switch on disabled" status. This is the idle status. 
		///  C4SM_READY_TO_SWITCH_ON - The drive is in the “Ready to switch on" status. 
		///  C4SM_SWITCHED_ON - The drive is in the “Switched on” status. 
		///  C4SM_OPERATION_ENABLED  - The drive is in the “Operation enabled" status. 
		///  C4SM_QUICKSTOP - The drive is in the “Quickstop active” status. 
		///  C4SM_FAULT_REACTION_ACTIVE - The drive is in the “Fault reaction active” status. 
		///  C4SM_FAULT - The drive’s final status. A fault has occurred. 
		///  NOT_READY_TO_SWITCH_ON - The drive is in the “Not ready for switching on" status.
		/// </summary>
        public static partial class C4smState
        {
            public static EnumEntry C4SM_SWITCH_ON_DISABLED { get; }
            public static EnumEntry C4SM_READY_TO_SWITCH_ON { get; }
            public static EnumEntry C4SM_SWITCHED_ON { get; }
            public static EnumEntry C4SM_OPERATION_ENABLED { get; }
            public static EnumEntry C4SM_QUICKSTOP { get; }
            public static EnumEntry C4SM_FAULT_REACTION_ACTIVE { get; }
            public static EnumEntry C4SM_FAULT { get; }
            public static EnumEntry C4SM_NOT_READY_TO_SWITCH_ON { get; }

            public static EnumDefinition Definition { get; }
        }
        #endregion EnumDefinition C4smState 
    }
    #endregion Enumerationen in der XML-Datei
}
#pragma warning restore 1591
