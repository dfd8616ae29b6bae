/*
 * Builds fixed lookup tables of named integer values for several device settings, each as a static
 * class whose get-only EnumEntry properties are filled once by its static constructor. Each
 * constructor first makes a local list and an EnumDefinition that receives that list. It then
 * creates each entry with its value, its name, the same list and the definition, and appends it to
 * the list right after. Because the definition is built first, every entry can be handed the
 * definition it belongs to, and the entries reach the list in ascending value order. The runtime
 * runs each static constructor once, before any member of that class is first used.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class MMDirection
        {
            /// <summary>
            /// Runs once, before the first access to Definition or any entry of this class.
            /// Get-only static properties can only be assigned here or in initializers, so this is
            /// where the table gets its values.
            /// </summary>
            static MMDirection()
            {
                // The definition and every entry below receive this list while it is still empty;
                // it gets its items only from the Add calls that follow.
                var entries = new List<EnumEntry>();
                // Must come before any entry is created, because each EnumEntry constructor call
                // takes Definition as an argument. Moving this line later would pass the
                // property's default null to the entries.
                Definition = new EnumDefinition(entries, 1011, "MMDirection", 4, false, null, default(FileSourceEnum));
                // Values run from 0 to 12 in declaration order, so MM_NULL holds 2 and
                // MM_VELOCITY_2 holds 12.
                MM_POSITIVE = new EnumEntry(0, "MM_POSITIVE", entries, Definition);
                // Each entry is appended right after it is made, so the list ends with 13 entries
                // ordered by value.
                entries.Add(MM_POSITIVE);
                MM_NEGATIVE = new EnumEntry(1, "MM_NEGATIVE", entries, Definition);
                entries.Add(MM_NEGATIVE);
                MM_NULL = new EnumEntry(2, "MM_NULL", entries, Definition);
                entries.Add(MM_NULL);
                MM_POSITIVE_FAST = new EnumEntry(3, "MM_POSITIVE_FAST", entries, Definition);
                entries.Add(MM_POSITIVE_FAST);
                MM_NEGATIVE_FAST = new EnumEntry(4, "MM_NEGATIVE_FAST", entries, Definition);
                entries.Add(MM_NEGATIVE_FAST);
                MM_POSITIVE_SLOW = new EnumEntry(5, "MM_POSITIVE_SLOW", entries, Definition);
                entries.Add(MM_POSITIVE_SLOW);
                MM_NEGATIVE_SLOW = new EnumEntry(6, "MM_NEGATIVE_SLOW", entries, Definition);
                entries.Add(MM_NEGATIVE_SLOW);
                MM_DISTANCE_1 = new EnumEntry(7, "MM_DISTANCE_1", entries, Definition);
                entries.Add(MM_DISTANCE_1);
                MM_DISTANCE_2 = new EnumEntry(8, "MM_DISTANCE_2", entries, Definition);
                entries.Add(MM_DISTANCE_2);
                MM_FREEZE_1 = new EnumEntry(9, "MM_FREEZE_1", entries, Definition);
                entries.Add(MM_FREEZE_1);
                MM_FREEZE_2 = new EnumEntry(10, "MM_FREEZE_2", entries, Definition);
                entries.Add(MM_FREEZE_2);
                MM_VELOCITY_1 = new EnumEntry(11, "MM_VELOCITY_1", entries, Definition);
                entries.Add(MM_VELOCITY_1);
                MM_VELOCITY_2 = new EnumEntry(12, "MM_VELOCITY_2", entries, Definition);
                entries.Add(MM_VELOCITY_2);
            }
        }

        /// <summary>
        /// Holds seven entries valued 0 to 6, plus the Definition that groups them, all set by the
        /// static constructor below.
        /// </summary>
        public static class MMBase
        {
            public static EnumEntry MM_ABSOLUTE_POSITION { get; }
            public static EnumEntry MM_RELATIVE_ACTUAL_POSITION { get; }
            public static EnumEntry MM_RELATIVE_SETPOINT_POSITION { get; }
            public static EnumEntry MM_RELATIVE_TARGET_POSITION { get; }
            public static EnumEntry MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0 { get; }
            public static EnumEntry MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1 { get; }
            public static EnumEntry MM_RELATIVE_ACTUAL_POSITION_UNREFERENCED { get; }
            public static EnumDefinition Definition { get; }

            static MMBase()
            {
                var entries = new List<EnumEntry>();
                // Follows the same pattern as MMDirection, but with its own identifier 1012 and
                // name. The remaining arguments match the other definitions in this class group.
                Definition = new EnumDefinition(entries, 1012, "MMBase", 4, false, null, default(FileSourceEnum));
                MM_ABSOLUTE_POSITION = new EnumEntry(0, "MM_ABSOLUTE_POSITION", entries, Definition);
                entries.Add(MM_ABSOLUTE_POSITION);
                MM_RELATIVE_ACTUAL_POSITION = new EnumEntry(1, "MM_RELATIVE_ACTUAL_POSITION", entries, Definition);
                entries.Add(MM_RELATIVE_ACTUAL_POSITION);
                MM_RELATIVE_SETPOINT_POSITION = new EnumEntry(2, "MM_RELATIVE_SETPOINT_POSITION", entries, Definition);
                entries.Add(MM_RELATIVE_SETPOINT_POSITION);
                MM_RELATIVE_TARGET_POSITION = new EnumEntry(3, "MM_RELATIVE_TARGET_POSITION", entries, Definition);
                entries.Add(MM_RELATIVE_TARGET_POSITION);
                MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0 = new EnumEntry(4, "MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0", entries, Definition);
                entries.Add(MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0);
                MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1 = new EnumEntry(5, "MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1", entries, Definition);
                entries.Add(MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1);
                // The last entry takes value 6, leaving the list with seven items in value order.
                MM_RELATIVE_ACTUAL_POSITION_UNREFERENCED = new EnumEntry(6, "MM_RELATIVE_ACTUAL_POSITION_UNREFERENCED", entries, Definition);
                entries.Add(MM_RELATIVE_ACTUAL_POSITION_UNREFERENCED);
            }
        }

        /// <summary>
        /// Unlike the other tables here, the values are not consecutive. Each nonzero value is the
        /// frequency in the entry's name written in hertz; for example, sf16kHz is 16 × 1000 =
        /// 16000.
        /// </summary>
        public static class SwitchingFrequency
        {
            public static EnumEntry sfNotAvailable { get; }
            public static EnumEntry sf4kHz { get; }
            public static EnumEntry sf8kHz { get; }
            public static EnumEntry sf10kHz { get; }
            public static EnumEntry sf16kHz { get; }
            public static EnumEntry sf20kHz { get; }
            public static EnumEntry sf24kHz { get; }
            public static EnumEntry sf25kHz { get; }
            public static EnumEntry sf32kHz { get; }
            public static EnumEntry sf40kHz { get; }
            public static EnumEntry sf50kHz { get; }
            public static EnumDefinition Definition { get; }

            static SwitchingFrequency()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1014, "SwitchingFrequency", 4, false, null, default(FileSourceEnum));
                // This is the only entry with value 0; every other entry in this table is at least
                // 4000.
                sfNotAvailable = new EnumEntry(0, "sfNotAvailable", entries, Definition);
                entries.Add(sfNotAvailable);
                sf4kHz = new EnumEntry(4000, "sf4kHz", entries, Definition);
                entries.Add(sf4kHz);
                sf8kHz = new EnumEntry(8000, "sf8kHz", entries, Definition);
                entries.Add(sf8kHz);
                sf10kHz = new EnumEntry(10000, "sf10kHz", entries, Definition);
                entries.Add(sf10kHz);
                sf16kHz = new EnumEntry(16000, "sf16kHz", entries, Definition);
                entries.Add(sf16kHz);
                sf20kHz = new EnumEntry(20000, "sf20kHz", entries, Definition);
                entries.Add(sf20kHz);
                sf24kHz = new EnumEntry(24000, "sf24kHz", entries, Definition);
                entries.Add(sf24kHz);
                // The steps between neighbouring values are uneven: 24000 to 25000 is 1000, while
                // 25000 to 32000 is 7000. A value therefore cannot be derived from an entry's
                // position in the list.
                sf25kHz = new EnumEntry(25000, "sf25kHz", entries, Definition);
                entries.Add(sf25kHz);
                sf32kHz = new EnumEntry(32000, "sf32kHz", entries, Definition);
                entries.Add(sf32kHz);
                sf40kHz = new EnumEntry(40000, "sf40kHz", entries, Definition);
                entries.Add(sf40kHz);
                sf50kHz = new EnumEntry(50000, "sf50kHz", entries, Definition);
                entries.Add(sf50kHz);
            }
        }

        public static partial class TemperatureSensorType
        {
            /// <summary>
            /// Declares eighteen get-only entries and a Definition. As get-only static
            /// auto-properties, they can only receive values in this class's static constructor or
            /// in initializers, and they read as null until then.
            /// </summary>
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
            public static EnumDefinition Definition { get; }
        }
    }
}
