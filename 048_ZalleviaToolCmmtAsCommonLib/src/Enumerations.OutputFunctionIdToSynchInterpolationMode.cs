/*
 * Defines named value sets as static classes whose static constructors each build one
 * EnumDefinition and a list of EnumEntry objects. Each constructor creates an empty list and
 * builds the definition over it with a distinct number, 1042 to 1045 here. It then creates each
 * entry from its value, its name, the list and the definition, and appends that entry to the list.
 * The runtime runs a static constructor once, before the first use of any static member of its
 * class, so reading one entry sets up every entry and the definition of that class together. Entry
 * values mostly run on from zero, with gaps in one set.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Contains all enumerations used in xml handling.
    /// </summary>
    public static partial class Enumerations
    {
        public static partial class OutputFunctionId
        {
            /// <summary>
            /// Builds the output function entries in ascending value order. Values 8 and 11 are
            /// skipped, so from OUT_POS_TRIGGER_0 on, a list position no longer equals the entry's
            /// value: that entry has value 9 at index 8, and OUT_DRIVE_REFERENCED has value 12 at
            /// index 10.
            /// </summary>
            static OutputFunctionId()
            {
                // The list starts empty and is handed to the definition and to every entry before
                // it is complete; only the Add calls below fill it.
                var source = new System.Collections.Generic.List<EnumEntry>();

                // Definition is assigned before any entry is created because each entry receives
                // it as an argument; moving this line lower would pass the earlier entries a null
                // definition.
                Definition = new EnumDefinition(source, 1042, "OutputFunctionId", 4, false, 0);

                OUT_NOT_INITIALIZED = new EnumEntry(0, "OUT_NOT_INITIALIZED", source, Definition);
                // Each entry is appended right after it is created, so the list order is the order
                // of these statements.
                source.Add(OUT_NOT_INITIALIZED);

                OUT_NO_FUNCTION = new EnumEntry(1, "OUT_NO_FUNCTION", source, Definition);
                source.Add(OUT_NO_FUNCTION);

                OUT_DRIVE_RDY = new EnumEntry(2, "OUT_DRIVE_RDY", source, Definition);
                source.Add(OUT_DRIVE_RDY);

                OUT_IS_BRAKE_OPEN_BOTH = new EnumEntry(3, "OUT_IS_BRAKE_OPEN_BOTH", source, Definition);
                source.Add(OUT_IS_BRAKE_OPEN_BOTH);

                OUT_IS_BRAKE_OPEN_1 = new EnumEntry(4, "OUT_IS_BRAKE_OPEN_1", source, Definition);
                source.Add(OUT_IS_BRAKE_OPEN_1);

                OUT_IS_BRAKE_OPEN_2 = new EnumEntry(5, "OUT_IS_BRAKE_OPEN_2", source, Definition);
                source.Add(OUT_IS_BRAKE_OPEN_2);

                OUT_PERMANENT_LOW = new EnumEntry(6, "OUT_PERMANENT_LOW", source, Definition);
                source.Add(OUT_PERMANENT_LOW);

                OUT_PERMANENT_HIGH = new EnumEntry(7, "OUT_PERMANENT_HIGH", source, Definition);
                source.Add(OUT_PERMANENT_HIGH);

                // No entry has value 8; numbering resumes at 9 here.
                OUT_POS_TRIGGER_0 = new EnumEntry(9, "OUT_POS_TRIGGER_0", source, Definition);
                source.Add(OUT_POS_TRIGGER_0);

                OUT_POS_TRIGGER_1 = new EnumEntry(10, "OUT_POS_TRIGGER_1", source, Definition);
                source.Add(OUT_POS_TRIGGER_1);

                // No entry has value 11; numbering resumes at 12 here.
                OUT_DRIVE_REFERENCED = new EnumEntry(12, "OUT_DRIVE_REFERENCED", source, Definition);
                source.Add(OUT_DRIVE_REFERENCED);

                OUT_TARGET_REACHED_POSITION = new EnumEntry(13, "OUT_TARGET_REACHED_POSITION", source, Definition);
                source.Add(OUT_TARGET_REACHED_POSITION);

                OUT_TARGET_REACHED_VELOCITY = new EnumEntry(14, "OUT_TARGET_REACHED_VELOCITY", source, Definition);
                source.Add(OUT_TARGET_REACHED_VELOCITY);

                OUT_TARGET_REACHED_TORQUE = new EnumEntry(15, "OUT_TARGET_REACHED_TORQUE", source, Definition);
                source.Add(OUT_TARGET_REACHED_TORQUE);

                OUT_FOLLOWING_ERROR_POSITION = new EnumEntry(16, "OUT_FOLLOWING_ERROR_POSITION", source, Definition);
                source.Add(OUT_FOLLOWING_ERROR_POSITION);

                OUT_FOLLOWING_ERROR_VELOCITY = new EnumEntry(17, "OUT_FOLLOWING_ERROR_VELOCITY", source, Definition);
                source.Add(OUT_FOLLOWING_ERROR_VELOCITY);

                OUT_TARGET_MONITOR_POSITION = new EnumEntry(18, "OUT_TARGET_MONITOR_POSITION", source, Definition);
                source.Add(OUT_TARGET_MONITOR_POSITION);

                OUT_TARGET_MONITOR_VELOCITY = new EnumEntry(19, "OUT_TARGET_MONITOR_VELOCITY", source, Definition);
                source.Add(OUT_TARGET_MONITOR_VELOCITY);

                OUT_TARGET_MONITOR_TORQUE = new EnumEntry(20, "OUT_TARGET_MONITOR_TORQUE", source, Definition);
                source.Add(OUT_TARGET_MONITOR_TORQUE);

                OUT_HARDWARE_LIMIT_POSITIVE = new EnumEntry(21, "OUT_HARDWARE_LIMIT_POSITIVE", source, Definition);
                source.Add(OUT_HARDWARE_LIMIT_POSITIVE);

                OUT_HARDWARE_LIMIT_NEGATIVE = new EnumEntry(22, "OUT_HARDWARE_LIMIT_NEGATIVE", source, Definition);
                source.Add(OUT_HARDWARE_LIMIT_NEGATIVE);

                OUT_SOFTWARE_LIMIT_POSITIVE = new EnumEntry(23, "OUT_SOFTWARE_LIMIT_POSITIVE", source, Definition);
                source.Add(OUT_SOFTWARE_LIMIT_POSITIVE);

                OUT_SOFTWARE_LIMIT_NEGATIVE = new EnumEntry(24, "OUT_SOFTWARE_LIMIT_NEGATIVE", source, Definition);
                source.Add(OUT_SOFTWARE_LIMIT_NEGATIVE);

                OUT_STANDSTILL_POSITION = new EnumEntry(25, "OUT_STANDSTILL_POSITION", source, Definition);
                source.Add(OUT_STANDSTILL_POSITION);

                OUT_STANDSTILL_VELOCITY = new EnumEntry(26, "OUT_STANDSTILL_VELOCITY", source, Definition);
                source.Add(OUT_STANDSTILL_VELOCITY);

                OUT_LIMIT_STOP = new EnumEntry(27, "OUT_LIMIT_STOP", source, Definition);
                source.Add(OUT_LIMIT_STOP);

                OUT_STROKE_LIMIT_POSITIVE = new EnumEntry(28, "OUT_STROKE_LIMIT_POSITIVE", source, Definition);
                source.Add(OUT_STROKE_LIMIT_POSITIVE);

                OUT_STROKE_LIMIT_NEGATIVE = new EnumEntry(29, "OUT_STROKE_LIMIT_NEGATIVE", source, Definition);
                source.Add(OUT_STROKE_LIMIT_NEGATIVE);

                OUT_VELOCITY_MONITOR = new EnumEntry(30, "OUT_VELOCITY_MONITOR", source, Definition);
                source.Add(OUT_VELOCITY_MONITOR);

                OUT_PUSHBACK = new EnumEntry(31, "OUT_PUSHBACK", source, Definition);
                source.Add(OUT_PUSHBACK);

                OUT_MOTION_COMPLETE = new EnumEntry(32, "OUT_MOTION_COMPLETE", source, Definition);
                source.Add(OUT_MOTION_COMPLETE);

                OUT_RECORD_TABLE_0 = new EnumEntry(33, "OUT_RECORD_TABLE_0", source, Definition);
                source.Add(OUT_RECORD_TABLE_0);

                OUT_RECORD_TABLE_1 = new EnumEntry(34, "OUT_RECORD_TABLE_1", source, Definition);
                source.Add(OUT_RECORD_TABLE_1);

                // OUT_ERROR_ACTIVE, value 35, is the last entry, which makes 34 entries in all:
                // eight for 0 to 7, two for 9 and 10, and twenty-four for 12 to 35.
                OUT_ERROR_ACTIVE = new EnumEntry(35, "OUT_ERROR_ACTIVE", source, Definition);
                source.Add(OUT_ERROR_ACTIVE);
            }
        }

        /// <summary>
        /// Four entries with values 0 to 3 under definition number 1043, built in the same order as
        /// the other sets: definition first, then each entry followed by its Add.
        /// </summary>
        public static class ConfigurableControlOutputs
        {
            #region Entries

            /// <summary>
            /// These getter-only static properties can be set only inside this type's static
            /// constructor or an initializer, so the set of entries cannot change after
            /// construction.
            /// </summary>
            public static EnumEntry X1A_15 { get; } 
            public static EnumEntry X1A_16 { get; } 
            public static EnumEntry ST_X1A_09 { get; } 
            public static EnumEntry ST_X1A_10 { get; } 

            #endregion

            /// <summary>
            /// Set once in the static constructor below, before the entries that hold a reference
            /// to it are created.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static ConfigurableControlOutputs()
            {
                var source = new System.Collections.Generic.List<EnumEntry>();

                Definition = new EnumDefinition(source, 1043, "ConfigurableControlOutputs", 4, false, 0);

                X1A_15 = new EnumEntry(0, "X1A_15", source, Definition);
                source.Add(X1A_15);

                X1A_16 = new EnumEntry(1, "X1A_16", source, Definition);
                source.Add(X1A_16);

                ST_X1A_09 = new EnumEntry(2, "ST_X1A_09", source, Definition);
                source.Add(ST_X1A_09);

                ST_X1A_10 = new EnumEntry(3, "ST_X1A_10", source, Definition);
                source.Add(ST_X1A_10);
            }
        }

        /// <summary>
        /// Three entries, values 0 to 2, under definition number 1044; here value and list index
        /// agree for every entry.
        /// </summary>
        public static class FineInterpolationMode
        {
            #region Entries

            public static EnumEntry FIPO_MODE_PASSTHROUGH { get; } 
            public static EnumEntry FIPO_MODE_LINEAR { get; } 
            public static EnumEntry FIPO_MODE_POLY2 { get; } 

            #endregion

            public static EnumDefinition Definition { get; }

            static FineInterpolationMode()
            {
                var source = new System.Collections.Generic.List<EnumEntry>();

                Definition = new EnumDefinition(source, 1044, "FineInterpolationMode", 4, false, 0);

                FIPO_MODE_PASSTHROUGH = new EnumEntry(0, "FIPO_MODE_PASSTHROUGH", source, Definition);
                source.Add(FIPO_MODE_PASSTHROUGH);

                FIPO_MODE_LINEAR = new EnumEntry(1, "FIPO_MODE_LINEAR", source, Definition);
                source.Add(FIPO_MODE_LINEAR);

                FIPO_MODE_POLY2 = new EnumEntry(2, "FIPO_MODE_POLY2", source, Definition);
                source.Add(FIPO_MODE_POLY2);
            }
        }

        /// <summary>
        /// Five entries, values 0 to 4 under definition number 1045, added in value order so that
        /// each value equals its list index.
        /// </summary>
        public static class SynchInterpolationState
        {
            #region Entries

            public static EnumEntry SIPO_STATE_INACTIVE { get; } 
            public static EnumEntry SIPO_STATE_STARTING { get; } 
            public static EnumEntry SIPO_STATE_ACTIVE { get; } 
            public static EnumEntry SIPO_STATE_SWITCHING { get; } 
            public static EnumEntry SIPO_STATE_ERROR { get; } 

            #endregion

            public static EnumDefinition Definition { get; }

            static SynchInterpolationState()
            {
                var source = new System.Collections.Generic.List<EnumEntry>();

                Definition = new EnumDefinition(source, 1045, "SynchInterpolationState", 4, false, 0);

                SIPO_STATE_INACTIVE = new EnumEntry(0, "SIPO_STATE_INACTIVE", source, Definition);
                source.Add(SIPO_STATE_INACTIVE);

                SIPO_STATE_STARTING = new EnumEntry(1, "SIPO_STATE_STARTING", source, Definition);
                source.Add(SIPO_STATE_STARTING);

                SIPO_STATE_ACTIVE = new EnumEntry(2, "SIPO_STATE_ACTIVE", source, Definition);
                source.Add(SIPO_STATE_ACTIVE);

                SIPO_STATE_SWITCHING = new EnumEntry(3, "SIPO_STATE_SWITCHING", source, Definition);
                source.Add(SIPO_STATE_SWITCHING);

                SIPO_STATE_ERROR = new EnumEntry(4, "SIPO_STATE_ERROR", source, Definition);
                source.Add(SIPO_STATE_ERROR);
            }
        }

        public static partial class SynchInterpolationMode
        {
            #region Entries

            /// <summary>
            /// Eight getter-only entries are declared with a Definition below; they can only be
            /// assigned by a static constructor or initializer of this type and read as null until
            /// they are.
            /// </summary>
            public static EnumEntry SIPO_MODE_INACTIVE { get; } 
            public static EnumEntry SIPO_MODE_CSP { get; } 
            public static EnumEntry SIPO_MODE_CSV { get; } 
            public static EnumEntry SIPO_MODE_CST { get; } 
            public static EnumEntry SIPO_MODE_CSPV { get; } 
            public static EnumEntry SIPO_MODE_CSPT { get; } 
            public static EnumEntry SIPO_MODE_CSPVT { get; } 
            public static EnumEntry SIPO_MODE_CSVT { get; } 

            #endregion

            public static EnumDefinition Definition { get; }
        }
    }
}
