/*
 * Builds fixed sets of named enumeration entries at runtime: each nested static class creates one
 * EnumDefinition and a series of EnumEntry objects that share a single list and point back to that
 * definition. Each static constructor follows the same order: create the empty list, create the
 * definition with it, then construct each entry with its numeric value and name and append it. The
 * runtime runs a static constructor once, before the first access to any static member of its
 * class, so the entries exist as soon as any one of them is read. Consumers reach an entry through
 * the class's properties.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        #region Programming Reference Enumerations

        /// <summary>
        /// Three-value set for StructureControlMode; the numeric values 0, 1 and 2 equal each
        /// entry's position in the list.
        /// </summary>
        public static class StructureControlMode
        {
            /// <summary>
            /// Builds the definition and its three entries in a fixed order; reordering the Add
            /// calls changes list order but not the numeric values given to each entry.
            /// </summary>
            static StructureControlMode()
            {
                var entries = new List<EnumEntry>();

                // Definition must be assigned before any entry is built, because each entry
                // receives it; an entry created first would get null, the default of the
                // still-unset static property. The list is passed while empty and is filled by the
                // Add calls below.
                Definition = new EnumDefinition(entries, 0x00000077u, "StructureControlMode", 4U, false, default(FileSourceEnum));
                // Each entry gets the shared list and the definition, and is then added to that
                // same list, so the list ends up holding every entry of this set.
                STC_OP_automatic = new EnumEntry(0, "STC_OP_automatic", entries, Definition);
                entries.Add(STC_OP_automatic);
                STC_OP_openLoop = new EnumEntry(1, "STC_OP_openLoop", entries, Definition);
                entries.Add(STC_OP_openLoop);
                STC_OP_closedLoop = new EnumEntry(2, "STC_OP_closedLoop", entries, Definition);
                entries.Add(STC_OP_closedLoop);
            }

            /// <summary>
            /// Get-only static auto-properties can be set only inside the static constructor, so
            /// after it runs every read returns the same instance.
            /// </summary>
            public static EnumDefinition Definition { get; }
            public static EnumEntry STC_OP_automatic { get; }
            public static EnumEntry STC_OP_openLoop { get; }
            public static EnumEntry STC_OP_closedLoop { get; }
        }


        /// <summary>
        /// Three-value set for MMBufferMode, numbered 0 to 2 in list order, built with the same
        /// steps as StructureControlMode.
        /// </summary>
        public static class MMBufferMode
        {
            static MMBufferMode()
            {
                var entries = new List<EnumEntry>();

                // Same argument layout as the other definitions, differing only in the first
                // number and the name.
                Definition = new EnumDefinition(entries, 0x000003F2u, "MMBufferMode", 4U, false, default(FileSourceEnum));
                MM_ABORTING = new EnumEntry(0, "MM_ABORTING", entries, Definition);
                entries.Add(MM_ABORTING);
                MM_BUFFERING = new EnumEntry(1, "MM_BUFFERING", entries, Definition);
                entries.Add(MM_BUFFERING);
                MM_IGNORING = new EnumEntry(2, "MM_IGNORING", entries, Definition);
                entries.Add(MM_IGNORING);
            }

            public static EnumDefinition Definition { get; }
            public static EnumEntry MM_ABORTING { get; }
            public static EnumEntry MM_BUFFERING { get; }
            public static EnumEntry MM_IGNORING { get; }
        }

        /// <summary>
        /// Seven-value set for MMDirection; values 0 through 6 follow list order, so MM_NULL at
        /// value 2 sits between the plain and the fast directions.
        /// </summary>
        public static class MMDirection
        {
            static MMDirection()
            {
                var entries = new List<EnumEntry>();

                Definition = new EnumDefinition(entries, 0x000003F3u, "MMDirection", 4U, false, default(FileSourceEnum));
                MM_POSITIVE = new EnumEntry(0, "MM_POSITIVE", entries, Definition);
                entries.Add(MM_POSITIVE);
                MM_NEGATIVE = new EnumEntry(1, "MM_NEGATIVE", entries, Definition);
                entries.Add(MM_NEGATIVE);
                MM_NULL = new EnumEntry(2, "MM_NULL", entries, Definition);
                entries.Add(MM_NULL);
                // The fast and slow variants come in positive/negative pairs: fast at 3 and 4,
                // slow at 5 and 6.
                MM_POSITIVE_FAST = new EnumEntry(3, "MM_POSITIVE_FAST", entries, Definition);
                entries.Add(MM_POSITIVE_FAST);
                MM_NEGATIVE_FAST = new EnumEntry(4, "MM_NEGATIVE_FAST", entries, Definition);
                entries.Add(MM_NEGATIVE_FAST);
                MM_POSITIVE_SLOW = new EnumEntry(5, "MM_POSITIVE_SLOW", entries, Definition);
                entries.Add(MM_POSITIVE_SLOW);
                MM_NEGATIVE_SLOW = new EnumEntry(6, "MM_NEGATIVE_SLOW", entries, Definition);
                entries.Add(MM_NEGATIVE_SLOW);
            }

            public static EnumDefinition Definition { get; }
            public static EnumEntry MM_POSITIVE { get; }
            public static EnumEntry MM_NEGATIVE { get; }
            public static EnumEntry MM_NULL { get; }
            public static EnumEntry MM_POSITIVE_FAST { get; }
            public static EnumEntry MM_NEGATIVE_FAST { get; }
            public static EnumEntry MM_POSITIVE_SLOW { get; }
            public static EnumEntry MM_NEGATIVE_SLOW { get; }
        }

        public static partial class MMBase
        {
            /// <summary>
            /// Declares the MMBase definition and its six entries as get-only static properties;
            /// the language lets them be assigned only inside a static constructor of this class.
            /// </summary>
            public static EnumDefinition Definition { get; }
            public static EnumEntry MM_ABSOLUTE_POSITION { get; }
            public static EnumEntry MM_RELATIVE_ACTUAL_POSITION { get; }
            public static EnumEntry MM_RELATIVE_SETPOINT_POSITION { get; }
            public static EnumEntry MM_RELATIVE_TARGET_POSITION { get; }
            public static EnumEntry MM_RELATIVE_CAPTURED_POSITION_INSTANCE_0 { get; }
            public static EnumEntry MM_RELATIVE_CAPTURED_POSITION_INSTANCE_1 { get; }
        }

        public static partial class MethodReturnCode
        {
            /// <summary>
            /// Registers every return code in ascending numeric order, grouped by thousands: 0 to
            /// 3, then 1001 to 1007, 2001 to 2007, 3001 to 3009, 4001 and 4002, 5001, and 9001 to
            /// 9007.
            /// </summary>
            static MethodReturnCode()
            {
                var entries = new List<EnumEntry>();

                // The fourth argument is 2U here, where the other definitions in this file pass
                // 4U.
                Definition = new EnumDefinition(entries, 0x00000076u, "MethodReturnCode", 2U, false, default(FileSourceEnum));
                // The first four codes, 0 to 3, are general results: success, internal error, busy
                // and locked.
                MRC_OK = new EnumEntry(0x00000000, "MRC_OK", entries, Definition);
                entries.Add(MRC_OK);
                MRC_INTERNAL_ERROR = new EnumEntry(0x00000001, "MRC_INTERNAL_ERROR", entries, Definition);
                entries.Add(MRC_INTERNAL_ERROR);
                MRC_BUSY = new EnumEntry(0x00000002, "MRC_BUSY", entries, Definition);
                entries.Add(MRC_BUSY);
                MRC_LOCKED = new EnumEntry(0x00000003, "MRC_LOCKED", entries, Definition);
                entries.Add(MRC_LOCKED);
                // Data-access codes start at 0x3E9, which is 1001, so MRC_DATA_NOT_AVAILABLE is
                // the fifth list entry (index 4) but carries value 1001; a lookup must use the
                // entry's value, not its list position.
                MRC_DATA_NOT_AVAILABLE = new EnumEntry(0x000003E9, "MRC_DATA_NOT_AVAILABLE", entries, Definition);
                entries.Add(MRC_DATA_NOT_AVAILABLE);
                MRC_NOT_WRITEABLE = new EnumEntry(0x000003EA, "MRC_NOT_WRITEABLE", entries, Definition);
                entries.Add(MRC_NOT_WRITEABLE);
                MRC_NOT_READABLE = new EnumEntry(0x000003EB, "MRC_NOT_READABLE", entries, Definition);
                entries.Add(MRC_NOT_READABLE);
                MRC_ACCESS_DENIED = new EnumEntry(0x000003EC, "MRC_ACCESS_DENIED", entries, Definition);
                entries.Add(MRC_ACCESS_DENIED);
                MRC_INVALID_VALUE_LENGTH = new EnumEntry(0x000003ED, "MRC_INVALID_VALUE_LENGTH", entries, Definition);
                entries.Add(MRC_INVALID_VALUE_LENGTH);
                MRC_INVALID_VALUE_TYPE = new EnumEntry(0x000003EE, "MRC_INVALID_VALUE_TYPE", entries, Definition);
                entries.Add(MRC_INVALID_VALUE_TYPE);
                MRC_OUT_OF_RANGE = new EnumEntry(0x000003EF, "MRC_OUT_OF_RANGE", entries, Definition);
                entries.Add(MRC_OUT_OF_RANGE);
                // Slot and file codes run from 0x7D1 to 0x7D7, which is 2001 to 2007.
                MRC_SLOT_EMPTY = new EnumEntry(0x000007D1, "MRC_SLOT_EMPTY", entries, Definition);
                entries.Add(MRC_SLOT_EMPTY);
                MRC_SLOT_NOT_AVAILABLE = new EnumEntry(0x000007D2, "MRC_SLOT_NOT_AVAILABLE", entries, Definition);
                entries.Add(MRC_SLOT_NOT_AVAILABLE);
                MRC_FILE_SIZE_SLOT_TOO_SMALL = new EnumEntry(0x000007D3, "MRC_FILE_SIZE_SLOT_TOO_SMALL", entries, Definition);
                entries.Add(MRC_FILE_SIZE_SLOT_TOO_SMALL);
                MRC_DISK_FULL = new EnumEntry(0x000007D4, "MRC_DISK_FULL", entries, Definition);
                entries.Add(MRC_DISK_FULL);
                MRC_FILE_NOT_VALID = new EnumEntry(0x000007D5, "MRC_FILE_NOT_VALID", entries, Definition);
                entries.Add(MRC_FILE_NOT_VALID);
                MRC_NOT_COMPATIBLE = new EnumEntry(0x000007D6, "MRC_NOT_COMPATIBLE", entries, Definition);
                entries.Add(MRC_NOT_COMPATIBLE);
                MRC_TRANSFER_IN_PROGRESS = new EnumEntry(0x000007D7, "MRC_TRANSFER_IN_PROGRESS", entries, Definition);
                entries.Add(MRC_TRANSFER_IN_PROGRESS);
                // Channel, trace and trigger codes run from 0xBB9 to 0xBC1, which is 3001 to 3009:
                // nine values in a row.
                MRC_INVALID_CHANNEL_NUMBER = new EnumEntry(0x00000BB9, "MRC_INVALID_CHANNEL_NUMBER", entries, Definition);
                entries.Add(MRC_INVALID_CHANNEL_NUMBER);
                MRC_NO_CHANNEL_DATA_AVAILABLE = new EnumEntry(0x00000BBA, "MRC_NO_CHANNEL_DATA_AVAILABLE", entries, Definition);
                entries.Add(MRC_NO_CHANNEL_DATA_AVAILABLE);
                MRC_TRACE_STILL_RUNNING = new EnumEntry(0x00000BBB, "MRC_TRACE_STILL_RUNNING", entries, Definition);
                entries.Add(MRC_TRACE_STILL_RUNNING);
                MRC_INVALID_INDEX_REQUEST = new EnumEntry(0x00000BBC, "MRC_INVALID_INDEX_REQUEST", entries, Definition);
                entries.Add(MRC_INVALID_INDEX_REQUEST);
                MRC_INVALID_TRACE_SELECTION = new EnumEntry(0x00000BBD, "MRC_INVALID_TRACE_SELECTION", entries, Definition);
                entries.Add(MRC_INVALID_TRACE_SELECTION);
                MRC_INVALID_TRIGGER_SELECTION = new EnumEntry(0x00000BBE, "MRC_INVALID_TRIGGER_SELECTION", entries, Definition);
                entries.Add(MRC_INVALID_TRIGGER_SELECTION);
                MRC_INVALID_TRACE_CONFIGURATION = new EnumEntry(0x00000BBF, "MRC_INVALID_TRACE_CONFIGURATION", entries, Definition);
                entries.Add(MRC_INVALID_TRACE_CONFIGURATION);
                MRC_INVALID_TRIGGER_CONFIGURATION = new EnumEntry(0x00000BC0, "MRC_INVALID_TRIGGER_CONFIGURATION", entries, Definition);
                entries.Add(MRC_INVALID_TRIGGER_CONFIGURATION);
                MRC_INVALID_TRIGGER_EVENT = new EnumEntry(0x00000BC1, "MRC_INVALID_TRIGGER_EVENT", entries, Definition);
                entries.Add(MRC_INVALID_TRIGGER_EVENT);
                // Axis-selector and state codes are 0xFA1 and 0xFA2, which is 4001 and 4002.
                MRC_INVALID_AXIS_SELECTOR = new EnumEntry(0x00000FA1, "MRC_INVALID_AXIS_SELECTOR", entries, Definition);
                entries.Add(MRC_INVALID_AXIS_SELECTOR);
                MRC_WRONG_STATE = new EnumEntry(0x00000FA2, "MRC_WRONG_STATE", entries, Definition);
                entries.Add(MRC_WRONG_STATE);
                // MRC_CLEAR_FAILED is the only code in its group, 0x1389, which is 5001.
                MRC_CLEAR_FAILED = new EnumEntry(0x00001389, "MRC_CLEAR_FAILED", entries, Definition);
                entries.Add(MRC_CLEAR_FAILED);
                // User, session and account codes run from 0x2329 to 0x232F, which is 9001 to
                // 9007; no values between 5001 and 9001 are defined here.
                MRC_USER_NOT_EXISTING = new EnumEntry(0x00002329, "MRC_USER_NOT_EXISTING", entries, Definition);
                entries.Add(MRC_USER_NOT_EXISTING);
                MRC_INVALID_USER_PASSWORD = new EnumEntry(0x0000232A, "MRC_INVALID_USER_PASSWORD", entries, Definition);
                entries.Add(MRC_INVALID_USER_PASSWORD);
                MRC_USER_ALREADY_REGISTERED = new EnumEntry(0x0000232B, "MRC_USER_ALREADY_REGISTERED", entries, Definition);
                entries.Add(MRC_USER_ALREADY_REGISTERED);
                MRC_MAXIMUM_USER_COUNT_REACHED = new EnumEntry(0x0000232C, "MRC_MAXIMUM_USER_COUNT_REACHED", entries, Definition);
                entries.Add(MRC_MAXIMUM_USER_COUNT_REACHED);
                MRC_SESSION_EXPIRED = new EnumEntry(0x0000232D, "MRC_SESSION_EXPIRED", entries, Definition);
                entries.Add(MRC_SESSION_EXPIRED);
                MRC_MAXIMUM_SESSION_COUNT_REACHED = new EnumEntry(0x0000232E, "MRC_MAXIMUM_SESSION_COUNT_REACHED", entries, Definition);
                entries.Add(MRC_MAXIMUM_SESSION_COUNT_REACHED);
                MRC_ACCOUNT_HAS_BEEN_DEACTIVATED = new EnumEntry(0x0000232F, "MRC_ACCOUNT_HAS_BEEN_DEACTIVATED", entries, Definition);
                entries.Add(MRC_ACCOUNT_HAS_BEEN_DEACTIVATED);
            }
        }
        #endregion
    }
}
