/*
 * Builds fixed tables of named numeric values, one nested static class per table, each exposing an
 * EnumDefinition plus one EnumEntry property per value. A table is filled by its static
 * constructor, which the runtime runs once, before any static member of that class is first used.
 * The constructor creates an empty list, builds the Definition around it, then constructs each
 * entry with that same list and Definition and appends it. Entries are listed in ascending value
 * order, and the values are not contiguous.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using System.Collections.Generic;

    public static partial class Enumerations
    {
        public static partial class PNErrorCode
        {
            /// <summary>
            /// Definition must be assigned before the first EnumEntry is built, because each entry
            /// is handed Definition, and until it is assigned that property reads as null.
            /// </summary>
            static PNErrorCode()
            {
                var entries = new List<EnumEntry>();
                // The table name comes from nameof, so it follows a rename of the class. Each
                // entry name below is a string literal, so it must be edited by hand to stay equal
                // to its property name. This table passes 2U where the other two tables pass 4u.
                Definition = new EnumDefinition(entries, 1096U, nameof(PNErrorCode), 2U, false, null, default(FileSourceEnum));
                // Codes run 0 through 7, then 9, 11, 15 and 17, then 20 through 25 and 32 through
                // 35. Numbers in the gaps, such as 8, 10 or 26, match no entry.
                PNErrorCode_ImpermissibleParameterNumber = new EnumEntry(0, "PNErrorCode_ImpermissibleParameterNumber", entries, Definition);
                entries.Add(PNErrorCode_ImpermissibleParameterNumber);
                PNErrorCode_ReadOnlyParameter = new EnumEntry(1, "PNErrorCode_ReadOnlyParameter", entries, Definition);
                entries.Add(PNErrorCode_ReadOnlyParameter);
                PNErrorCode_ValueOutOfRange = new EnumEntry(2, "PNErrorCode_ValueOutOfRange", entries, Definition);
                entries.Add(PNErrorCode_ValueOutOfRange);
                PNErrorCode_FaultSubindex = new EnumEntry(3, "PNErrorCode_FaultSubindex", entries, Definition);
                entries.Add(PNErrorCode_FaultSubindex);
                PNErrorCode_NoArray = new EnumEntry(4, "PNErrorCode_NoArray", entries, Definition);
                entries.Add(PNErrorCode_NoArray);
                PNErrorCode_IncorrectDataType = new EnumEntry(5, "PNErrorCode_IncorrectDataType", entries, Definition);
                entries.Add(PNErrorCode_IncorrectDataType);
                PNErrorCode_SettingNotPermitted = new EnumEntry(6, "PNErrorCode_SettingNotPermitted", entries, Definition);
                entries.Add(PNErrorCode_SettingNotPermitted);
                PNErrorCode_DescriptionReadOnly = new EnumEntry(7, "PNErrorCode_DescriptionReadOnly", entries, Definition);
                entries.Add(PNErrorCode_DescriptionReadOnly);
                PNErrorCode_DescriptionNotAvailable = new EnumEntry(9, "PNErrorCode_DescriptionNotAvailable", entries, Definition);
                entries.Add(PNErrorCode_DescriptionNotAvailable);
                PNErrorCode_NoOperationPriority = new EnumEntry(11, "PNErrorCode_NoOperationPriority", entries, Definition);
                entries.Add(PNErrorCode_NoOperationPriority);
                PNErrorCode_TextNotAvailable = new EnumEntry(15, "PNErrorCode_TextNotAvailable", entries, Definition);
                entries.Add(PNErrorCode_TextNotAvailable);
                PNErrorCode_AccessTemporarilyNotAvailable = new EnumEntry(17, "PNErrorCode_AccessTemporarilyNotAvailable", entries, Definition);
                entries.Add(PNErrorCode_AccessTemporarilyNotAvailable);
                PNErrorCode_ValueImpermissible = new EnumEntry(20, "PNErrorCode_ValueImpermissible", entries, Definition);
                entries.Add(PNErrorCode_ValueImpermissible);
                PNErrorCode_ResponseTooLong = new EnumEntry(21, "PNErrorCode_ResponseTooLong", entries, Definition);
                entries.Add(PNErrorCode_ResponseTooLong);
                PNErrorCode_ParamAdressImpermissible = new EnumEntry(22, "PNErrorCode_ParamAdressImpermissible", entries, Definition);
                entries.Add(PNErrorCode_ParamAdressImpermissible);
                PNErrorCode_IllegalFormat = new EnumEntry(23, "PNErrorCode_IllegalFormat", entries, Definition);
                entries.Add(PNErrorCode_IllegalFormat);
                PNErrorCode_ValueCountNotConsitent = new EnumEntry(24, "PNErrorCode_ValueCountNotConsitent", entries, Definition);
                entries.Add(PNErrorCode_ValueCountNotConsitent);
                PNErrorCode_AxisNotExist = new EnumEntry(25, "PNErrorCode_AxisNotExist", entries, Definition);
                entries.Add(PNErrorCode_AxisNotExist);
                PNErrorCode_TextReadOnly = new EnumEntry(32, "PNErrorCode_TextReadOnly", entries, Definition);
                entries.Add(PNErrorCode_TextReadOnly);
                PNErrorCode_ServiceNotSupported = new EnumEntry(33, "PNErrorCode_ServiceNotSupported", entries, Definition);
                entries.Add(PNErrorCode_ServiceNotSupported);
                PNErrorCode_TooMuchParameter = new EnumEntry(34, "PNErrorCode_TooMuchParameter", entries, Definition);
                entries.Add(PNErrorCode_TooMuchParameter);
                PNErrorCode_MultiParameterNotSupported = new EnumEntry(35, "PNErrorCode_MultiParameterNotSupported", entries, Definition);
                entries.Add(PNErrorCode_MultiParameterNotSupported);
                // Success sits apart at 1000, far above the error codes, so a success test by
                // value compares against 1000, not 0. Value 0 is the impermissible parameter
                // number entry.
                PNErrorCode_SUCCESS = new EnumEntry(1000, "PNErrorCode_SUCCESS", entries, Definition);
                entries.Add(PNErrorCode_SUCCESS);
            }
        }

        /// <summary>
        /// Table of states whose active entries take values 0 through 6, with idle set apart at
        /// 254.
        /// </summary>
        public static class PDAC3State
        {
            /// <summary>
            /// Every entry property is get-only, so it can be assigned only during static
            /// initialization. Once the constructor finishes, each entry object stays the same for
            /// the life of the process.
            /// </summary>
            public static EnumEntry PD_AC3_BASIC_STATE { get; }

            public static EnumEntry PD_AC3_JOGGING { get; }

            public static EnumEntry PD_AC3_BRAKING_WITH_RAMP { get; }

            public static EnumEntry PD_AC3_HOMING_PROCEDURE { get; }

            public static EnumEntry PD_AC3_TRAVERSING_TASK_ACTIVE { get; }

            public static EnumEntry PD_AC3_INTERMEDIATE_STOP_BRAKING_WITH_RAMP { get; }

            public static EnumEntry PD_AC3_INTERMEDIATE_STOP { get; }

            public static EnumEntry PD_AC3_IDLE { get; }

            public static EnumDefinition Definition { get; }

            static PDAC3State()
            {
                var entries = new List<EnumEntry>();
                // Follows the same order as the table above: list first, then Definition, then the
                // entries. That way no entry is built while Definition is still null.
                Definition = new EnumDefinition(entries, 1097U, nameof(PDAC3State), 4u, false, null, default(FileSourceEnum));
                PD_AC3_BASIC_STATE = new EnumEntry(0, "PD_AC3_BASIC_STATE", entries, Definition);
                entries.Add(PD_AC3_BASIC_STATE);
                PD_AC3_JOGGING = new EnumEntry(1, "PD_AC3_JOGGING", entries, Definition);
                entries.Add(PD_AC3_JOGGING);
                PD_AC3_BRAKING_WITH_RAMP = new EnumEntry(2, "PD_AC3_BRAKING_WITH_RAMP", entries, Definition);
                entries.Add(PD_AC3_BRAKING_WITH_RAMP);
                PD_AC3_HOMING_PROCEDURE = new EnumEntry(3, "PD_AC3_HOMING_PROCEDURE", entries, Definition);
                entries.Add(PD_AC3_HOMING_PROCEDURE);
                PD_AC3_TRAVERSING_TASK_ACTIVE = new EnumEntry(4, "PD_AC3_TRAVERSING_TASK_ACTIVE", entries, Definition);
                entries.Add(PD_AC3_TRAVERSING_TASK_ACTIVE);
                PD_AC3_INTERMEDIATE_STOP_BRAKING_WITH_RAMP = new EnumEntry(5, "PD_AC3_INTERMEDIATE_STOP_BRAKING_WITH_RAMP", entries, Definition);
                entries.Add(PD_AC3_INTERMEDIATE_STOP_BRAKING_WITH_RAMP);
                PD_AC3_INTERMEDIATE_STOP = new EnumEntry(6, "PD_AC3_INTERMEDIATE_STOP", entries, Definition);
                entries.Add(PD_AC3_INTERMEDIATE_STOP);
                // Idle takes 254 rather than following on from 6, so values 7 to 253 match no
                // entry in this table.
                PD_AC3_IDLE = new EnumEntry(254, "PD_AC3_IDLE", entries, Definition);
                entries.Add(PD_AC3_IDLE);
            }
        }


        /// <summary>
        /// Four entries valued 1 to 4, with no entry for 0. Each entry's value equals the digit at
        /// the end of its property name.
        /// </summary>
        public static class PDApplicationClass
        {
            public static EnumEntry PD_AC1 { get; }

            public static EnumEntry PD_AC2 { get; }

            public static EnumEntry PD_AC3 { get; }

            public static EnumEntry PD_AC4 { get; }

            public static EnumDefinition Definition { get; }

            static PDApplicationClass()
            {
                var entries = new List<EnumEntry>();
                // The ids 1096U, 1097U and 1098U are literals, not computed, so a table added here
                // needs its id written by hand.
                Definition = new EnumDefinition(entries, 1098U, nameof(PDApplicationClass), 4u, false, null, default(FileSourceEnum));
                // Entries are added in value order, 1 to 4. A lookup by 0 or by anything above 4
                // finds no entry in this list.
                PD_AC1 = new EnumEntry(1, "PD_AC1", entries, Definition);
                entries.Add(PD_AC1);
                PD_AC2 = new EnumEntry(2, "PD_AC2", entries, Definition);
                entries.Add(PD_AC2);
                PD_AC3 = new EnumEntry(3, "PD_AC3", entries, Definition);
                entries.Add(PD_AC3);
                PD_AC4 = new EnumEntry(4, "PD_AC4", entries, Definition);
                entries.Add(PD_AC4);
            }
        }

        public static partial class PDTelegram
        {

            /// <summary>
            /// Property names follow telegram numbers in ascending order: 1 to 7, 9, 102, 103, 105,
            /// 106, 111 and 910. They are followed by a user-defined entry, a none entry and a MAP
            /// entry.
            /// </summary>
            public static EnumEntry PDTelegram_1 { get; }

            public static EnumEntry PDTelegram_2 { get; }

            public static EnumEntry PDTelegram_3 { get; }

            public static EnumEntry PDTelegram_4 { get; }

            public static EnumEntry PDTelegram_5 { get; }

            public static EnumEntry PDTelegram_6 { get; }

            public static EnumEntry PDTelegram_7 { get; }

            public static EnumEntry PDTelegram_9 { get; }

            public static EnumEntry PDTelegram_102 { get; }

            public static EnumEntry PDTelegram_103 { get; }

            public static EnumEntry PDTelegram_105 { get; }

            public static EnumEntry PDTelegram_106 { get; }

            public static EnumEntry PDTelegram_111 { get; }

            public static EnumEntry PDTelegram_910 { get; }

            /// <summary>
            /// Unlike the numbered telegrams above, the last three entries carry no number in their
            /// names, so their values cannot be read from the names.
            /// </summary>
            public static EnumEntry PDUserDefinedTelegram { get; }

            public static EnumEntry PDTelegram_None { get; }

            public static EnumEntry PDTelegram_MAP { get; }

            /// <summary>
            /// As in the other tables, Definition is get-only and can be set only during static
            /// initialization of this class. It has to be set before any entry is constructed with
            /// it, or those entries would be handed null.
            /// </summary>
            public static EnumDefinition Definition { get; }

        }
    }
}
