/*
 * Builds named enumeration tables as static classes, each holding one EnumDefinition and a fixed
 * set of EnumEntry values. Each static constructor creates an empty list and builds the definition
 * around that list with a numeric id and a name. It then creates every entry in ascending value
 * order, passing each one the list and the definition before adding it to the list. The definition
 * and all entries of one class therefore share a single list object that grows as the constructor
 * runs. The runtime runs each static constructor once, before the first access to any static
 * member of that class.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class AutotuningMeasurementChannel
        {
            /// <summary>
            /// Produces 46 entries with values 0 to 45. Values 0 to 39 form eight groups of five,
            /// so a group's first entry has value 5 times (group number minus one); for example,
            /// group 3 starts at fftReal_3 = 10 and ends at vectorActualVelocity_3 = 14.
            /// </summary>
            static AutotuningMeasurementChannel()
            {
                // One list instance serves as the entry list for the definition and for every
                // entry. It is filled only after each entry is constructed, so the order of the
                // Add calls sets the list order, which here matches the values.
                List<EnumEntry> dummy = new List<EnumEntry>();
                // Definition must be assigned before any entry is created, because each entry
                // receives it as an argument; moving this line lower would pass null to every
                // entry built before it.
                Definition = new EnumDefinition(dummy, 1070U, "AutotuningMeasurementChannel", 1, false);

                // Every entry follows the same two steps, construct then Add, and its string
                // argument matches the member name. An entry constructed without the Add would be
                // missing from the shared list, and renaming a property without its string would
                // make the two disagree.
                fftReal_1 = new EnumEntry(0, "fftReal_1", dummy, Definition);
                dummy.Add(fftReal_1);

                fftImag_1 = new EnumEntry(1, "fftImag_1", dummy, Definition);
                dummy.Add(fftImag_1);

                fftAbsValue_1 = new EnumEntry(2, "fftAbsValue_1", dummy, Definition);
                dummy.Add(fftAbsValue_1);

                vectorSetpointCurrentVelocity_1 = new EnumEntry(3, "vectorSetpointCurrentVelocity_1", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_1);

                vectorActualVelocity_1 = new EnumEntry(4, "vectorActualVelocity_1", dummy, Definition);
                dummy.Add(vectorActualVelocity_1);

                fftReal_2 = new EnumEntry(5, "fftReal_2", dummy, Definition);
                dummy.Add(fftReal_2);

                fftImag_2 = new EnumEntry(6, "fftImag_2", dummy, Definition);
                dummy.Add(fftImag_2);

                fftAbsValue_2 = new EnumEntry(7, "fftAbsValue_2", dummy, Definition);
                dummy.Add(fftAbsValue_2);

                vectorSetpointCurrentVelocity_2 = new EnumEntry(8, "vectorSetpointCurrentVelocity_2", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_2);

                vectorActualVelocity_2 = new EnumEntry(9, "vectorActualVelocity_2", dummy, Definition);
                dummy.Add(vectorActualVelocity_2);

                fftReal_3 = new EnumEntry(10, "fftReal_3", dummy, Definition);
                dummy.Add(fftReal_3);

                fftImag_3 = new EnumEntry(11, "fftImag_3", dummy, Definition);
                dummy.Add(fftImag_3);

                fftAbsValue_3 = new EnumEntry(12, "fftAbsValue_3", dummy, Definition);
                dummy.Add(fftAbsValue_3);

                vectorSetpointCurrentVelocity_3 = new EnumEntry(13, "vectorSetpointCurrentVelocity_3", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_3);

                vectorActualVelocity_3 = new EnumEntry(14, "vectorActualVelocity_3", dummy, Definition);
                dummy.Add(vectorActualVelocity_3);

                fftReal_4 = new EnumEntry(15, "fftReal_4", dummy, Definition);
                dummy.Add(fftReal_4);

                fftImag_4 = new EnumEntry(16, "fftImag_4", dummy, Definition);
                dummy.Add(fftImag_4);

                fftAbsValue_4 = new EnumEntry(17, "fftAbsValue_4", dummy, Definition);
                dummy.Add(fftAbsValue_4);

                vectorSetpointCurrentVelocity_4 = new EnumEntry(18, "vectorSetpointCurrentVelocity_4", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_4);

                vectorActualVelocity_4 = new EnumEntry(19, "vectorActualVelocity_4", dummy, Definition);
                dummy.Add(vectorActualVelocity_4);

                fftReal_5 = new EnumEntry(20, "fftReal_5", dummy, Definition);
                dummy.Add(fftReal_5);

                fftImag_5 = new EnumEntry(21, "fftImag_5", dummy, Definition);
                dummy.Add(fftImag_5);

                fftAbsValue_5 = new EnumEntry(22, "fftAbsValue_5", dummy, Definition);
                dummy.Add(fftAbsValue_5);

                vectorSetpointCurrentVelocity_5 = new EnumEntry(23, "vectorSetpointCurrentVelocity_5", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_5);

                vectorActualVelocity_5 = new EnumEntry(24, "vectorActualVelocity_5", dummy, Definition);
                dummy.Add(vectorActualVelocity_5);

                fftReal_6 = new EnumEntry(25, "fftReal_6", dummy, Definition);
                dummy.Add(fftReal_6);

                fftImag_6 = new EnumEntry(26, "fftImag_6", dummy, Definition);
                dummy.Add(fftImag_6);

                fftAbsValue_6 = new EnumEntry(27, "fftAbsValue_6", dummy, Definition);
                dummy.Add(fftAbsValue_6);

                vectorSetpointCurrentVelocity_6 = new EnumEntry(28, "vectorSetpointCurrentVelocity_6", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_6);

                vectorActualVelocity_6 = new EnumEntry(29, "vectorActualVelocity_6", dummy, Definition);
                dummy.Add(vectorActualVelocity_6);

                fftReal_7 = new EnumEntry(30, "fftReal_7", dummy, Definition);
                dummy.Add(fftReal_7);

                fftImag_7 = new EnumEntry(31, "fftImag_7", dummy, Definition);
                dummy.Add(fftImag_7);

                fftAbsValue_7 = new EnumEntry(32, "fftAbsValue_7", dummy, Definition);
                dummy.Add(fftAbsValue_7);

                vectorSetpointCurrentVelocity_7 = new EnumEntry(33, "vectorSetpointCurrentVelocity_7", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_7);

                vectorActualVelocity_7 = new EnumEntry(34, "vectorActualVelocity_7", dummy, Definition);
                dummy.Add(vectorActualVelocity_7);

                fftReal_8 = new EnumEntry(35, "fftReal_8", dummy, Definition);
                dummy.Add(fftReal_8);

                fftImag_8 = new EnumEntry(36, "fftImag_8", dummy, Definition);
                dummy.Add(fftImag_8);

                fftAbsValue_8 = new EnumEntry(37, "fftAbsValue_8", dummy, Definition);
                dummy.Add(fftAbsValue_8);

                vectorSetpointCurrentVelocity_8 = new EnumEntry(38, "vectorSetpointCurrentVelocity_8", dummy, Definition);
                dummy.Add(vectorSetpointCurrentVelocity_8);

                vectorActualVelocity_8 = new EnumEntry(39, "vectorActualVelocity_8", dummy, Definition);
                dummy.Add(vectorActualVelocity_8);

                // After the eight groups, values continue without a gap at 40 with three single
                // entries.
                kpp = new EnumEntry(40, "kpp", dummy, Definition);
                dummy.Add(kpp);

                kpv = new EnumEntry(41, "kpv", dummy, Definition);
                dummy.Add(kpv);

                kiv = new EnumEntry(42, "kiv", dummy, Definition);
                dummy.Add(kiv);

                // The last three entries, 43 to 45, repeat the real, imaginary and absolute
                // pattern without a group number.
                fftRealMiddle = new EnumEntry(43, "fftRealMiddle", dummy, Definition);
                dummy.Add(fftRealMiddle);

                fftImagMiddle = new EnumEntry(44, "fftImagMiddle", dummy, Definition);
                dummy.Add(fftImagMiddle);

                fftAbsValMiddle = new EnumEntry(45, "fftAbsValMiddle", dummy, Definition);
                dummy.Add(fftAbsValMiddle);
            }

        }

        /// <summary>
        /// Three-entry table with id 1072U and values 0 to 2, whose properties are declared in the
        /// same class body as its constructor.
        /// </summary>
        public static class ECE_Source
        {
            /// <summary>
            /// Get-only static auto-properties can be assigned only in the static constructor
            /// below; the runtime runs it before any outside read, so callers never see them unset.
            /// </summary>
            public static EnumEntry ECE_EncoderPrimary { get; }
            public static EnumEntry ECE_EncoderSecondary { get; }
            public static EnumEntry ECE_PositionReference { get; }

            /// <summary>
            /// Shared by all three entries, which each receive it as a constructor argument.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static ECE_Source()
            {
                List<EnumEntry> dummy = new List<EnumEntry>();
                // Uses 4 as its fourth argument, where AutotuningMeasurementChannel and
                // DiagnosisOptions use 1; the construction steps are otherwise the same.
                Definition = new EnumDefinition(dummy, 1072U, "ECE_Source", 4, false);

                // Values are assigned consecutively from 0, so an entry's value equals its
                // position in the list.
                ECE_EncoderPrimary = new EnumEntry(0, "ECE_EncoderPrimary", dummy, Definition);
                dummy.Add(ECE_EncoderPrimary);

                ECE_EncoderSecondary = new EnumEntry(1, "ECE_EncoderSecondary", dummy, Definition);
                dummy.Add(ECE_EncoderSecondary);

                ECE_PositionReference = new EnumEntry(2, "ECE_PositionReference", dummy, Definition);
                dummy.Add(ECE_PositionReference);

            }
        }

        /// <summary>
        /// Two-entry table with id 1074U; IOB_DISABLED has value 0 and IOB_ENABLED has value 1.
        /// </summary>
        public static class IobEnableStatus
        {
            public static EnumEntry IOB_DISABLED { get; }
            public static EnumEntry IOB_ENABLED { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Same steps as ECE_Source: list, then definition, then each entry constructed and
            /// appended in value order.
            /// </summary>
            static IobEnableStatus()
            {
                List<EnumEntry> dummy = new List<EnumEntry>();
                Definition = new EnumDefinition(dummy, 1074U, "IobEnableStatus", 4, false);

                IOB_DISABLED = new EnumEntry(0, "IOB_DISABLED", dummy, Definition);
                dummy.Add(IOB_DISABLED);

                IOB_ENABLED = new EnumEntry(1, "IOB_ENABLED", dummy, Definition);
                dummy.Add(IOB_ENABLED);
            }
        }

        /// <summary>
        /// Three-entry table with id 1075U, holding values 0 to 2 in the order ATUN_ALGORITHM,
        /// ATUN_TEST, ATUN_ASSIGN.
        /// </summary>
        public static class ATUNMode
        {
            public static EnumEntry ATUN_ALGORITHM { get; }
            public static EnumEntry ATUN_TEST { get; }
            public static EnumEntry ATUN_ASSIGN { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// A new mode would need the next value, 3, created after Definition exists and
            /// appended last, so that value order and list order stay equal.
            /// </summary>
            static ATUNMode()
            {
                List<EnumEntry> dummy = new List<EnumEntry>();
                Definition = new EnumDefinition(dummy, 1075U, "ATUNMode", 4, false);

                ATUN_ALGORITHM = new EnumEntry(0, "ATUN_ALGORITHM", dummy, Definition);
                dummy.Add(ATUN_ALGORITHM);

                ATUN_TEST = new EnumEntry(1, "ATUN_TEST", dummy, Definition);
                dummy.Add(ATUN_TEST);

                ATUN_ASSIGN = new EnumEntry(2, "ATUN_ASSIGN", dummy, Definition);
                dummy.Add(ATUN_ASSIGN);
            }
        }

        /// <summary>
        /// Two-entry table with id 1076U whose definition, unlike the other small tables here,
        /// takes 1 as its fourth argument.
        /// </summary>
        public static class DiagnosisOptions
        {
            public static EnumEntry OPTION_NONE { get; }
            public static EnumEntry OPTION_SAVE_TO_LOG { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Entry values 0 and 1 are written out explicitly, so inserting an entry between them
            /// means renumbering every later entry by hand.
            /// </summary>
            static DiagnosisOptions()
            {
                List<EnumEntry> dummy = new List<EnumEntry>();
                Definition = new EnumDefinition(dummy, 1076U, "DiagnosisOptions", 1, false);

                OPTION_NONE = new EnumEntry(0, "OPTION_NONE", dummy, Definition);
                dummy.Add(OPTION_NONE);

                OPTION_SAVE_TO_LOG = new EnumEntry(1, "OPTION_SAVE_TO_LOG", dummy, Definition);
                dummy.Add(OPTION_SAVE_TO_LOG);
            }
        }

        public static partial class DiagnosisLogStorageStatus
        {
            /// <summary>
            /// Fourteen get-only static properties; as auto-properties without setters they can be
            /// assigned only within a static constructor of DiagnosisLogStorageStatus and read as
            /// null before that.
            /// </summary>
            public static EnumEntry DSS_IDLE { get; }
            public static EnumEntry DSS_CLEAR_REQUEST { get; }
            public static EnumEntry DSS_CLEAR_OPEN_FILE { get; }
            public static EnumEntry DSS_CLEAR_WRITE_HEADER { get; }
            public static EnumEntry DSS_CLEAR_CLOSE_FILE { get; }
            public static EnumEntry DSS_CLEAR_UPDATE_FILE_SIZE { get; }
            public static EnumEntry DSS_CLEAR_RESPONSE { get; }
            /// <summary>
            /// Members from here on carry the DSS_WRITE_ prefix, seven in all, after DSS_IDLE and
            /// six DSS_CLEAR_ members; declaration order alone gives them no numeric value.
            /// </summary>
            public static EnumEntry DSS_WRITE_REQUEST { get; }
            public static EnumEntry DSS_WRITE_OPEN_FILE { get; }
            public static EnumEntry DSS_WRITE_CONTAINERS { get; }
            public static EnumEntry DSS_WRITE_SET_FILE_POINTER_CONTAINER { get; }
            public static EnumEntry DSS_WRITE_CONTAINER { get; }
            public static EnumEntry DSS_WRITE_SET_FILE_POINTER_HEADER { get; }
            public static EnumEntry DSS_WRITE_HEADER { get; }
        }
    }
}
