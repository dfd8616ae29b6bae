/*
 * Defines named value sets as static classes nested in Enumerations. Each class exposes one
 * read-only EnumEntry per named value and an EnumDefinition that describes the whole set. Each
 * class fills its set in a static constructor, which the runtime runs once, before the first
 * access to any of its static members. That constructor creates an empty list and builds the
 * definition from it. It then creates each entry with its value, name, that same list and the
 * definition, and appends the entry to the list straight after.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class EncoderStates
        {
            /// <summary>
            /// Getter-only static auto-properties like this one can be assigned only inside the
            /// class's static constructor. Each entry is therefore fixed from the moment the class
            /// is first touched.
            /// </summary>
            public static EnumEntry gearboxInitInProgress { get; }

            public static EnumEntry configCyclicMode { get; }

            public static EnumEntry cyclicMode { get; }

            public static EnumEntry stopCyclicMode { get; }

            public static EnumEntry syncPositions { get; }

            /// <summary>
            /// Shared by every entry of this set, because each entry receives this same object as a
            /// constructor argument.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, on first use of any static member. Reading gearboxInitInProgress alone
            /// therefore builds every other entry of the set as well.
            /// </summary>
            static EncoderStates()
            {
                // One list instance is handed to the definition and to every entry. It is still
                // empty when the definition receives it and grows as each entry is appended.
                var enumEntries = new List<EnumEntry>();
                // Definition must be assigned before any entry is built, because every entry takes
                // it as an argument. If this line moved below the entries, they would all receive
                // null, the default value of an unassigned static property.
                Definition = new EnumDefinition(enumEntries, 1082, "EncoderStates", 4, false, 0);
                // Each entry is constructed first and appended afterwards, so it is not yet in the
                // list it is given while its own constructor runs. Values here run 0 to 8 in list
                // order, so list index equals value. For example, index 4 holds
                // gearboxInitInProgress, whose value is 4.
                encoderError = new EnumEntry(0, "encoderError", enumEntries, Definition);
                enumEntries.Add(encoderError);
                encoderUninitalized = new EnumEntry(1, "encoderUninitalized", enumEntries, Definition);
                enumEntries.Add(encoderUninitalized);
                encoderInitInProgress = new EnumEntry(2, "encoderInitInProgress", enumEntries, Definition);
                enumEntries.Add(encoderInitInProgress);
                encoderInitialized = new EnumEntry(3, "encoderInitialized", enumEntries, Definition);
                enumEntries.Add(encoderInitialized);
                gearboxInitInProgress = new EnumEntry(4, "gearboxInitInProgress", enumEntries, Definition);
                enumEntries.Add(gearboxInitInProgress);
                configCyclicMode = new EnumEntry(5, "configCyclicMode", enumEntries, Definition);
                enumEntries.Add(configCyclicMode);
                cyclicMode = new EnumEntry(6, "cyclicMode", enumEntries, Definition);
                enumEntries.Add(cyclicMode);
                stopCyclicMode = new EnumEntry(7, "stopCyclicMode", enumEntries, Definition);
                enumEntries.Add(stopCyclicMode);
                syncPositions = new EnumEntry(8, "syncPositions", enumEntries, Definition);
                enumEntries.Add(syncPositions);
            }
        }

        /// <summary>
        /// Follows the same construction pattern as EncoderStates, with five entries valued 0 to 4.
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
                var enumEntries = new List<EnumEntry>();
                // This first numeric argument differs for every class in this file, rising by one
                // in the order the classes appear: 1082 for EncoderStates, 1083 here, up to 1090
                // for IobEnableMode.
                Definition = new EnumDefinition(enumEntries, 1083, "SignalGeneratorTypes", 4, false, 0);
                sgtNone = new EnumEntry(0, "sgtNone", enumEntries, Definition);
                enumEntries.Add(sgtNone);
                sgtNoise = new EnumEntry(1, "sgtNoise", enumEntries, Definition);
                enumEntries.Add(sgtNoise);
                sgtOffset = new EnumEntry(2, "sgtOffset", enumEntries, Definition);
                enumEntries.Add(sgtOffset);
                sgtSinus = new EnumEntry(3, "sgtSinus", enumEntries, Definition);
                enumEntries.Add(sgtSinus);
                sgtSquare = new EnumEntry(4, "sgtSquare", enumEntries, Definition);
                enumEntries.Add(sgtSquare);
            }
        }

        /// <summary>
        /// Three entries valued 0 to 2. As in every set here, list order matches ascending value
        /// order.
        /// </summary>
        public static class StmoStatus
        {
            public static EnumEntry STMO_DATA_UNDEFINED { get; }

            public static EnumEntry STMO_DATA_VALID { get; }

            public static EnumEntry STMO_DATA_INVALID { get; }

            public static EnumDefinition Definition { get; }

            static StmoStatus()
            {
                var enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1084, "StmoStatus", 4, false, 0);
                STMO_DATA_UNDEFINED = new EnumEntry(0, "STMO_DATA_UNDEFINED", enumEntries, Definition);
                enumEntries.Add(STMO_DATA_UNDEFINED);
                STMO_DATA_VALID = new EnumEntry(1, "STMO_DATA_VALID", enumEntries, Definition);
                enumEntries.Add(STMO_DATA_VALID);
                STMO_DATA_INVALID = new EnumEntry(2, "STMO_DATA_INVALID", enumEntries, Definition);
                enumEntries.Add(STMO_DATA_INVALID);
            }
        }

        /// <summary>
        /// Four entries valued 0 to 3, appended in value order so that list index equals value.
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
                var enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1085, "MMRangeOperator", 4, false, 0);
                MM_WITHIN_RANGE = new EnumEntry(0, "MM_WITHIN_RANGE", enumEntries, Definition);
                enumEntries.Add(MM_WITHIN_RANGE);
                MM_OUT_OF_RANGE = new EnumEntry(1, "MM_OUT_OF_RANGE", enumEntries, Definition);
                enumEntries.Add(MM_OUT_OF_RANGE);
                MM_GREATER_THAN = new EnumEntry(2, "MM_GREATER_THAN", enumEntries, Definition);
                enumEntries.Add(MM_GREATER_THAN);
                MM_LESS_THAN = new EnumEntry(3, "MM_LESS_THAN", enumEntries, Definition);
                enumEntries.Add(MM_LESS_THAN);
            }
        }

        /// <summary>
        /// Two entries: Master is 0 and Slave is 1.
        /// </summary>
        public static class SyncModes
        {
            public static EnumEntry Master { get; }

            public static EnumEntry Slave { get; }

            public static EnumDefinition Definition { get; }

            static SyncModes()
            {
                var enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1086, "SyncModes", 4, false, 0);
                Master = new EnumEntry(0, "Master", enumEntries, Definition);
                enumEntries.Add(Master);
                Slave = new EnumEntry(1, "Slave", enumEntries, Definition);
                enumEntries.Add(Slave);
            }
        }

        /// <summary>
        /// Values are positions 0 to 8, not durations. FilterTime160ns is stored as 4 and
        /// FilterTime2560ns as 8, so code that needs the nanosecond figure cannot take it directly
        /// from the value.
        /// </summary>
        public static class QuadratureEncoderFilterTime
        {
            public static EnumEntry noFilter { get; }

            public static EnumEntry FilterTime20ns { get; }

            public static EnumEntry FilterTime40ns { get; }

            public static EnumEntry FilterTime80ns { get; }

            public static EnumEntry FilterTime160ns { get; }

            public static EnumEntry FilterTime320ns { get; }

            public static EnumEntry FilterTime640ns { get; }

            public static EnumEntry FilterTime1280ns { get; }

            public static EnumEntry FilterTime2560ns { get; }

            public static EnumDefinition Definition { get; }

            static QuadratureEncoderFilterTime()
            {
                var enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1087, "QuadratureEncoderFilterTime", 4, false, 0);
                noFilter = new EnumEntry(0, "noFilter", enumEntries, Definition);
                enumEntries.Add(noFilter);
                FilterTime20ns = new EnumEntry(1, "FilterTime20ns", enumEntries, Definition);
                enumEntries.Add(FilterTime20ns);
                FilterTime40ns = new EnumEntry(2, "FilterTime40ns", enumEntries, Definition);
                enumEntries.Add(FilterTime40ns);
                FilterTime80ns = new EnumEntry(3, "FilterTime80ns", enumEntries, Definition);
                enumEntries.Add(FilterTime80ns);
                FilterTime160ns = new EnumEntry(4, "FilterTime160ns", enumEntries, Definition);
                enumEntries.Add(FilterTime160ns);
                FilterTime320ns = new EnumEntry(5, "FilterTime320ns", enumEntries, Definition);
                enumEntries.Add(FilterTime320ns);
                FilterTime640ns = new EnumEntry(6, "FilterTime640ns", enumEntries, Definition);
                enumEntries.Add(FilterTime640ns);
                FilterTime1280ns = new EnumEntry(7, "FilterTime1280ns", enumEntries, Definition);
                enumEntries.Add(FilterTime1280ns);
                // Last and highest entry of this set; the list ends with value 8 at index 8.
                FilterTime2560ns = new EnumEntry(8, "FilterTime2560ns", enumEntries, Definition);
                enumEntries.Add(FilterTime2560ns);
            }
        }

        /// <summary>
        /// Four entries valued 0 to 3. Entry names such as File and Directory sit inside this
        /// nested class, so they do not clash with same-named types outside it when qualified as
        /// FileSystemEntryType.File.
        /// </summary>
        public static class FileSystemEntryType
        {
            public static EnumEntry Unknown { get; }

            public static EnumEntry Mountpoint { get; }

            public static EnumEntry Directory { get; }

            public static EnumEntry File { get; }

            public static EnumDefinition Definition { get; }

            static FileSystemEntryType()
            {
                var enumEntries = new List<EnumEntry>();
                // Passes 1 as the fourth argument where every other set in this file passes 4.
                // What that argument controls is decided inside EnumDefinition.
                Definition = new EnumDefinition(enumEntries, 1088, "FileSystemEntryType", 1, false, 0);
                Unknown = new EnumEntry(0, "Unknown", enumEntries, Definition);
                enumEntries.Add(Unknown);
                Mountpoint = new EnumEntry(1, "Mountpoint", enumEntries, Definition);
                enumEntries.Add(Mountpoint);
                Directory = new EnumEntry(2, "Directory", enumEntries, Definition);
                enumEntries.Add(Directory);
                File = new EnumEntry(3, "File", enumEntries, Definition);
                enumEntries.Add(File);
            }
        }

        /// <summary>
        /// The only set in this file with negative values. Values are also not contiguous, so list
        /// position and value differ.
        /// </summary>
        public static class DirectionalMotionLockState
        {
            public static EnumEntry LockNegativeAndPositiveDirection { get; }

            public static EnumEntry LockNegativeDirection { get; }

            public static EnumEntry NoLock { get; }

            public static EnumEntry LockPositiveDirection { get; }

            public static EnumDefinition Definition { get; }

            static DirectionalMotionLockState()
            {
                var enumEntries = new List<EnumEntry>();
                // The only definition here that passes true as the fifth argument; all the others
                // pass false. This set is also the only one here with negative values.
                Definition = new EnumDefinition(enumEntries, 1089, "DirectionalMotionLockState", 4, true, 0);
                // Values are -11, -1, 0 and 1, still appended in ascending order. For example,
                // NoLock sits at list index 2 but has value 0, so looking an entry up by list
                // position instead of by value returns the wrong entry.
                LockNegativeAndPositiveDirection = new EnumEntry(-11, "LockNegativeAndPositiveDirection", enumEntries, Definition);
                enumEntries.Add(LockNegativeAndPositiveDirection);
                LockNegativeDirection = new EnumEntry(-1, "LockNegativeDirection", enumEntries, Definition);
                enumEntries.Add(LockNegativeDirection);
                NoLock = new EnumEntry(0, "NoLock", enumEntries, Definition);
                enumEntries.Add(NoLock);
                LockPositiveDirection = new EnumEntry(1, "LockPositiveDirection", enumEntries, Definition);
                enumEntries.Add(LockPositiveDirection);
            }
        }

        /// <summary>
        /// Five entries valued 0 to 4, built the same way as the other sets.
        /// </summary>
        public static class IobEnableMode
        {
            public static EnumEntry IOB_CONTROL_ENABLE_AND_FIELDBUS { get; }

            public static EnumEntry IOB_CONTROL_ENABLE { get; }

            public static EnumEntry IOB_FIELDBUS { get; }

            public static EnumEntry IOB_CONTROL_ENABLE_AND_TOOL { get; }

            public static EnumEntry IOB_TOOL { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Builds the list and definition first, then entries 0 to 4 in order, following the
            /// same sequence as every other static constructor in this file.
            /// </summary>
            static IobEnableMode()
            {
                var enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1090, "IobEnableMode", 4, false, 0);
                IOB_CONTROL_ENABLE_AND_FIELDBUS = new EnumEntry(0, "IOB_CONTROL_ENABLE_AND_FIELDBUS", enumEntries, Definition);
                enumEntries.Add(IOB_CONTROL_ENABLE_AND_FIELDBUS);
                IOB_CONTROL_ENABLE = new EnumEntry(1, "IOB_CONTROL_ENABLE", enumEntries, Definition);
                enumEntries.Add(IOB_CONTROL_ENABLE);
                IOB_FIELDBUS = new EnumEntry(2, "IOB_FIELDBUS", enumEntries, Definition);
                enumEntries.Add(IOB_FIELDBUS);
                IOB_CONTROL_ENABLE_AND_TOOL = new EnumEntry(3, "IOB_CONTROL_ENABLE_AND_TOOL", enumEntries, Definition);
                enumEntries.Add(IOB_CONTROL_ENABLE_AND_TOOL);
                IOB_TOOL = new EnumEntry(4, "IOB_TOOL", enumEntries, Definition);
                enumEntries.Add(IOB_TOOL);
            }
        }

        public static partial class FileType
        {
            /// <summary>
            /// Declared like the entries above, as getter-only static properties. They can
            /// therefore be assigned only from a static constructor of FileType.
            /// </summary>
            public static EnumEntry ParameterSet { get; }

            public static EnumEntry Firmware { get; }

            public static EnumEntry DeviceInfo { get; }
        }
    }
}
