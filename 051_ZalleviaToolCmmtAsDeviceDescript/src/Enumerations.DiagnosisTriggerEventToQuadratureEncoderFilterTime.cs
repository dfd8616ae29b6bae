/*
 * Builds fixed enumeration tables as nested static classes, one per enumeration, each exposing its
 * entries and one EnumDefinition through get-only static properties. In every class here that has
 * a static constructor, that constructor runs once, before the first use of any member. It creates
 * an empty entry list and hands that same list to a new EnumDefinition. It then creates each
 * EnumEntry with its numeric value, its name text, the list and the definition, and appends it
 * right after creation. Entries are appended in ascending value order, and Definition has to exist
 * before any entry is built because every entry takes it.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class DiagnosisTriggerEvent
        {
            /// <summary>
            /// Set once by the static constructor; a get-only auto-property cannot be reassigned
            /// after that, so this stays the same object that was appended to the entry list.
            /// </summary>
            public static EnumEntry ANY_EVENT { get; }

            /// <summary>
            /// Shared by all entries of this class, and created before them because each EnumEntry
            /// constructor call receives it as an argument.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static DiagnosisTriggerEvent()
            {
                // The same list object goes to the definition and to each entry while it is still
                // being filled; when the constructor ends it holds TRIGGER_EVENT, RESOLVE_EVENT
                // and ANY_EVENT with values 0, 1 and 2.
                List<EnumEntry> entryList = new List<EnumEntry>();
                // The first number, 1079u, differs for every table here: they run 1079 through
                // 1086 in file order. The 4u, false, null and FileSourceEnum.System arguments are
                // passed as given; only TypeNoiseSignal and AutotuningStatus pass 1u instead of
                // 4u.
                Definition = new EnumDefinition(entryList, 1079u, "DiagnosisTriggerEvent", 4u, false, null, FileSourceEnum.System);
                // Each entry is created and then appended on the very next line; the name string
                // repeats the property name, so renaming a property leaves the entry's text
                // unchanged unless the string is edited too.
                TRIGGER_EVENT = new EnumEntry(0, "TRIGGER_EVENT", entryList, Definition);
                entryList.Add(TRIGGER_EVENT);
                RESOLVE_EVENT = new EnumEntry(1, "RESOLVE_EVENT", entryList, Definition);
                entryList.Add(RESOLVE_EVENT);
                // Appending in value order keeps list position equal to value in this table, for
                // example ANY_EVENT with value 2 ends up at index 2.
                ANY_EVENT = new EnumEntry(2, "ANY_EVENT", entryList, Definition);
                entryList.Add(ANY_EVENT);
            }
        }

        /// <summary>
        /// This table has no entry with value 0: its two entries take 1 and 2, so list index and
        /// value differ by one, e.g. NORMAL_NOISE sits at index 1 but has value 2.
        /// </summary>
        public static class TypeNoiseSignal
        {
            public static EnumEntry UNIFORM_NOISE { get; }

            public static EnumEntry NORMAL_NOISE { get; }

            public static EnumDefinition Definition { get; }

            static TypeNoiseSignal()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1080u, "TypeNoiseSignal", 1u, false, null, FileSourceEnum.System);
                // Numbering starts at 1 here, unlike the other tables in this file, which all
                // start at 0.
                UNIFORM_NOISE = new EnumEntry(1, "UNIFORM_NOISE", entryList, Definition);
                entryList.Add(UNIFORM_NOISE);
                NORMAL_NOISE = new EnumEntry(2, "NORMAL_NOISE", entryList, Definition);
                entryList.Add(NORMAL_NOISE);
            }
        }

        /// <summary>
        /// Eleven entries with contiguous values 0 to 10; values 0 to 7 are progress states and
        /// values 8 to 10 carry the ERROR_ prefix.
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
                List<EnumEntry> entryList = new List<EnumEntry>();
                // Definition number 1081 follows TypeNoiseSignal's 1080 in the file's sequence.
                Definition = new EnumDefinition(entryList, 1081u, "AutotuningStatus", 1u, false, null, FileSourceEnum.System);
                IDLE = new EnumEntry(0, "IDLE", entryList, Definition);
                entryList.Add(IDLE);
                TESTMODE = new EnumEntry(1, "TESTMODE", entryList, Definition);
                entryList.Add(TESTMODE);
                START_MEASUREMENT = new EnumEntry(2, "START_MEASUREMENT", entryList, Definition);
                entryList.Add(START_MEASUREMENT);
                MEASUREMENT_ACTIVE = new EnumEntry(3, "MEASUREMENT_ACTIVE", entryList, Definition);
                entryList.Add(MEASUREMENT_ACTIVE);
                FFT_ACTIVE = new EnumEntry(4, "FFT_ACTIVE", entryList, Definition);
                entryList.Add(FFT_ACTIVE);
                FFT_FINISHED = new EnumEntry(5, "FFT_FINISHED", entryList, Definition);
                entryList.Add(FFT_FINISHED);
                ALGORITHM_ACTIVE = new EnumEntry(6, "ALGORITHM_ACTIVE", entryList, Definition);
                entryList.Add(ALGORITHM_ACTIVE);
                ALGORITHM_FINISHED = new EnumEntry(7, "ALGORITHM_FINISHED", entryList, Definition);
                entryList.Add(ALGORITHM_FINISHED);
                // The error entries start at 8, directly after ALGORITHM_FINISHED at 7, with no
                // gap between the two groups.
                ERROR_STROKE_TOO_SHORT = new EnumEntry(8, "ERROR_STROKE_TOO_SHORT", entryList, Definition);
                entryList.Add(ERROR_STROKE_TOO_SHORT);
                ERROR_ALGORITHM_NOT_FINISHED = new EnumEntry(9, "ERROR_ALGORITHM_NOT_FINISHED", entryList, Definition);
                entryList.Add(ERROR_ALGORITHM_NOT_FINISHED);
                ERROR_NO_VALID_PARAMETER_FOUND = new EnumEntry(10, "ERROR_NO_VALID_PARAMETER_FOUND", entryList, Definition);
                entryList.Add(ERROR_NO_VALID_PARAMETER_FOUND);
            }
        }

        /// <summary>
        /// Nine entries with values 0 to 8, where encoderError holds value 0 and the remaining
        /// states follow in ascending order.
        /// </summary>
        public static class EncoderStates
        {
            public static EnumEntry encoderError { get; }

            public static EnumEntry encoderUninitalized { get; }

            public static EnumEntry encoderInitInProgress { get; }

            public static EnumEntry encoderInitialized { get; }

            public static EnumEntry gearboxInitInProgress { get; }

            public static EnumEntry configCyclicMode { get; }

            public static EnumEntry cyclicMode { get; }

            public static EnumEntry stopCyclicMode { get; }

            public static EnumEntry syncPositions { get; }

            public static EnumDefinition Definition { get; }

            static EncoderStates()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1082u, "EncoderStates", 4u, false, null, FileSourceEnum.System);
                encoderError = new EnumEntry(0, "encoderError", entryList, Definition);
                entryList.Add(encoderError);
                // The name string is spelled exactly like the property, encoderUninitalized, and
                // the two must change together to stay matched.
                encoderUninitalized = new EnumEntry(1, "encoderUninitalized", entryList, Definition);
                entryList.Add(encoderUninitalized);
                encoderInitInProgress = new EnumEntry(2, "encoderInitInProgress", entryList, Definition);
                entryList.Add(encoderInitInProgress);
                encoderInitialized = new EnumEntry(3, "encoderInitialized", entryList, Definition);
                entryList.Add(encoderInitialized);
                gearboxInitInProgress = new EnumEntry(4, "gearboxInitInProgress", entryList, Definition);
                entryList.Add(gearboxInitInProgress);
                configCyclicMode = new EnumEntry(5, "configCyclicMode", entryList, Definition);
                entryList.Add(configCyclicMode);
                cyclicMode = new EnumEntry(6, "cyclicMode", entryList, Definition);
                entryList.Add(cyclicMode);
                stopCyclicMode = new EnumEntry(7, "stopCyclicMode", entryList, Definition);
                entryList.Add(stopCyclicMode);
                syncPositions = new EnumEntry(8, "syncPositions", entryList, Definition);
                entryList.Add(syncPositions);
            }
        }

        /// <summary>
        /// Five generator kinds valued 0 to 4, with sgtNone at 0 and the other kinds after it.
        /// </summary>
        public static class SignalGeneratorTypes
        {
            public static EnumEntry sgtNone { get; }

            public static EnumEntry sgtNoise { get; }

            public static EnumEntry sgtOffset { get; }

            public static EnumEntry sgtSinus { get; }

            public static EnumEntry sgtSquare { get; }

            public static EnumDefinition Definition { get; }

            static SignalGeneratorTypes()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // Definition number 1083 with the same 4u, false, null and System arguments as
                // most other tables here.
                Definition = new EnumDefinition(entryList, 1083u, "SignalGeneratorTypes", 4u, false, null, FileSourceEnum.System);
                sgtNone = new EnumEntry(0, "sgtNone", entryList, Definition);
                entryList.Add(sgtNone);
                sgtNoise = new EnumEntry(1, "sgtNoise", entryList, Definition);
                entryList.Add(sgtNoise);
                sgtOffset = new EnumEntry(2, "sgtOffset", entryList, Definition);
                entryList.Add(sgtOffset);
                sgtSinus = new EnumEntry(3, "sgtSinus", entryList, Definition);
                entryList.Add(sgtSinus);
                sgtSquare = new EnumEntry(4, "sgtSquare", entryList, Definition);
                entryList.Add(sgtSquare);
            }
        }

        /// <summary>
        /// Three data states valued 0 to 2; STMO_DATA_UNDEFINED takes 0.
        /// </summary>
        public static class StmoStatus
        {
            public static EnumEntry STMO_DATA_UNDEFINED { get; }

            public static EnumEntry STMO_DATA_VALID { get; }

            public static EnumEntry STMO_DATA_INVALID { get; }

            public static EnumDefinition Definition { get; }

            static StmoStatus()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                Definition = new EnumDefinition(entryList, 1084u, "StmoStatus", 4u, false, null, FileSourceEnum.System);
                STMO_DATA_UNDEFINED = new EnumEntry(0, "STMO_DATA_UNDEFINED", entryList, Definition);
                entryList.Add(STMO_DATA_UNDEFINED);
                STMO_DATA_VALID = new EnumEntry(1, "STMO_DATA_VALID", entryList, Definition);
                entryList.Add(STMO_DATA_VALID);
                STMO_DATA_INVALID = new EnumEntry(2, "STMO_DATA_INVALID", entryList, Definition);
                entryList.Add(STMO_DATA_INVALID);
            }
        }

        /// <summary>
        /// Four comparison operators valued 0 to 3, in the order within range, out of range,
        /// greater than, less than.
        /// </summary>
        public static class MMRangeOperator
        {
            public static EnumEntry MM_WITHIN_RANGE { get; }

            public static EnumEntry MM_OUT_OF_RANGE { get; }

            public static EnumEntry MM_GREATER_THAN { get; }

            public static EnumEntry MM_LESS_THAN { get; }

            public static EnumDefinition Definition { get; }

            static MMRangeOperator()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // Definition number 1085; the entries below are again appended immediately after
                // each is created, so list index equals value.
                Definition = new EnumDefinition(entryList, 1085u, "MMRangeOperator", 4u, false, null, FileSourceEnum.System);
                MM_WITHIN_RANGE = new EnumEntry(0, "MM_WITHIN_RANGE", entryList, Definition);
                entryList.Add(MM_WITHIN_RANGE);
                MM_OUT_OF_RANGE = new EnumEntry(1, "MM_OUT_OF_RANGE", entryList, Definition);
                entryList.Add(MM_OUT_OF_RANGE);
                MM_GREATER_THAN = new EnumEntry(2, "MM_GREATER_THAN", entryList, Definition);
                entryList.Add(MM_GREATER_THAN);
                MM_LESS_THAN = new EnumEntry(3, "MM_LESS_THAN", entryList, Definition);
                entryList.Add(MM_LESS_THAN);
            }
        }

        /// <summary>
        /// Two modes: Master gets value 0 and Slave value 1.
        /// </summary>
        public static class SyncModes
        {
            public static EnumEntry Master { get; }

            public static EnumEntry Slave { get; }

            public static EnumDefinition Definition { get; }

            static SyncModes()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();
                // 1086 is the highest definition number assigned in this file.
                Definition = new EnumDefinition(entryList, 1086u, "SyncModes", 4u, false, null, FileSourceEnum.System);
                Master = new EnumEntry(0, "Master", entryList, Definition);
                entryList.Add(Master);
                Slave = new EnumEntry(1, "Slave", entryList, Definition);
                entryList.Add(Slave);
            }
        }

        public static partial class QuadratureEncoderFilterTime
        {
            /// <summary>
            /// Eight FilterTime entries follow noFilter, and each name doubles the previous time,
            /// from 20ns up to 2560ns; as get-only static properties, they and Definition can be
            /// assigned only inside a static constructor of this class.
            /// </summary>
            public static EnumEntry noFilter { get; }

            public static EnumEntry FilterTime20ns { get; }

            public static EnumEntry FilterTime40ns { get; }

            public static EnumEntry FilterTime80ns { get; }

            public static EnumEntry FilterTime160ns { get; }

            public static EnumEntry FilterTime320ns { get; }

            public static EnumEntry FilterTime640ns { get; }

            public static EnumEntry FilterTime1280ns { get; }

            public static EnumEntry FilterTime2560ns { get; }

            /// <summary>
            /// The shared definition for the filter-time entries above, declared in the same
            /// get-only pattern as the Definition property of every other table here.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
