/*
 * Builds static lookup tables of named integer values. Each nested static class has a static
 * constructor that creates one EnumDefinition over a new list, then creates one EnumEntry per
 * named value and appends it to that list. Each entry is given both the list and the definition,
 * so the definition and all its entries share one collection that grows while the constructor
 * runs. The runtime runs each static constructor once, before the first access to any static
 * member of its class, so reading any single entry builds that class's whole table.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class C4smSubState
        {
            /// <summary>
            /// Fills the shared list with five entries numbered 0 through 4 in ascending order, so
            /// each entry's list index equals its value, for example C4SM_SUB_HALTED at index 2
            /// with value 2.
            /// </summary>
            static C4smSubState()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // The definition is created first, while the list is still empty; because the list
                // below is the same object, the definition sees every entry added after it.
                // Creating it after the entries would hand each EnumEntry a null Definition, since
                // the property holds null until this assignment.
                Definition = new EnumDefinition(entryList, 1023u, "C4smSubState", 4u, false, null, default(FileSourceEnum));
                C4SM_SUB_IDLE = new EnumEntry(0, "C4SM_SUB_IDLE", entryList, Definition);
                // Each entry is appended only after it is constructed, so list order follows the
                // order of these statements, not the numeric values; new entries should follow the
                // same construct-then-add pattern.
                entryList.Add(C4SM_SUB_IDLE);
                C4SM_SUB_ACTIVE = new EnumEntry(1, "C4SM_SUB_ACTIVE", entryList, Definition);
                entryList.Add(C4SM_SUB_ACTIVE);
                C4SM_SUB_HALTED = new EnumEntry(2, "C4SM_SUB_HALTED", entryList, Definition);
                entryList.Add(C4SM_SUB_HALTED);
                C4SM_SUB_HALTIDLE = new EnumEntry(3, "C4SM_SUB_HALTIDLE", entryList, Definition);
                entryList.Add(C4SM_SUB_HALTIDLE);
                C4SM_SUB_INIT = new EnumEntry(4, "C4SM_SUB_INIT", entryList, Definition);
                entryList.Add(C4SM_SUB_INIT);
            }
        }

        /// <summary>
        /// Severity table whose values are not contiguous: 0, 1 and 2, then 4, 16, 64, 256, 1024
        /// and 4096, each four times the one before, so a value cannot be used as a list position.
        /// </summary>
        public static class DiagnosisLevel
        {
            public static EnumEntry DIAGNOSIS_LEVEL_INVALID { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_INTERNAL { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_IGNORE { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_INFO { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_WARNING { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_2 { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_1 { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_1a { get; }
            public static EnumEntry DIAGNOSIS_LEVEL_STOP_CATEGORY_0 { get; }
            /// <summary>
            /// A getter-only static auto-property, so it can be assigned only by an initializer or
            /// by this class's static constructor and cannot change afterwards.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static DiagnosisLevel()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1024u, "DiagnosisLevel", 2u, false, null, default(FileSourceEnum));
                DIAGNOSIS_LEVEL_INVALID = new EnumEntry(0, "DIAGNOSIS_LEVEL_INVALID", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_INVALID);
                DIAGNOSIS_LEVEL_INTERNAL = new EnumEntry(1, "DIAGNOSIS_LEVEL_INTERNAL", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_INTERNAL);
                DIAGNOSIS_LEVEL_IGNORE = new EnumEntry(2, "DIAGNOSIS_LEVEL_IGNORE", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_IGNORE);
                // From here the index and the value diverge: INFO sits at list index 3 but carries
                // 4, and WARNING at index 4 carries 16, so a lookup has to compare values rather
                // than positions.
                DIAGNOSIS_LEVEL_INFO = new EnumEntry(4, "DIAGNOSIS_LEVEL_INFO", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_INFO);
                DIAGNOSIS_LEVEL_WARNING = new EnumEntry(16, "DIAGNOSIS_LEVEL_WARNING", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_WARNING);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_2 = new EnumEntry(64, "DIAGNOSIS_LEVEL_STOP_CATEGORY_2", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_2);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_1 = new EnumEntry(256, "DIAGNOSIS_LEVEL_STOP_CATEGORY_1", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_1);
                DIAGNOSIS_LEVEL_STOP_CATEGORY_1a = new EnumEntry(1024, "DIAGNOSIS_LEVEL_STOP_CATEGORY_1a", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_1a);
                // The last and largest value; appending a new entry after this one keeps the list
                // in ascending value order, matching every entry added so far.
                DIAGNOSIS_LEVEL_STOP_CATEGORY_0 = new EnumEntry(4096, "DIAGNOSIS_LEVEL_STOP_CATEGORY_0", entryList, Definition);
                entryList.Add(DIAGNOSIS_LEVEL_STOP_CATEGORY_0);
            }
        }
            
        /// <summary>
        /// Message states use only even values, and none of them uses 1 or 3.
        /// </summary>
        public static class DiagnosisMessageState
        {
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED { get; }
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_TRIGGERED { get; }
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_RESOLVED { get; }
            public static EnumEntry DIAGNOSIS_MESSAGE_STATE_SINGLESHOT { get; }
            public static EnumDefinition Definition { get; }

            static DiagnosisMessageState()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1025u, "DiagnosisMessageState", 1u, false, null, default(FileSourceEnum));
                DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED = new EnumEntry(0, "DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED", entryList, Definition);
                entryList.Add(DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED);
                DIAGNOSIS_MESSAGE_STATE_TRIGGERED = new EnumEntry(2, "DIAGNOSIS_MESSAGE_STATE_TRIGGERED", entryList, Definition);
                entryList.Add(DIAGNOSIS_MESSAGE_STATE_TRIGGERED);
                DIAGNOSIS_MESSAGE_STATE_RESOLVED = new EnumEntry(4, "DIAGNOSIS_MESSAGE_STATE_RESOLVED", entryList, Definition);
                entryList.Add(DIAGNOSIS_MESSAGE_STATE_RESOLVED);
                // SINGLESHOT's 6 equals TRIGGERED (2) plus RESOLVED (4), which is also their
                // bitwise OR, so a check that tests single bits would find both of those bits set
                // in it.
                DIAGNOSIS_MESSAGE_STATE_SINGLESHOT = new EnumEntry(6, "DIAGNOSIS_MESSAGE_STATE_SINGLESHOT", entryList, Definition);
                entryList.Add(DIAGNOSIS_MESSAGE_STATE_SINGLESHOT);
            }
        }

        /// <summary>
        /// Three consecutive values 0, 1 and 2, added in that order, so the list index equals the
        /// value.
        /// </summary>
        public static class ZADMode
        {
            public static EnumEntry ZAD_ALWAYS { get; }
            public static EnumEntry ZAD_AUTOMATIC { get; }
            public static EnumEntry ZAD_NEVER { get; }
            public static EnumDefinition Definition { get; }

            static ZADMode()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1026u, "ZADMode", 4u, false, null, default(FileSourceEnum));
                ZAD_ALWAYS = new EnumEntry(0, "ZAD_ALWAYS", entryList, Definition);
                entryList.Add(ZAD_ALWAYS);
                ZAD_AUTOMATIC = new EnumEntry(1, "ZAD_AUTOMATIC", entryList, Definition);
                entryList.Add(ZAD_AUTOMATIC);
                ZAD_NEVER = new EnumEntry(2, "ZAD_NEVER", entryList, Definition);
                entryList.Add(ZAD_NEVER);
            }
        }

        /// <summary>
        /// The only table in this file with a single entry, and that entry starts at 1, so no entry
        /// in this table carries the value 0.
        /// </summary>
        public static class ZADAlgorithm
        {
            public static EnumEntry ZAD_ADVANCED { get; }
            public static EnumDefinition Definition { get; }

            static ZADAlgorithm()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // Like every other definition here, the name string matches the class name, and
                // each entry's name string matches its property name.
                Definition = new EnumDefinition(entryList, 1027u, "ZADAlgorithm", 4u, false, null, default(FileSourceEnum));
                ZAD_ADVANCED = new EnumEntry(1, "ZAD_ADVANCED", entryList, Definition);
                entryList.Add(ZAD_ADVANCED);
            }
        }

        /// <summary>
        /// Values 0 to 2, added in ascending order; unlike the other tables, these entry names use
        /// mixed case, and the name strings keep that exact casing.
        /// </summary>
        public static class SmGenState
        {
            public static EnumEntry SM_Unregistered { get; }
            public static EnumEntry SM_Inactive { get; }
            public static EnumEntry SM_Active { get; }
            public static EnumDefinition Definition { get; }

            static SmGenState()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1030u, "SmGenState", 4u, false, null, default(FileSourceEnum));
                SM_Unregistered = new EnumEntry(0, "SM_Unregistered", entryList, Definition);
                entryList.Add(SM_Unregistered);
                SM_Inactive = new EnumEntry(1, "SM_Inactive", entryList, Definition);
                entryList.Add(SM_Inactive);
                SM_Active = new EnumEntry(2, "SM_Active", entryList, Definition);
                entryList.Add(SM_Active);
            }
        }

        /// <summary>
        /// Four consecutive values 0 to 3, with the list index equal to the value for each entry.
        /// </summary>
        public static class FsmAction
        {
            public static EnumEntry FSM_ACTION_NOTHING { get; }
            public static EnumEntry FSM_ACTION_SS0 { get; }
            public static EnumEntry FSM_ACTION_SS1 { get; }
            public static EnumEntry FSM_ACTION_SS2 { get; }
            public static EnumDefinition Definition { get; }

            static FsmAction()
            {
              List<EnumEntry> entryList = new List<EnumEntry>();
              Definition = new EnumDefinition(entryList, 1031u, "FsmAction", 4u, false, null, default(FileSourceEnum));
              FSM_ACTION_NOTHING = new EnumEntry(0, "FSM_ACTION_NOTHING", entryList, Definition);
              entryList.Add(FSM_ACTION_NOTHING);
              FSM_ACTION_SS0 = new EnumEntry(1, "FSM_ACTION_SS0", entryList, Definition);
              entryList.Add(FSM_ACTION_SS0);
              FSM_ACTION_SS1 = new EnumEntry(2, "FSM_ACTION_SS1", entryList, Definition);
              entryList.Add(FSM_ACTION_SS1);
              FSM_ACTION_SS2 = new EnumEntry(3, "FSM_ACTION_SS2", entryList, Definition);
              entryList.Add(FSM_ACTION_SS2);
            }
        }

        /// <summary>
        /// Status values are symmetric around zero, with warnings at plus or minus 1 and errors at
        /// plus or minus 2.
        /// </summary>
        public static class MonitorStatus
        {
            public static EnumEntry MON_LOWER_ERROR { get; }
            public static EnumEntry MON_LOWER_WARNING { get; }
            public static EnumEntry MON_NORMAL_OPERATION { get; }
            public static EnumEntry MON_UPPER_WARNING { get; }
            public static EnumEntry MON_UPPER_ERROR { get; }
            public static EnumDefinition Definition { get; }

            static MonitorStatus()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // The only definition in this file that passes true as its fifth argument, and
                // also the only table that holds negative values.
                Definition = new EnumDefinition(entryList, 1033u, "MonitorStatus", 4u, true, null, default(FileSourceEnum));
                // Entries are appended from -2 upward, so each list index is the value plus 2; for
                // example, MON_NORMAL_OPERATION lands at index 2 with value 0 and MON_UPPER_ERROR
                // at index 4 with value 2.
                MON_LOWER_ERROR = new EnumEntry(-2, "MON_LOWER_ERROR", entryList, Definition);
                entryList.Add(MON_LOWER_ERROR);
                MON_LOWER_WARNING = new EnumEntry(-1, "MON_LOWER_WARNING", entryList, Definition);
                entryList.Add(MON_LOWER_WARNING);
                MON_NORMAL_OPERATION = new EnumEntry(0, "MON_NORMAL_OPERATION", entryList, Definition);
                entryList.Add(MON_NORMAL_OPERATION);
                MON_UPPER_WARNING = new EnumEntry(1, "MON_UPPER_WARNING", entryList, Definition);
                entryList.Add(MON_UPPER_WARNING);
                MON_UPPER_ERROR = new EnumEntry(2, "MON_UPPER_ERROR", entryList, Definition);
                entryList.Add(MON_UPPER_ERROR);
            }
        }

        /// <summary>
        /// Three consecutive values 0 to 2, with HL_SWITCH_DISABLED holding 0.
        /// </summary>
        public static class HLSwitchConfiguration
        {
            public static EnumEntry HL_SWITCH_DISABLED { get; }
            public static EnumEntry HL_SWITCH_NORMALLY_OPEN { get; }
            public static EnumEntry HL_SWITCH_NORMALLY_CLOSED { get; }
            public static EnumDefinition Definition { get; }

            static HLSwitchConfiguration()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // Built the same way as the tables above: the definition is created before any
                // entry so that each entry receives a non-null Definition.
                Definition = new EnumDefinition(entryList, 1034u, "HLSwitchConfiguration", 4u, false, null, default(FileSourceEnum));
                HL_SWITCH_DISABLED = new EnumEntry(0, "HL_SWITCH_DISABLED", entryList, Definition);
                entryList.Add(HL_SWITCH_DISABLED);
                HL_SWITCH_NORMALLY_OPEN = new EnumEntry(1, "HL_SWITCH_NORMALLY_OPEN", entryList, Definition);
                entryList.Add(HL_SWITCH_NORMALLY_OPEN);
                HL_SWITCH_NORMALLY_CLOSED = new EnumEntry(2, "HL_SWITCH_NORMALLY_CLOSED", entryList, Definition);
                entryList.Add(HL_SWITCH_NORMALLY_CLOSED);
            }
        }

        public static partial class MMHomingMethod
        {
            /// <summary>
            /// These getter-only static properties can be set only by an initializer or a static
            /// constructor of MMHomingMethod, in whichever part of the partial class contains it;
            /// the names carry a negative method number, in the same style as MonitorStatus, which
            /// holds negative values.
            /// </summary>
            public static EnumEntry MM_HOMINGMETHOD_MINUS_27 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_23 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_18 { get; }
            /// <summary>
            /// Getters of this kind return whatever was assigned during type initialization;
            /// reading one before it is assigned gives null, as it would for any of the entries
            /// above.
            /// </summary>
            public static EnumEntry MM_HOMINGMETHOD_MINUS_17 { get; }
        }
    }
}
