/*
 * Builds several enumeration-like tables as static members, each a set of named integer entries
 * tied to one EnumDefinition. Each static constructor here follows the same steps. It creates a
 * fresh entry list and builds an EnumDefinition over that list with its own identifier and name. A
 * local AddEntry helper then creates each EnumEntry with that list and definition, appends it, and
 * returns it for a getter-only property. The definition has to exist before the first AddEntry
 * call, because every entry receives it.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class OutputFunctionId
        {
            #region Static Constructor
            /// <summary>
            /// Runs once, before the first access to any static member of OutputFunctionId, so all
            /// entry properties and the list are filled together.
            /// </summary>
            static OutputFunctionId()
            {
                // This one list object goes both to the definition below and to every entry, and
                // it is still empty when the definition is built; entries appear in it only as
                // AddEntry runs.
                List<EnumEntry> entries = new List<EnumEntry>();
                // Assigned before any AddEntry call because each entry is constructed with
                // Definition; moving this after the entries would hand them a null definition.
                Definition = new EnumDefinition(entries, 1042U, "OutputFunctionId", 4U, false, null, default(FileSourceEnum));

                // Appends in call order, so list order follows the assignment order below rather
                // than the numeric values.
                EnumEntry AddEntry(int value, string name)
                {
                    EnumEntry entry = new EnumEntry(value, name, entries, Definition);
                    entries.Add(entry);
                    return entry;
                }

                OUT_NOT_INITIALIZED = AddEntry(0, "OUT_NOT_INITIALIZED");
                OUT_NO_FUNCTION = AddEntry(1, "OUT_NO_FUNCTION");
                OUT_DRIVE_RDY = AddEntry(2, "OUT_DRIVE_RDY");
                OUT_IS_BRAKE_OPEN_BOTH = AddEntry(3, "OUT_IS_BRAKE_OPEN_BOTH");
                OUT_IS_BRAKE_OPEN_1 = AddEntry(4, "OUT_IS_BRAKE_OPEN_1");
                OUT_IS_BRAKE_OPEN_2 = AddEntry(5, "OUT_IS_BRAKE_OPEN_2");
                OUT_PERMANENT_LOW = AddEntry(6, "OUT_PERMANENT_LOW");
                OUT_PERMANENT_HIGH = AddEntry(7, "OUT_PERMANENT_HIGH");
                // Values stop being contiguous here: 7 is followed by 9, so no entry has value 8,
                // and OUT_POS_TRIGGER_0 has value 9 but sits at list index 8.
                OUT_POS_TRIGGER_0 = AddEntry(9, "OUT_POS_TRIGGER_0");
                OUT_POS_TRIGGER_1 = AddEntry(10, "OUT_POS_TRIGGER_1");
                // Value 11 is skipped too, so from this entry on each value is its list index plus
                // 2; OUT_DRIVE_REFERENCED is value 12 at index 10, and OUT_USER_CONTROL_2 is value
                // 38 at index 36, the last of 37 entries.
                OUT_DRIVE_REFERENCED = AddEntry(12, "OUT_DRIVE_REFERENCED");
                OUT_TARGET_REACHED_POSITION = AddEntry(13, "OUT_TARGET_REACHED_POSITION");
                OUT_TARGET_REACHED_VELOCITY = AddEntry(14, "OUT_TARGET_REACHED_VELOCITY");
                OUT_TARGET_REACHED_TORQUE = AddEntry(15, "OUT_TARGET_REACHED_TORQUE");
                OUT_FOLLOWING_ERROR_POSITION = AddEntry(16, "OUT_FOLLOWING_ERROR_POSITION");
                OUT_FOLLOWING_ERROR_VELOCITY = AddEntry(17, "OUT_FOLLOWING_ERROR_VELOCITY");
                OUT_TARGET_MONITOR_POSITION = AddEntry(18, "OUT_TARGET_MONITOR_POSITION");
                OUT_TARGET_MONITOR_VELOCITY = AddEntry(19, "OUT_TARGET_MONITOR_VELOCITY");
                OUT_TARGET_MONITOR_TORQUE = AddEntry(20, "OUT_TARGET_MONITOR_TORQUE");
                OUT_HARDWARE_LIMIT_POSITIVE = AddEntry(21, "OUT_HARDWARE_LIMIT_POSITIVE");
                OUT_HARDWARE_LIMIT_NEGATIVE = AddEntry(22, "OUT_HARDWARE_LIMIT_NEGATIVE");
                OUT_SOFTWARE_LIMIT_POSITIVE = AddEntry(23, "OUT_SOFTWARE_LIMIT_POSITIVE");
                OUT_SOFTWARE_LIMIT_NEGATIVE = AddEntry(24, "OUT_SOFTWARE_LIMIT_NEGATIVE");
                OUT_STANDSTILL_POSITION = AddEntry(25, "OUT_STANDSTILL_POSITION");
                OUT_STANDSTILL_VELOCITY = AddEntry(26, "OUT_STANDSTILL_VELOCITY");
                OUT_LIMIT_STOP = AddEntry(27, "OUT_LIMIT_STOP");
                OUT_STROKE_LIMIT_POSITIVE = AddEntry(28, "OUT_STROKE_LIMIT_POSITIVE");
                OUT_STROKE_LIMIT_NEGATIVE = AddEntry(29, "OUT_STROKE_LIMIT_NEGATIVE");
                OUT_VELOCITY_MONITOR = AddEntry(30, "OUT_VELOCITY_MONITOR");
                OUT_PUSHBACK = AddEntry(31, "OUT_PUSHBACK");
                OUT_MOTION_COMPLETE = AddEntry(32, "OUT_MOTION_COMPLETE");
                OUT_RECORD_TABLE_0 = AddEntry(33, "OUT_RECORD_TABLE_0");
                OUT_RECORD_TABLE_1 = AddEntry(34, "OUT_RECORD_TABLE_1");
                OUT_ERROR_ACTIVE = AddEntry(35, "OUT_ERROR_ACTIVE");
                OUT_DATA_TRIGGER_SIGNAL_FUNCTION = AddEntry(36, "OUT_DATA_TRIGGER_SIGNAL_FUNCTION");
                OUT_USER_CONTROL_1 = AddEntry(37, "OUT_USER_CONTROL_1");
                OUT_USER_CONTROL_2 = AddEntry(38, "OUT_USER_CONTROL_2");
            }
            #endregion
        }
        /// <summary>
        /// Follows the same pattern with six entries whose values, 0 to 5, equal their list
        /// positions.
        /// </summary>
        public static class ConfigurableControlOutputs
        {
            #region Public Static Properties
            public static EnumEntry X1A_15 { get; }
            public static EnumEntry X1A_16 { get; }
            public static EnumEntry ST_X1A_09 { get; }
            public static EnumEntry ST_X1A_10 { get; }
            public static EnumEntry X1_02 { get; }
            public static EnumEntry X1_03 { get; }
            public static EnumDefinition Definition { get; }
            #endregion

            #region Static Constructor
            static ConfigurableControlOutputs()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Each definition in this file gets a distinct identifier, 1042 through 1045,
                // while the remaining arguments are the same for all of them.
                Definition = new EnumDefinition(entries, 1043U, "ConfigurableControlOutputs", 4U, false, null, default(FileSourceEnum));

                EnumEntry AddEntry(int value, string name)
                {
                    EnumEntry entry = new EnumEntry(value, name, entries, Definition);
                    entries.Add(entry);
                    return entry;
                }

                // Assignment order sets list order, so X1A_15 is first at value 0 and X1_03 is
                // last at value 5.
                X1A_15 = AddEntry(0, "X1A_15");
                X1A_16 = AddEntry(1, "X1A_16");
                ST_X1A_09 = AddEntry(2, "ST_X1A_09");
                ST_X1A_10 = AddEntry(3, "ST_X1A_10");
                X1_02 = AddEntry(4, "X1_02");
                X1_03 = AddEntry(5, "X1_03");
            }
            #endregion
        }
        /// <summary>
        /// Holds three entries, values 0 to 2, under definition identifier 1044.
        /// </summary>
        public static class FineInterpolationMode
        {
            #region Public Static Properties
            public static EnumEntry FIPO_MODE_PASSTHROUGH { get; }
            public static EnumEntry FIPO_MODE_LINEAR { get; }
            public static EnumEntry FIPO_MODE_POLY2 { get; }
            public static EnumDefinition Definition { get; }
            #endregion

            #region Static Constructor
            /// <summary>
            /// Triggered by the first access to any static property, including Definition itself,
            /// so reading Definition alone still fills all three entries.
            /// </summary>
            static FineInterpolationMode()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1044U, "FineInterpolationMode", 4U, false, null, default(FileSourceEnum));

                EnumEntry AddEntry(int value, string name)
                {
                    EnumEntry entry = new EnumEntry(value, name, entries, Definition);
                    entries.Add(entry);
                    return entry;
                }

                FIPO_MODE_PASSTHROUGH = AddEntry(0, "FIPO_MODE_PASSTHROUGH");
                FIPO_MODE_LINEAR = AddEntry(1, "FIPO_MODE_LINEAR");
                FIPO_MODE_POLY2 = AddEntry(2, "FIPO_MODE_POLY2");
            }
            #endregion
        }
        /// <summary>
        /// Holds five entries, values 0 to 4, in list order under definition identifier 1045.
        /// </summary>
        public static class SynchInterpolationState
        {
            #region Public Static Properties
            public static EnumEntry SIPO_STATE_INACTIVE { get; }
            public static EnumEntry SIPO_STATE_STARTING { get; }
            public static EnumEntry SIPO_STATE_ACTIVE { get; }
            public static EnumEntry SIPO_STATE_SWITCHING { get; }
            public static EnumEntry SIPO_STATE_ERROR { get; }
            public static EnumDefinition Definition { get; }
            #endregion

            #region Static Constructor
            static SynchInterpolationState()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1045U, "SynchInterpolationState", 4U, false, null, default(FileSourceEnum));

                EnumEntry AddEntry(int value, string name)
                {
                    EnumEntry entry = new EnumEntry(value, name, entries, Definition);
                    entries.Add(entry);
                    return entry;
                }

                // Added first, so SIPO_STATE_INACTIVE is both value 0 and list index 0.
                SIPO_STATE_INACTIVE = AddEntry(0, "SIPO_STATE_INACTIVE");
                SIPO_STATE_STARTING = AddEntry(1, "SIPO_STATE_STARTING");
                SIPO_STATE_ACTIVE = AddEntry(2, "SIPO_STATE_ACTIVE");
                SIPO_STATE_SWITCHING = AddEntry(3, "SIPO_STATE_SWITCHING");
                SIPO_STATE_ERROR = AddEntry(4, "SIPO_STATE_ERROR");
            }
            #endregion
        }
        public static partial class SynchInterpolationMode
        {
            #region Public Static Properties
            /// <summary>
            /// These eight entry properties and Definition are getter-only statics, so only a
            /// static constructor or initializer of this partial class can set them.
            /// </summary>
            public static EnumEntry SIPO_MODE_INACTIVE { get; }
            public static EnumEntry SIPO_MODE_CSP { get; }
            public static EnumEntry SIPO_MODE_CSV { get; }
            public static EnumEntry SIPO_MODE_CST { get; }
            public static EnumEntry SIPO_MODE_CSPV { get; }
            public static EnumEntry SIPO_MODE_CSPT { get; }
            public static EnumEntry SIPO_MODE_CSPVT { get; }
            public static EnumEntry SIPO_MODE_CSVT { get; }
            public static EnumDefinition Definition { get; }
            #endregion
        }
    }
}
