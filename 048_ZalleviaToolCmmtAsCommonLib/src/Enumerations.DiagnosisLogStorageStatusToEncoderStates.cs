/*
 * Defines named enumeration tables as static classes, where each EnumEntry pairs a fixed integer
 * value and name with the EnumDefinition of its table. Every static constructor follows the same
 * sequence. It creates an empty list, builds the EnumDefinition around that list, then constructs
 * each entry and appends it to that same list in ascending value order. The properties are
 * get-only, so their values are fixed once the runtime has run the static constructor. The runtime
 * does that before the first access to any static member of the class. The classes do not
 * reference one another, and the definitions shown carry distinct numbers from 1077 to 1081.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using System.Collections.Generic;

    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class Enumerations
    {
        /// <summary>
        ///     Contains the diagnosis log storage error enumeration.
        /// </summary>
        public static partial class DiagnosisLogStorageStatus
        {
            /// <summary>
            /// Like every entry in this table, this one is assigned only in the static constructor
            /// below. A caller therefore always reads the value it was given there.
            /// </summary>
            public static EnumEntry DSS_WRITE_CLOSE_FILE { get; }

            public static EnumEntry DSS_WRITE_UPDATE_FILE_SIZE { get; }

            public static EnumEntry DSS_WRITE_RESPONSE { get; }

            public static EnumEntry DSS_READ_REQUEST { get; }

            public static EnumEntry DSS_READ_GET_FILE_SIZE { get; }

            public static EnumEntry DSS_READ_OPEN_FILE { get; }

            public static EnumEntry DSS_READ_SET_FILE_POINTER_CONTAINER { get; }

            public static EnumEntry DSS_READ_CONTAINER { get; }

            public static EnumEntry DSS_READ_CLOSE_FILE { get; }

            public static EnumEntry DSS_READ_RESPONSE { get; }

            /// <summary>
            /// Describes the whole table. Each entry receives a reference to it when constructed,
            /// so it must be created before any entry.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to the class. It assigns every entry and fills
            /// the list that was handed to Definition.
            /// </summary>
            static DiagnosisLogStorageStatus()
            {
                // This one list instance is passed both to Definition and to every entry. It grows
                // as each entry is appended below, so anything that keeps this reference sees the
                // complete set only after the constructor finishes.
                var entries = new List<EnumEntry>();
                // This must come first, because each EnumEntry call below passes Definition, and
                // that property is still null until this line runs. Moving it down would hand null
                // to the entries built before it. The list is still empty at this point.
                Definition = new EnumDefinition(entries, 1077u, "DiagnosisLogStorageStatus", 1u, false);
                // Zero is the only value outside the groups by tens. Values 10 to 15 are the CLEAR
                // steps, 20 to 29 the WRITE steps and 30 to 36 the READ steps, so the tens digit
                // tells the group. For example, 23 falls among the writes and 34 among the reads.
                DSS_IDLE = new EnumEntry(0, "DSS_IDLE", entries, Definition);
                // Each entry is built before it is appended, so the list given to its constructor
                // does not yet contain it. DSS_IDLE is given an empty list, and DSS_CLEAR_REQUEST
                // a list holding one entry.
                entries.Add(DSS_IDLE);
                DSS_CLEAR_REQUEST = new EnumEntry(10, "DSS_CLEAR_REQUEST", entries, Definition);
                entries.Add(DSS_CLEAR_REQUEST);
                DSS_CLEAR_OPEN_FILE = new EnumEntry(11, "DSS_CLEAR_OPEN_FILE", entries, Definition);
                entries.Add(DSS_CLEAR_OPEN_FILE);
                DSS_CLEAR_WRITE_HEADER = new EnumEntry(12, "DSS_CLEAR_WRITE_HEADER", entries, Definition);
                entries.Add(DSS_CLEAR_WRITE_HEADER);
                DSS_CLEAR_CLOSE_FILE = new EnumEntry(13, "DSS_CLEAR_CLOSE_FILE", entries, Definition);
                entries.Add(DSS_CLEAR_CLOSE_FILE);
                DSS_CLEAR_UPDATE_FILE_SIZE = new EnumEntry(14, "DSS_CLEAR_UPDATE_FILE_SIZE", entries, Definition);
                entries.Add(DSS_CLEAR_UPDATE_FILE_SIZE);
                DSS_CLEAR_RESPONSE = new EnumEntry(15, "DSS_CLEAR_RESPONSE", entries, Definition);
                entries.Add(DSS_CLEAR_RESPONSE);
                // The write group is the longest, with ten values. Its two file-pointer steps, 23
                // and 25, precede the container write at 24 and the header write at 26.
                DSS_WRITE_REQUEST = new EnumEntry(20, "DSS_WRITE_REQUEST", entries, Definition);
                entries.Add(DSS_WRITE_REQUEST);
                DSS_WRITE_OPEN_FILE = new EnumEntry(21, "DSS_WRITE_OPEN_FILE", entries, Definition);
                entries.Add(DSS_WRITE_OPEN_FILE);
                DSS_WRITE_CONTAINERS = new EnumEntry(22, "DSS_WRITE_CONTAINERS", entries, Definition);
                entries.Add(DSS_WRITE_CONTAINERS);
                DSS_WRITE_SET_FILE_POINTER_CONTAINER = new EnumEntry(23, "DSS_WRITE_SET_FILE_POINTER_CONTAINER", entries, Definition);
                entries.Add(DSS_WRITE_SET_FILE_POINTER_CONTAINER);
                DSS_WRITE_CONTAINER = new EnumEntry(24, "DSS_WRITE_CONTAINER", entries, Definition);
                entries.Add(DSS_WRITE_CONTAINER);
                DSS_WRITE_SET_FILE_POINTER_HEADER = new EnumEntry(25, "DSS_WRITE_SET_FILE_POINTER_HEADER", entries, Definition);
                entries.Add(DSS_WRITE_SET_FILE_POINTER_HEADER);
                DSS_WRITE_HEADER = new EnumEntry(26, "DSS_WRITE_HEADER", entries, Definition);
                entries.Add(DSS_WRITE_HEADER);
                DSS_WRITE_CLOSE_FILE = new EnumEntry(27, "DSS_WRITE_CLOSE_FILE", entries, Definition);
                entries.Add(DSS_WRITE_CLOSE_FILE);
                DSS_WRITE_UPDATE_FILE_SIZE = new EnumEntry(28, "DSS_WRITE_UPDATE_FILE_SIZE", entries, Definition);
                entries.Add(DSS_WRITE_UPDATE_FILE_SIZE);
                DSS_WRITE_RESPONSE = new EnumEntry(29, "DSS_WRITE_RESPONSE", entries, Definition);
                entries.Add(DSS_WRITE_RESPONSE);
                // The read group runs from 30 to 36. Unlike the write group it has a file-size
                // lookup, at 31, and no header step.
                DSS_READ_REQUEST = new EnumEntry(30, "DSS_READ_REQUEST", entries, Definition);
                entries.Add(DSS_READ_REQUEST);
                DSS_READ_GET_FILE_SIZE = new EnumEntry(31, "DSS_READ_GET_FILE_SIZE", entries, Definition);
                entries.Add(DSS_READ_GET_FILE_SIZE);
                DSS_READ_OPEN_FILE = new EnumEntry(32, "DSS_READ_OPEN_FILE", entries, Definition);
                entries.Add(DSS_READ_OPEN_FILE);
                DSS_READ_SET_FILE_POINTER_CONTAINER = new EnumEntry(33, "DSS_READ_SET_FILE_POINTER_CONTAINER", entries, Definition);
                entries.Add(DSS_READ_SET_FILE_POINTER_CONTAINER);
                DSS_READ_CONTAINER = new EnumEntry(34, "DSS_READ_CONTAINER", entries, Definition);
                entries.Add(DSS_READ_CONTAINER);
                DSS_READ_CLOSE_FILE = new EnumEntry(35, "DSS_READ_CLOSE_FILE", entries, Definition);
                entries.Add(DSS_READ_CLOSE_FILE);
                DSS_READ_RESPONSE = new EnumEntry(36, "DSS_READ_RESPONSE", entries, Definition);
                entries.Add(DSS_READ_RESPONSE);
            }
        }

        /// <summary>
        /// Zero is the single success code, and values 1 to 6 are the entries named as errors.
        /// Checking for success therefore needs a comparison against INIT_OK alone.
        /// </summary>
        public static class InitReturnCode
        {
            public static EnumEntry INIT_OK { get; }

            public static EnumEntry INIT_ERROR { get; }

            public static EnumEntry INIT_ERROR_GPIO_NOT_FOUND { get; }

            public static EnumEntry INIT_ERROR_PFG_PREFIX_INVALID { get; }

            public static EnumEntry INIT_ERROR_GCOM_ETHERCAT { get; }

            public static EnumEntry INIT_ERROR_GCOM_PROFINET { get; }

            public static EnumEntry INIT_ERROR_GCOM { get; }

            public static EnumDefinition Definition { get; }

            static InitReturnCode()
            {
                var entries = new List<EnumEntry>();
                // The fourth argument is 4 here, as in DiagnosisTriggerEvent, while the other
                // tables in this file pass 1.
                Definition = new EnumDefinition(entries, 1078u, "InitReturnCode", 4u, false);
                INIT_OK = new EnumEntry(0, "INIT_OK", entries, Definition);
                entries.Add(INIT_OK);
                INIT_ERROR = new EnumEntry(1, "INIT_ERROR", entries, Definition);
                entries.Add(INIT_ERROR);
                INIT_ERROR_GPIO_NOT_FOUND = new EnumEntry(2, "INIT_ERROR_GPIO_NOT_FOUND", entries, Definition);
                entries.Add(INIT_ERROR_GPIO_NOT_FOUND);
                INIT_ERROR_PFG_PREFIX_INVALID = new EnumEntry(3, "INIT_ERROR_PFG_PREFIX_INVALID", entries, Definition);
                entries.Add(INIT_ERROR_PFG_PREFIX_INVALID);
                INIT_ERROR_GCOM_ETHERCAT = new EnumEntry(4, "INIT_ERROR_GCOM_ETHERCAT", entries, Definition);
                entries.Add(INIT_ERROR_GCOM_ETHERCAT);
                INIT_ERROR_GCOM_PROFINET = new EnumEntry(5, "INIT_ERROR_GCOM_PROFINET", entries, Definition);
                entries.Add(INIT_ERROR_GCOM_PROFINET);
                INIT_ERROR_GCOM = new EnumEntry(6, "INIT_ERROR_GCOM", entries, Definition);
                entries.Add(INIT_ERROR_GCOM);
            }
        }

        /// <summary>
        ///     Contains the enumeration of diagnosis trigger event.
        /// </summary>
        public static class DiagnosisTriggerEvent
        {
            public static EnumEntry TRIGGER_EVENT { get; }

            public static EnumEntry RESOLVE_EVENT { get; }

            public static EnumEntry ANY_EVENT { get; }

            public static EnumDefinition Definition { get; }

            static DiagnosisTriggerEvent()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1079u, "DiagnosisTriggerEvent", 4u, false);
                // ANY_EVENT is given its own value, 2, rather than being formed from the other
                // two. With TRIGGER_EVENT at 0, combining the two bitwise would only yield 1, the
                // value of RESOLVE_EVENT.
                TRIGGER_EVENT = new EnumEntry(0, "TRIGGER_EVENT", entries, Definition);
                entries.Add(TRIGGER_EVENT);
                RESOLVE_EVENT = new EnumEntry(1, "RESOLVE_EVENT", entries, Definition);
                entries.Add(RESOLVE_EVENT);
                ANY_EVENT = new EnumEntry(2, "ANY_EVENT", entries, Definition);
                entries.Add(ANY_EVENT);
            }
        }

        /// <summary>
        ///     Static class for enumeration of type noise signal.
        /// </summary>
        public static class TypeNoiseSignal
        {
            public static EnumEntry UNIFORM_NOISE { get; }

            public static EnumEntry NORMAL_NOISE { get; }

            public static EnumDefinition Definition { get; }

            static TypeNoiseSignal()
            {
                var entries = new List<EnumEntry>();
                // This table starts at 1 instead of 0, so a raw value of 0 matches neither of its
                // entries.
                Definition = new EnumDefinition(entries, 1080u, "TypeNoiseSignal", 1u, false);
                UNIFORM_NOISE = new EnumEntry(1, "UNIFORM_NOISE", entries, Definition);
                entries.Add(UNIFORM_NOISE);
                NORMAL_NOISE = new EnumEntry(2, "NORMAL_NOISE", entries, Definition);
                entries.Add(NORMAL_NOISE);
            }
        }

        /// <summary>
        ///     Static class with internal status
        /// </summary>
        public static class AutotuningStatus
        {
            public static EnumEntry IDLE { get; }

            public static EnumEntry TESTMODE { get; }

            public static EnumEntry START_MEASUREMENT { get; }

            public static EnumEntry MEASUREMENT_ACTIVE { get; }

            public static EnumEntry FFT_ACTIVE { get; }

            public static EnumEntry FFT_FINISHED { get; }

            public static EnumEntry ALGORITHM_ACTIVE { get; }

            public static EnumEntry ALGORITHM_FINISHED { get; }

            public static EnumEntry ERROR_STROKE_TOO_SHORT { get; }

            public static EnumEntry ERROR_ALGORITHM_NOT_FINISHED { get; }

            public static EnumEntry ERROR_NO_VALID_PARAMETER_FOUND { get; }

            public static EnumDefinition Definition { get; }

            static AutotuningStatus()
            {
                var entries = new List<EnumEntry>();
                // Values 0 to 7 follow the order of the names, from IDLE through measurement, FFT
                // and algorithm to ALGORITHM_FINISHED. The three entries named as errors take 8 to
                // 10, so any value above 7 belongs to one of them.
                Definition = new EnumDefinition(entries, 1081u, "AutotuningStatus", 1u, false);
                IDLE = new EnumEntry(0, "IDLE", entries, Definition);
                entries.Add(IDLE);
                TESTMODE = new EnumEntry(1, "TESTMODE", entries, Definition);
                entries.Add(TESTMODE);
                START_MEASUREMENT = new EnumEntry(2, "START_MEASUREMENT", entries, Definition);
                entries.Add(START_MEASUREMENT);
                MEASUREMENT_ACTIVE = new EnumEntry(3, "MEASUREMENT_ACTIVE", entries, Definition);
                entries.Add(MEASUREMENT_ACTIVE);
                FFT_ACTIVE = new EnumEntry(4, "FFT_ACTIVE", entries, Definition);
                entries.Add(FFT_ACTIVE);
                FFT_FINISHED = new EnumEntry(5, "FFT_FINISHED", entries, Definition);
                entries.Add(FFT_FINISHED);
                ALGORITHM_ACTIVE = new EnumEntry(6, "ALGORITHM_ACTIVE", entries, Definition);
                entries.Add(ALGORITHM_ACTIVE);
                ALGORITHM_FINISHED = new EnumEntry(7, "ALGORITHM_FINISHED", entries, Definition);
                entries.Add(ALGORITHM_FINISHED);
                // The error entries continue the same numbering instead of starting a separate
                // range. A single integer can hold either a progress step or an error.
                ERROR_STROKE_TOO_SHORT = new EnumEntry(8, "ERROR_STROKE_TOO_SHORT", entries, Definition);
                entries.Add(ERROR_STROKE_TOO_SHORT);
                ERROR_ALGORITHM_NOT_FINISHED = new EnumEntry(9, "ERROR_ALGORITHM_NOT_FINISHED", entries, Definition);
                entries.Add(ERROR_ALGORITHM_NOT_FINISHED);
                ERROR_NO_VALID_PARAMETER_FOUND = new EnumEntry(10, "ERROR_NO_VALID_PARAMETER_FOUND", entries, Definition);
                entries.Add(ERROR_NO_VALID_PARAMETER_FOUND);
            }
        }

        public static partial class EncoderStates
        {
            /// <summary>
            /// These get-only static properties have no initializer in this declaration. The
            /// language allows them to be assigned only in a static constructor of EncoderStates,
            /// just as the other tables above are assigned.
            /// </summary>
            public static EnumEntry encoderError { get; }

            public static EnumEntry encoderUninitalized { get; }

            public static EnumEntry encoderInitInProgress { get; }

            public static EnumEntry encoderInitialized { get; }
        }
    }
}
