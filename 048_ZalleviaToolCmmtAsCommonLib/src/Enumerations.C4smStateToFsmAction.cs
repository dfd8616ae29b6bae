namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using System.Collections.Generic;

    /// <summary>
    /// These static classes represent enumeration definitions.
    /// </summary>
    public static partial class Enumerations
    {
        /// <summary>
        /// Wrapper for enum 'C4smState'.
        /// </summary>
        public static partial class C4smState
        {
            static C4smState()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // The list is handed to the definition while still empty and filled afterwards, so
                // the definition holds this same list rather than a copy made at construction;
                // entries added below are what the definition sees. The arguments 1021, 4 and
                // false are passed as they stand and must match what other code expects for this
                // enumeration.
                Definition = new EnumDefinition(valueList, 1021, "C4smState", 4, false, FileSourceEnum.XmlFile);
                // Each entry is created with a reference to both the shared list and the
                // definition, so Definition must be assigned before the first entry is
                // constructed; moving this line above the definition would pass a null definition.
                C4SM_SWITCH_ON_DISABLED = new EnumEntry(0, "C4SM_SWITCH_ON_DISABLED", valueList, Definition);
                // Entries are appended in declaration order, which gives the list order 0 through
                // 7 here; any code that walks the list sees this order, not a sorted one.
                valueList.Add(C4SM_SWITCH_ON_DISABLED);
                C4SM_READY_TO_SWITCH_ON = new EnumEntry(1, "C4SM_READY_TO_SWITCH_ON", valueList, Definition);
                valueList.Add(C4SM_READY_TO_SWITCH_ON);
                C4SM_SWITCHED_ON = new EnumEntry(2, "C4SM_SWITCHED_ON", valueList, Definition);
                valueList.Add(C4SM_SWITCHED_ON);
                C4SM_OPERATION_ENABLED = new EnumEntry(3, "C4SM_OPERATION_ENABLED", valueList, Definition);
                valueList.Add(C4SM_OPERATION_ENABLED);
                C4SM_QUICKSTOP = new EnumEntry(4, "C4SM_QUICKSTOP", valueList, Definition);
                valueList.Add(C4SM_QUICKSTOP);
                C4SM_FAULT_REACTION_ACTIVE = new EnumEntry(5, "C4SM_FAULT_REACTION_ACTIVE", valueList, Definition);
                valueList.Add(C4SM_FAULT_REACTION_ACTIVE);
                C4SM_FAULT = new EnumEntry(6, "C4SM_FAULT", valueList, Definition);
                valueList.Add(C4SM_FAULT);
                // The value 7 is added last even though the name reads as an earlier state, so
                // list order here does not follow state order and callers must not treat list
                // position as the numeric value.
                C4SM_NOT_READY_TO_SWITCH_ON = new EnumEntry(7, "C4SM_NOT_READY_TO_SWITCH_ON", valueList, Definition);
                valueList.Add(C4SM_NOT_READY_TO_SWITCH_ON);
            }
        }


        /// <summary>
        /// Wrapper for enum 'C4smOpm'.
        /// </summary>
        public static class C4smOpm
        {
            /// <summary>
            /// Value '-20' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_RECORD
            {
                get;
            }
            /// <summary>
            /// Value '-3' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_JOG
            {
                get;
            }
            /// <summary>
            /// Value '1' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_POSITION
            {
                get;
            }
            /// <summary>
            /// Value '3' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_VELOCITY
            {
                get;
            }
            /// <summary>
            /// Value '4' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_TORQUE
            {
                get;
            }
            /// <summary>
            /// Value '6' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_HOMING
            {
                get;
            }
            /// <summary>
            /// Value '8' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_POSITION
            {
                get;
            }
            /// <summary>
            /// Value '9' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_VELOCITY
            {
                get;
            }
            /// <summary>
            /// Value '10' of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_TORQUE
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'C4smOpm'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static C4smOpm()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // This definition differs from the others in passing 1 and true where most pass 4
                // and false; copying another wrapper's arguments here would change how this
                // enumeration is described.
                Definition = new EnumDefinition(valueList, 1022, "C4smOpm", 1, true, FileSourceEnum.XmlFile);
                // Values in this enumeration include negatives (-20 and -3) and have gaps (no 2, 5
                // or 7), so an entry's list index never equals its value; look entries up by
                // value, not by position.
                C4SM_OPM_PROFILE_RECORD = new EnumEntry(-20, "C4SM_OPM_PROFILE_RECORD", valueList, Definition);
                valueList.Add(C4SM_OPM_PROFILE_RECORD);
                C4SM_OPM_PROFILE_JOG = new EnumEntry(-3, "C4SM_OPM_PROFILE_JOG", valueList, Definition);
                valueList.Add(C4SM_OPM_PROFILE_JOG);
                C4SM_OPM_PROFILE_POSITION = new EnumEntry(1, "C4SM_OPM_PROFILE_POSITION", valueList, Definition);
                valueList.Add(C4SM_OPM_PROFILE_POSITION);
                C4SM_OPM_PROFILE_VELOCITY = new EnumEntry(3, "C4SM_OPM_PROFILE_VELOCITY", valueList, Definition);
                valueList.Add(C4SM_OPM_PROFILE_VELOCITY);
                C4SM_OPM_PROFILE_TORQUE = new EnumEntry(4, "C4SM_OPM_PROFILE_TORQUE", valueList, Definition);
                valueList.Add(C4SM_OPM_PROFILE_TORQUE);
                C4SM_OPM_HOMING = new EnumEntry(6, "C4SM_OPM_HOMING", valueList, Definition);
                valueList.Add(C4SM_OPM_HOMING);
                C4SM_OPM_CYCLIC_SYNC_POSITION = new EnumEntry(8, "C4SM_OPM_CYCLIC_SYNC_POSITION", valueList, Definition);
                valueList.Add(C4SM_OPM_CYCLIC_SYNC_POSITION);
                C4SM_OPM_CYCLIC_SYNC_VELOCITY = new EnumEntry(9, "C4SM_OPM_CYCLIC_SYNC_VELOCITY", valueList, Definition);
                valueList.Add(C4SM_OPM_CYCLIC_SYNC_VELOCITY);
                C4SM_OPM_CYCLIC_SYNC_TORQUE = new EnumEntry(10, "C4SM_OPM_CYCLIC_SYNC_TORQUE", valueList, Definition);
                valueList.Add(C4SM_OPM_CYCLIC_SYNC_TORQUE);
            }
        }

        /// <summary>
        /// Wrapper for enum 'C4smSubState'.
        /// </summary>
        public static class C4smSubState
        {
            /// <summary>
            /// Value '0' of the enumeration 'C4smSubState'.
            /// </summary>
            public static EnumEntry C4SM_SUB_IDLE
            {
                get;
            }
            /// <summary>
            /// Value '1' of the enumeration 'C4smSubState'.
            /// </summary>
            public static EnumEntry C4SM_SUB_ACTIVE
            {
                get;
            }
            /// <summary>
            /// Value '2' of the enumeration 'C4smSubState'.
            /// </summary>
            public static EnumEntry C4SM_SUB_HALTED
            {
                get;
            }
            /// <summary>
            /// Value '3' of the enumeration 'C4smSubState'.
            /// </summary>
            public static EnumEntry C4SM_SUB_HALTIDLE
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'C4smSubState'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static C4smSubState()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // The numbers passed to each definition (1021 to 1027, then 1030) differ per
                // enumeration; a new wrapper needs a number not already used by the others shown.
                Definition = new EnumDefinition(valueList, 1023, "C4smSubState", 4, false, FileSourceEnum.XmlFile);
                // Sub-state values run 0 to 3 without gaps, so here list position matches the
                // value, but that holds only because of this insertion order.
                C4SM_SUB_IDLE = new EnumEntry(0, "C4SM_SUB_IDLE", valueList, Definition);
                valueList.Add(C4SM_SUB_IDLE);
                C4SM_SUB_ACTIVE = new EnumEntry(1, "C4SM_SUB_ACTIVE", valueList, Definition);
                valueList.Add(C4SM_SUB_ACTIVE);
                C4SM_SUB_HALTED = new EnumEntry(2, "C4SM_SUB_HALTED", valueList, Definition);
                valueList.Add(C4SM_SUB_HALTED);
                C4SM_SUB_HALTIDLE = new EnumEntry(3, "C4SM_SUB_HALTIDLE", valueList, Definition);
                valueList.Add(C4SM_SUB_HALTIDLE);
            }
        }

        /// <summary>
        /// Wrapper for enum 'DiagnosisLevel'.
        /// </summary>
        public static class DiagnosisLevel
        {
            /// <summary>
            /// Value '0' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_INVALID
            {
                get;
            }
            /// <summary>
            /// Value '1' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_INTERNAL
            {
                get;
            }
            /// <summary>
            /// Value '2' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_IGNORE
            {
                get;
            }
            /// <summary>
            /// Value '4' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_INFO
            {
                get;
            }
            /// <summary>
            /// Value '16' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_WARNING
            {
                get;
            }
            /// <summary>
            /// Value '64' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_2
            {
                get;
            }
            /// <summary>
            /// Value '256' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_1
            {
                get;
            }
            /// <summary>
            /// Value '1024' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_1a
            {
                get;
            }
            /// <summary>
            /// Value '4096' of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_0
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'DiagnosisLevel'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static DiagnosisLevel()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // This is the only definition shown that passes 2 as the fourth argument; its
                // values reach 4096, so the argument and the value range belong together and
                // should be reviewed together if either changes.
                Definition = new EnumDefinition(valueList, 1024, "DiagnosisLevel", 2, false, FileSourceEnum.XmlFile);
                DIAGNOSIS_LEVEL_INVALID = new EnumEntry(0, "DIAGNOSIS_LEVEL_INVALID", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_INVALID);
                DIAGNOSIS_LEVEL_INTERNAL = new EnumEntry(1, "DIAGNOSIS_LEVEL_INTERNAL", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_INTERNAL);
                DIAGNOSIS_LEVEL_IGNORE = new EnumEntry(2, "DIAGNOSIS_LEVEL_IGNORE", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_IGNORE);
                // Levels from 4 upward are powers of two with gaps between them (4, 16, 64, 256,
                // 1024, 4096), each four times the one before; 8, 32, 128, 512 and 2048 are not
                // entries, so a raw value such as 8 has no matching entry.
                DIAGNOSIS_LEVEL_INFO = new EnumEntry(4, "DIAGNOSIS_LEVEL_INFO", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_INFO);
                DIAGNOSIS_LEVEL_WARNING = new EnumEntry(16, "DIAGNOSIS_LEVEL_WARNING", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_WARNING);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_2 = new EnumEntry(64, "DIAGNOSIS_LEVEL_STOP_CATEGORY_2", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_2);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_1 = new EnumEntry(256, "DIAGNOSIS_LEVEL_STOP_CATEGORY_1", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_1);
                // The name ends in a lower-case "a" and must be kept exactly as spelled, because
                // the string is stored as the entry name and the property name mirrors it.
                DIAGNOSIS_LEVEL_STOP_CATEGORY_1a = new EnumEntry(1024, "DIAGNOSIS_LEVEL_STOP_CATEGORY_1a", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_1a);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_0 = new EnumEntry(4096, "DIAGNOSIS_LEVEL_STOP_CATEGORY_0", valueList, Definition);
                valueList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_0);
            }
        }

        /// <summary>
        /// Wrapper for enum 'DiagnosisMessageState'.
        /// </summary>
        public static class DiagnosisMessageState
        {
            /// <summary>
            /// Value '0' of the enumeration 'DiagnosisMessageState'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED
            {
                get;
            }
            /// <summary>
            /// Value '2' of the enumeration 'DiagnosisMessageState'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_TRIGGERED
            {
                get;
            }
            /// <summary>
            /// Value '4' of the enumeration 'DiagnosisMessageState'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_RESOLVED
            {
                get;
            }
            /// <summary>
            /// Value '6' of the enumeration 'DiagnosisMessageState'.
            /// </summary>
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_SINGLESHOT
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'DiagnosisMessageState'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static DiagnosisMessageState()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // Message states use only even values 0, 2, 4 and 6; an odd raw value has no entry
                // in this list.
                Definition = new EnumDefinition(valueList, 1025, "DiagnosisMessageState", 1, false, FileSourceEnum.XmlFile);
                DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED = new EnumEntry(0, "DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED", valueList, Definition);
                valueList.Add(DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED);
                DIAGNOSIS_MESSAGE_STATE_TRIGGERED = new EnumEntry(2, "DIAGNOSIS_MESSAGE_STATE_TRIGGERED", valueList, Definition);
                valueList.Add(DIAGNOSIS_MESSAGE_STATE_TRIGGERED);
                DIAGNOSIS_MESSAGE_STATE_RESOLVED = new EnumEntry(4, "DIAGNOSIS_MESSAGE_STATE_RESOLVED", valueList, Definition);
                valueList.Add(DIAGNOSIS_MESSAGE_STATE_RESOLVED);
                DIAGNOSIS_MESSAGE_STATE_SINGLESHOT = new EnumEntry(6, "DIAGNOSIS_MESSAGE_STATE_SINGLESHOT", valueList, Definition);
                valueList.Add(DIAGNOSIS_MESSAGE_STATE_SINGLESHOT);
            }
        }

        /// <summary>
        /// Wrapper for enum 'ZADMode'.
        /// </summary>
        public static class ZADMode
        {
            /// <summary>
            /// Value '0' of the enumeration 'ZADMode'.
            /// </summary>
            public static EnumEntry ZAD_ALWAYS
            {
                get;
            }
            /// <summary>
            /// Value '1' of the enumeration 'ZADMode'.
            /// </summary>
            public static EnumEntry ZAD_AUTOMATIC
            {
                get;
            }
            /// <summary>
            /// Value '2' of the enumeration 'ZADMode'.
            /// </summary>
            public static EnumEntry ZAD_NEVER
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'ZADMode'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static ZADMode()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // The three modes occupy 0, 1 and 2 in that order, so a raw value outside 0 to 2
                // matches no entry.
                Definition = new EnumDefinition(valueList, 1026, "ZADMode", 4, false, FileSourceEnum.XmlFile);
                ZAD_ALWAYS = new EnumEntry(0, "ZAD_ALWAYS", valueList, Definition);
                valueList.Add(ZAD_ALWAYS);
                ZAD_AUTOMATIC = new EnumEntry(1, "ZAD_AUTOMATIC", valueList, Definition);
                valueList.Add(ZAD_AUTOMATIC);
                ZAD_NEVER = new EnumEntry(2, "ZAD_NEVER", valueList, Definition);
                valueList.Add(ZAD_NEVER);
            }
        }

        /// <summary>
        /// Wrapper for enum 'ZADAlgorithm'.
        /// </summary>
        public static class ZADAlgorithm
        {
            /// <summary>
            /// Value '1' of the enumeration 'ZADAlgorithm'.
            /// </summary>
            public static EnumEntry ZAD_ADVANCED
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'ZADAlgorithm'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static ZADAlgorithm()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // This enumeration has a single entry with value 1 and no entry for 0, so a raw
                // value of 0 is not found in its list.
                Definition = new EnumDefinition(valueList, 1027, "ZADAlgorithm", 4, false, FileSourceEnum.XmlFile);
                ZAD_ADVANCED = new EnumEntry(1, "ZAD_ADVANCED", valueList, Definition);
                valueList.Add(ZAD_ADVANCED);
            }
        }

        /// <summary>
        /// Wrapper for enum 'SmGenState'.
        /// </summary>
        public static class SmGenState
        {
            /// <summary>
            /// Value '0' of the enumeration 'SmGenState'.
            /// </summary>
            public static EnumEntry SM_Unregistered
            {
                get;
            }
            /// <summary>
            /// Value '1' of the enumeration 'SmGenState'.
            /// </summary>
            public static EnumEntry SM_Inactive
            {
                get;
            }
            /// <summary>
            /// Value '2' of the enumeration 'SmGenState'.
            /// </summary>
            public static EnumEntry SM_Active
            {
                get;
            }

            /// <summary>
            /// Definition of the enumeration 'SmGenState'.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            static SmGenState()
            {
                List<EnumEntry> valueList = new List<EnumEntry>();
                // Entry names here use mixed case, unlike the upper-case names elsewhere; the name
                // strings are stored exactly as written, so any lookup by name must match this
                // casing.
                Definition = new EnumDefinition(valueList, 1030, "SmGenState", 4, false, FileSourceEnum.XmlFile);
                SM_Unregistered = new EnumEntry(0, "SM_Unregistered", valueList, Definition);
                valueList.Add(SM_Unregistered);
                SM_Inactive = new EnumEntry(1, "SM_Inactive", valueList, Definition);
                valueList.Add(SM_Inactive);
                SM_Active = new EnumEntry(2, "SM_Active", valueList, Definition);
                valueList.Add(SM_Active);
            }
        }

        /// <summary>
        /// Wrapper for enum 'FsmAction'.
        /// </summary>
        public static partial class FsmAction
        {
            /// <summary>
            /// Entry 'FSM_ACTION_NOTHING' of the enumeration 'FsmAction'.
            /// </summary>
            public static EnumEntry FSM_ACTION_NOTHING
            {
                // This property is get-only with no initializer in this part, so it stays null
                // unless another part of this partial class assigns it in a static constructor.
                get;
            }
        }
    }
}
