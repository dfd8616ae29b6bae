/*
 * Builds fixed sets of named enumeration entries for device description data, one nested static
 * class per enumeration, with each member exposed as a get-only static EnumEntry property. Every
 * static constructor follows the same order: create an empty list, create the EnumDefinition with
 * that list and a number, then construct each EnumEntry with its integer value, name, the list and
 * the definition, and add it to the list. The properties are get-only statics, so each is set once
 * when the runtime first touches its class and cannot be reassigned afterwards. The classes share
 * no state, and each has its own list and definition.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class QuadratureEncoderFilterTime
        {
            /// <summary>
            /// Runs once, before the first access to any static member of this class, so every
            /// entry is in place by the time a caller reads one. Entry values 0 to 8 run without
            /// gaps, and the names from value 1 on double each step: value 3 is named 80ns, which
            /// is 20 times 2 to the power 2.
            /// </summary>
            static QuadratureEncoderFilterTime()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Definition has to be assigned before any entry is built, because each EnumEntry
                // constructor receives it. If this line moved below them, the entries would get
                // null, the default of an unassigned static property. The first numeric argument
                // differs per class in this file, rising by one from 1087U here to 1094U in
                // PDAC1State.
                Definition = new EnumDefinition(entries, 1087U, "QuadratureEncoderFilterTime", 4U, false, null, default(FileSourceEnum));
                noFilter = new EnumEntry(0, "noFilter", entries, Definition);
                // List order follows the Add calls. Here list position equals the value, 0 through
                // 8, but that does not hold for every class below.
                entries.Add(noFilter);
                FilterTime20ns = new EnumEntry(1, "FilterTime20ns", entries, Definition);
                entries.Add(FilterTime20ns);
                FilterTime40ns = new EnumEntry(2, "FilterTime40ns", entries, Definition);
                entries.Add(FilterTime40ns);
                FilterTime80ns = new EnumEntry(3, "FilterTime80ns", entries, Definition);
                entries.Add(FilterTime80ns);
                FilterTime160ns = new EnumEntry(4, "FilterTime160ns", entries, Definition);
                entries.Add(FilterTime160ns);
                FilterTime320ns = new EnumEntry(5, "FilterTime320ns", entries, Definition);
                entries.Add(FilterTime320ns);
                FilterTime640ns = new EnumEntry(6, "FilterTime640ns", entries, Definition);
                entries.Add(FilterTime640ns);
                FilterTime1280ns = new EnumEntry(7, "FilterTime1280ns", entries, Definition);
                entries.Add(FilterTime1280ns);
                FilterTime2560ns = new EnumEntry(8, "FilterTime2560ns", entries, Definition);
                entries.Add(FilterTime2560ns);
            }
        }

        /// <summary>
        /// Four entries with contiguous values 0 to 3, set up in the same order as above. Unknown
        /// takes 0, so a zero value maps to it.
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
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1088U, "FileSystemEntryType", 1U, false, null, default(FileSourceEnum));
                Unknown = new EnumEntry(0, "Unknown", entries, Definition);
                entries.Add(Unknown);
                Mountpoint = new EnumEntry(1, "Mountpoint", entries, Definition);
                entries.Add(Mountpoint);
                Directory = new EnumEntry(2, "Directory", entries, Definition);
                entries.Add(Directory);
                File = new EnumEntry(3, "File", entries, Definition);
                entries.Add(File);
            }
        }

        /// <summary>
        /// Holds the only negative values in this file, -11 and -1. Its definition is the only one
        /// here that passes true as the fifth argument.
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
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1089U, "DirectionalMotionLockState", 4U, true, null, default(FileSourceEnum));
                // Values are not contiguous. -11 comes first in the list and 0 sits at position 2,
                // so list position cannot stand in for the value, nor the value for the position.
                LockNegativeAndPositiveDirection = new EnumEntry(-11, "LockNegativeAndPositiveDirection", entries, Definition);
                entries.Add(LockNegativeAndPositiveDirection);
                LockNegativeDirection = new EnumEntry(-1, "LockNegativeDirection", entries, Definition);
                entries.Add(LockNegativeDirection);
                NoLock = new EnumEntry(0, "NoLock", entries, Definition);
                entries.Add(NoLock);
                LockPositiveDirection = new EnumEntry(1, "LockPositiveDirection", entries, Definition);
                entries.Add(LockPositiveDirection);
            }
        }

        /// <summary>
        /// Five entries with contiguous values 0 to 4, added in value order, so list position
        /// equals the value for each.
        /// </summary>
        public static class IobEnableMode
        {
            public static EnumEntry IOB_CONTROL_ENABLE_AND_FIELDBUS { get; }
            public static EnumEntry IOB_CONTROL_ENABLE { get; }
            public static EnumEntry IOB_FIELDBUS { get; }
            public static EnumEntry IOB_CONTROL_ENABLE_AND_TOOL { get; }
            public static EnumEntry IOB_TOOL { get; }
            public static EnumDefinition Definition { get; }

            static IobEnableMode()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1090U, "IobEnableMode", 4U, false, null, default(FileSourceEnum));
                IOB_CONTROL_ENABLE_AND_FIELDBUS = new EnumEntry(0, "IOB_CONTROL_ENABLE_AND_FIELDBUS", entries, Definition);
                entries.Add(IOB_CONTROL_ENABLE_AND_FIELDBUS);
                IOB_CONTROL_ENABLE = new EnumEntry(1, "IOB_CONTROL_ENABLE", entries, Definition);
                entries.Add(IOB_CONTROL_ENABLE);
                IOB_FIELDBUS = new EnumEntry(2, "IOB_FIELDBUS", entries, Definition);
                entries.Add(IOB_FIELDBUS);
                IOB_CONTROL_ENABLE_AND_TOOL = new EnumEntry(3, "IOB_CONTROL_ENABLE_AND_TOOL", entries, Definition);
                entries.Add(IOB_CONTROL_ENABLE_AND_TOOL);
                IOB_TOOL = new EnumEntry(4, "IOB_TOOL", entries, Definition);
                entries.Add(IOB_TOOL);
            }
        }

        /// <summary>
        /// Values 0 to 7 are contiguous, and NoFile, the last entry, jumps to 65534.
        /// </summary>
        public static class FileType
        {
            public static EnumEntry ParameterSet { get; }
            public static EnumEntry Firmware { get; }
            public static EnumEntry DeviceInfo { get; }
            public static EnumEntry DeviceInfoPacked { get; }
            public static EnumEntry ReleaseNotes { get; }
            public static EnumEntry AppData { get; }
            public static EnumEntry OpenSourceLicenses { get; }
            public static EnumEntry ParameterPackage { get; }
            public static EnumEntry NoFile { get; }
            public static EnumDefinition Definition { get; }

            static FileType()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1091U, "FileType", 2U, false, null, default(FileSourceEnum));
                ParameterSet = new EnumEntry(0, "ParameterSet", entries, Definition);
                entries.Add(ParameterSet);
                Firmware = new EnumEntry(1, "Firmware", entries, Definition);
                entries.Add(Firmware);
                DeviceInfo = new EnumEntry(2, "DeviceInfo", entries, Definition);
                entries.Add(DeviceInfo);
                DeviceInfoPacked = new EnumEntry(3, "DeviceInfoPacked", entries, Definition);
                entries.Add(DeviceInfoPacked);
                ReleaseNotes = new EnumEntry(4, "ReleaseNotes", entries, Definition);
                entries.Add(ReleaseNotes);
                AppData = new EnumEntry(5, "AppData", entries, Definition);
                entries.Add(AppData);
                OpenSourceLicenses = new EnumEntry(6, "OpenSourceLicenses", entries, Definition);
                entries.Add(OpenSourceLicenses);
                ParameterPackage = new EnumEntry(7, "ParameterPackage", entries, Definition);
                entries.Add(ParameterPackage);
                // NoFile sits at list position 8 but carries the value 65534, so a search by
                // position and a search by value reach it through different numbers. Any value
                // from 8 to 65533 matches none of these nine entries.
                NoFile = new EnumEntry(65534, "NoFile", entries, Definition);
                entries.Add(NoFile);
            }
        }

        /// <summary>
        /// Two entries: 0 for dPrioritization and 1 for qPrioritization. With only these values
        /// defined, any other integer has no matching entry here.
        /// </summary>
        public static class CurrentPrioritization
        {
            public static EnumEntry dPrioritization { get; }
            public static EnumEntry qPrioritization { get; }
            public static EnumDefinition Definition { get; }

            static CurrentPrioritization()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1092U, "CurrentPrioritization", 4U, false, null, default(FileSourceEnum));
                dPrioritization = new EnumEntry(0, "dPrioritization", entries, Definition);
                entries.Add(dPrioritization);
                qPrioritization = new EnumEntry(1, "qPrioritization", entries, Definition);
                entries.Add(qPrioritization);
            }
        }

        /// <summary>
        /// Eight entries with contiguous values 0 to 7, added in the order written, so position and
        /// value agree for each.
        /// </summary>
        public static class PDBaseState
        {
            public static EnumEntry PD_SWITCHING_ON_INHIBITED { get; }
            public static EnumEntry PD_READY_FOR_SWITCHING_ON { get; }
            public static EnumEntry PD_SWITCHED_ON { get; }
            public static EnumEntry PD_OPERATION { get; }
            public static EnumEntry PD_QUICK_STOP { get; }
            public static EnumEntry PD_RAMP_STOP { get; }
            public static EnumEntry PD_POWERING_ON { get; }
            public static EnumEntry PD_FAULT { get; }
            public static EnumDefinition Definition { get; }

            static PDBaseState()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1093U, "PDBaseState", 4U, false, null, default(FileSourceEnum));
                PD_SWITCHING_ON_INHIBITED = new EnumEntry(0, "PD_SWITCHING_ON_INHIBITED", entries, Definition);
                entries.Add(PD_SWITCHING_ON_INHIBITED);
                PD_READY_FOR_SWITCHING_ON = new EnumEntry(1, "PD_READY_FOR_SWITCHING_ON", entries, Definition);
                entries.Add(PD_READY_FOR_SWITCHING_ON);
                PD_SWITCHED_ON = new EnumEntry(2, "PD_SWITCHED_ON", entries, Definition);
                entries.Add(PD_SWITCHED_ON);
                PD_OPERATION = new EnumEntry(3, "PD_OPERATION", entries, Definition);
                entries.Add(PD_OPERATION);
                PD_QUICK_STOP = new EnumEntry(4, "PD_QUICK_STOP", entries, Definition);
                entries.Add(PD_QUICK_STOP);
                PD_RAMP_STOP = new EnumEntry(5, "PD_RAMP_STOP", entries, Definition);
                entries.Add(PD_RAMP_STOP);
                PD_POWERING_ON = new EnumEntry(6, "PD_POWERING_ON", entries, Definition);
                entries.Add(PD_POWERING_ON);
                PD_FAULT = new EnumEntry(7, "PD_FAULT", entries, Definition);
                entries.Add(PD_FAULT);
            }
        }

        /// <summary>
        /// Three entries, where the last, PD_AC1_IDLE, takes 254 rather than continuing at 2.
        /// </summary>
        public static class PDAC1State
        {
            public static EnumEntry PD_AC1_ACTIVE { get; }
            public static EnumEntry PD_AC1_JOGGING { get; }
            public static EnumEntry PD_AC1_IDLE { get; }
            public static EnumDefinition Definition { get; }

            static PDAC1State()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1094U, "PDAC1State", 4U, false, null, default(FileSourceEnum));
                PD_AC1_ACTIVE = new EnumEntry(0, "PD_AC1_ACTIVE", entries, Definition);
                entries.Add(PD_AC1_ACTIVE);
                PD_AC1_JOGGING = new EnumEntry(1, "PD_AC1_JOGGING", entries, Definition);
                entries.Add(PD_AC1_JOGGING);
                // Because of the gap, values 2 through 253 have no entry, and list position 2
                // holds the entry whose value is 254.
                PD_AC1_IDLE = new EnumEntry(254, "PD_AC1_IDLE", entries, Definition);
                entries.Add(PD_AC1_IDLE);
            }
        }

        public static partial class PNDataType
        {
            /// <summary>
            /// Get-only static properties can be set only from a static constructor or initializer
            /// of this class. Until such an assignment runs, each reads as null.
            /// </summary>
            public static EnumEntry PNDataType_BOOLEAN { get; }
            public static EnumEntry PNDataType_INT08 { get; }
            public static EnumEntry PNDataType_INT16 { get; }
            public static EnumEntry PNDataType_INT32 { get; }
            public static EnumEntry PNDataType_UINT08 { get; }
            public static EnumEntry PNDataType_UINT16 { get; }
        }
    }
}
