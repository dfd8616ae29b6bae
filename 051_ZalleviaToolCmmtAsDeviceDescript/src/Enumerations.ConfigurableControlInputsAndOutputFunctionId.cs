/*
 * Builds the ConfigurableControlInputs enumeration when the type initializes. One EnumDefinition
 * is created over a list that starts empty. Each EnumEntry is then constructed with its ordinal,
 * its name, that same list and the definition, and appended to the list. Because the list is
 * handed over before it is filled, the definition and every entry share the complete set of 17
 * entries once the static constructor finishes. OutputFunctionId declares its entries and its
 * definition as get-only static properties.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class ConfigurableControlInputs
        {
            /// <summary>
            /// Runs once, before the first access to any member of the class, so every entry
            /// property and Definition is set before any caller can read it.
            /// </summary>
            static ConfigurableControlInputs()
            {
                var values = new List<EnumEntry>();
                // Definition must be assigned before any entry is built, because each entry
                // receives it. The call passes null for the external data type mapping definitions
                // and the default FileSourceEnum value.
                Definition = new EnumDefinition(values, 1041, "ConfigurableControlInputs", 4, false, (IEnumerable<IExternalDataTypeMappingDefinition>)null, default(FileSourceEnum));

                // Ordinals run from 0 to 16 in the order the entries are added, so each entry's
                // ordinal equals its index in values. For example, X1C_01 is the eleventh entry
                // added, so it sits at index 10 and has ordinal 10. Inserting an entry in the
                // middle would break that match unless every later ordinal is shifted.
                X1A_13 = new EnumEntry(0, "X1A_13", values, Definition);
                values.Add(X1A_13);

                X1A_14 = new EnumEntry(1, "X1A_14", values, Definition);
                values.Add(X1A_14);

                X1A_18 = new EnumEntry(2, "X1A_18", values, Definition);
                values.Add(X1A_18);

                X1C_06 = new EnumEntry(3, "X1C_06", values, Definition);
                values.Add(X1C_06);

                X1C_07 = new EnumEntry(4, "X1C_07", values, Definition);
                values.Add(X1C_07);

                ST_X1A_07 = new EnumEntry(5, "ST_X1A_07", values, Definition);
                values.Add(ST_X1A_07);

                ST_X1A_08 = new EnumEntry(6, "ST_X1A_08", values, Definition);
                values.Add(ST_X1A_08);

                ST_X1C_02 = new EnumEntry(7, "ST_X1C_02", values, Definition);
                values.Add(ST_X1C_02);

                X1A_03 = new EnumEntry(8, "X1A_03", values, Definition);
                values.Add(X1A_03);

                X1A_04 = new EnumEntry(9, "X1A_04", values, Definition);
                values.Add(X1A_04);

                X1C_01 = new EnumEntry(10, "X1C_01", values, Definition);
                values.Add(X1C_01);

                X1C_02 = new EnumEntry(11, "X1C_02", values, Definition);
                values.Add(X1C_02);

                X1C_03 = new EnumEntry(12, "X1C_03", values, Definition);
                values.Add(X1C_03);

                ST_X1A_06 = new EnumEntry(13, "ST_X1A_06", values, Definition);
                values.Add(ST_X1A_06);

                // The inverted input is its own entry with ordinal 14, not an option on ST_X1A_06,
                // which keeps ordinal 13.
                ST_X1A_06_inverted = new EnumEntry(14, "ST_X1A_06_inverted", values, Definition);
                values.Add(ST_X1A_06_inverted);

                X1_05 = new EnumEntry(15, "X1_05", values, Definition);
                values.Add(X1_05);

                X1_06 = new EnumEntry(16, "X1_06", values, Definition);
                // After this final Add, values holds 17 entries, with ordinals 0 through 16.
                values.Add(X1_06);
            }
        }

        public static partial class OutputFunctionId
        {
            /// <summary>
            /// As get-only static auto-properties, these entries can be assigned only by this
            /// class's static constructor or by property initializers.
            /// </summary>
            public static EnumEntry OUT_NOT_INITIALIZED { get; }
            public static EnumEntry OUT_NO_FUNCTION { get; }
            public static EnumEntry OUT_DRIVE_RDY { get; }
            public static EnumEntry OUT_IS_BRAKE_OPEN_BOTH { get; }
            public static EnumEntry OUT_IS_BRAKE_OPEN_1 { get; }
            public static EnumEntry OUT_IS_BRAKE_OPEN_2 { get; }
            public static EnumEntry OUT_PERMANENT_LOW { get; }
            public static EnumEntry OUT_PERMANENT_HIGH { get; }
            public static EnumEntry OUT_POS_TRIGGER_0 { get; }
            public static EnumEntry OUT_POS_TRIGGER_1 { get; }
            public static EnumEntry OUT_DRIVE_REFERENCED { get; }
            public static EnumEntry OUT_TARGET_REACHED_POSITION { get; }
            public static EnumEntry OUT_TARGET_REACHED_VELOCITY { get; }
            public static EnumEntry OUT_TARGET_REACHED_TORQUE { get; }
            public static EnumEntry OUT_FOLLOWING_ERROR_POSITION { get; }
            public static EnumEntry OUT_FOLLOWING_ERROR_VELOCITY { get; }
            public static EnumEntry OUT_TARGET_MONITOR_POSITION { get; }
            public static EnumEntry OUT_TARGET_MONITOR_VELOCITY { get; }
            public static EnumEntry OUT_TARGET_MONITOR_TORQUE { get; }
            public static EnumEntry OUT_HARDWARE_LIMIT_POSITIVE { get; }
            public static EnumEntry OUT_HARDWARE_LIMIT_NEGATIVE { get; }
            public static EnumEntry OUT_SOFTWARE_LIMIT_POSITIVE { get; }
            public static EnumEntry OUT_SOFTWARE_LIMIT_NEGATIVE { get; }
            public static EnumEntry OUT_STANDSTILL_POSITION { get; }
            public static EnumEntry OUT_STANDSTILL_VELOCITY { get; }
            public static EnumEntry OUT_LIMIT_STOP { get; }
            public static EnumEntry OUT_STROKE_LIMIT_POSITIVE { get; }
            public static EnumEntry OUT_STROKE_LIMIT_NEGATIVE { get; }
            public static EnumEntry OUT_VELOCITY_MONITOR { get; }
            public static EnumEntry OUT_PUSHBACK { get; }
            public static EnumEntry OUT_MOTION_COMPLETE { get; }
            public static EnumEntry OUT_RECORD_TABLE_0 { get; }
            public static EnumEntry OUT_RECORD_TABLE_1 { get; }
            public static EnumEntry OUT_ERROR_ACTIVE { get; }
            public static EnumEntry OUT_DATA_TRIGGER_SIGNAL_FUNCTION { get; }
            public static EnumEntry OUT_USER_CONTROL_1 { get; }
            public static EnumEntry OUT_USER_CONTROL_2 { get; }
            /// <summary>
            /// Definition plays the same part here as in ConfigurableControlInputs: it is the
            /// shared EnumDefinition that ties the OUT_ entries together as one enumeration.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
