/*
 * Builds fixed tables of named numeric codes, each nested static class exposing one read-only
 * EnumEntry per code and an EnumDefinition for the whole set. Where a class has a static
 * constructor, it makes one list and creates the Definition with that list first. It then creates
 * each entry with its code, its name, the same list and the Definition, and appends it. The
 * runtime runs a static constructor once, before any member of its class is first used, so all of
 * that class's properties are set before a caller can read them. The codes are written explicitly
 * and are not always contiguous.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        /// <summary>
        /// Entries carry codes 0 to 5 and 7; no entry here has code 6.
        /// </summary>
        public static class MCMEntity
        {
            public static EnumEntry MCM_NONE { get; }

            public static EnumEntry MCM_IOP { get; }

            public static EnumEntry MCM_WEB { get; }

            public static EnumEntry MCM_ENGP { get; }

            public static EnumEntry MCM_C402 { get; }

            public static EnumEntry MCM_E2E { get; }

            public static EnumEntry MCM_PDRV { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// The order is fixed: Definition must exist before the first EnumEntry because every
            /// entry is constructed with it. Each entry is added right after it is made, so the
            /// list ends up in ascending code order.
            /// </summary>
            static MCMEntity()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // The list is still empty at this point; it is the same list object that the Add
                // calls below fill and that every entry also receives.
                Definition = new EnumDefinition(entries, 106, "MCMEntity", 4, false, null, default(FileSourceEnum));
                MCM_NONE = new EnumEntry(0, "MCM_NONE", entries, Definition);
                entries.Add(MCM_NONE);
                MCM_IOP = new EnumEntry(1, "MCM_IOP", entries, Definition);
                entries.Add(MCM_IOP);
                MCM_WEB = new EnumEntry(2, "MCM_WEB", entries, Definition);
                entries.Add(MCM_WEB);
                MCM_ENGP = new EnumEntry(3, "MCM_ENGP", entries, Definition);
                entries.Add(MCM_ENGP);
                MCM_C402 = new EnumEntry(4, "MCM_C402", entries, Definition);
                entries.Add(MCM_C402);
                MCM_E2E = new EnumEntry(5, "MCM_E2E", entries, Definition);
                entries.Add(MCM_E2E);
                // Code 7 comes straight after 5, so list position and code part ways here:
                // MCM_PDRV is at index 6 but carries 7.
                MCM_PDRV = new EnumEntry(7, "MCM_PDRV", entries, Definition);
                entries.Add(MCM_PDRV);
            }
        }

        /// <summary>
        /// Uses codes in two bands: 100 to 104 for the steps before referencing completes, and 200
        /// for the referenced state.
        /// </summary>
        public static class MMHomingStatus
        {
            public static EnumEntry MM_NOTREFERENCED { get; }

            public static EnumEntry MM_PREPARING { get; }

            public static EnumEntry MM_METHODRUNNING { get; }

            public static EnumEntry MM_SAVING { get; }

            public static EnumEntry MM_CLEANUP { get; }

            public static EnumEntry MM_REFERENCED { get; }

            public static EnumDefinition Definition { get; }

            static MMHomingStatus()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Same construction pattern as MCMEntity, with its own list so entries of the two
                // enumerations never mix.
                Definition = new EnumDefinition(entries, 108, "MMHomingStatus", 4, false, null, default(FileSourceEnum));
                // Codes start at 100, so no entry in this enumeration has code 0, and list index
                // never equals code.
                MM_NOTREFERENCED = new EnumEntry(100, "MM_NOTREFERENCED", entries, Definition);
                entries.Add(MM_NOTREFERENCED);
                MM_PREPARING = new EnumEntry(101, "MM_PREPARING", entries, Definition);
                entries.Add(MM_PREPARING);
                MM_METHODRUNNING = new EnumEntry(102, "MM_METHODRUNNING", entries, Definition);
                entries.Add(MM_METHODRUNNING);
                MM_SAVING = new EnumEntry(103, "MM_SAVING", entries, Definition);
                entries.Add(MM_SAVING);
                MM_CLEANUP = new EnumEntry(104, "MM_CLEANUP", entries, Definition);
                entries.Add(MM_CLEANUP);
                // Jumps from 104 to 200, leaving 105 to 199 without an entry.
                MM_REFERENCED = new EnumEntry(200, "MM_REFERENCED", entries, Definition);
                entries.Add(MM_REFERENCED);
            }
        }

        public static partial class MMJobType
        {
            /// <summary>
            /// Get-only static properties; like the other entries they can be given a value only
            /// inside the static constructor below.
            /// </summary>
            public static EnumEntry MM_DRIVE_SYNC { get; }

            public static EnumEntry MM_DRIVE_SYNC_SET_MASTER_POSITION { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Assigns every job-type entry, from MM_NOP with code 0 to
            /// MM_DRIVE_SYNC_SET_MASTER_POSITION with code 36, in ascending code order, all sharing
            /// one list and one Definition.
            /// </summary>
            static MMJobType()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Built before any entry so each EnumEntry below can be handed this Definition.
                Definition = new EnumDefinition(entries, 105, "MMJobType", 4, false, null, default(FileSourceEnum));
                MM_NOP = new EnumEntry(0, "MM_NOP", entries, Definition);
                entries.Add(MM_NOP);
                MM_POWER = new EnumEntry(1, "MM_POWER", entries, Definition);
                entries.Add(MM_POWER);
                MM_STOP = new EnumEntry(2, "MM_STOP", entries, Definition);
                entries.Add(MM_STOP);
                MM_HOME = new EnumEntry(3, "MM_HOME", entries, Definition);
                entries.Add(MM_HOME);
                MM_VELOCITY = new EnumEntry(4, "MM_VELOCITY", entries, Definition);
                entries.Add(MM_VELOCITY);
                MM_POSITION = new EnumEntry(5, "MM_POSITION", entries, Definition);
                entries.Add(MM_POSITION);
                // Code 6 is skipped, so from here on list index is one below the code: MM_TORQUE
                // sits at index 6 with code 7.
                MM_TORQUE = new EnumEntry(7, "MM_TORQUE", entries, Definition);
                entries.Add(MM_TORQUE);
                MM_AUTOTUNING = new EnumEntry(8, "MM_AUTOTUNING", entries, Definition);
                entries.Add(MM_AUTOTUNING);
                MM_PARAMETER = new EnumEntry(9, "MM_PARAMETER", entries, Definition);
                entries.Add(MM_PARAMETER);
                MM_FLOW_CONTROL = new EnumEntry(10, "MM_FLOW_CONTROL", entries, Definition);
                entries.Add(MM_FLOW_CONTROL);
                MM_JOG = new EnumEntry(11, "MM_JOG", entries, Definition);
                entries.Add(MM_JOG);
                MM_BRAKE = new EnumEntry(12, "MM_BRAKE", entries, Definition);
                entries.Add(MM_BRAKE);
                MM_CYCLIC_SYNCHRONOUS = new EnumEntry(13, "MM_CYCLIC_SYNCHRONOUS", entries, Definition);
                entries.Add(MM_CYCLIC_SYNCHRONOUS);
                MM_RESUME = new EnumEntry(14, "MM_RESUME", entries, Definition);
                entries.Add(MM_RESUME);
                MM_RECORD = new EnumEntry(15, "MM_RECORD", entries, Definition);
                entries.Add(MM_RECORD);
                // Codes 16 and 17 have no entry; MM_SET_ZERO_POINT follows MM_RECORD (15) with 18.
                MM_SET_ZERO_POINT = new EnumEntry(18, "MM_SET_ZERO_POINT", entries, Definition);
                entries.Add(MM_SET_ZERO_POINT);
                // Code 19 has no entry, so MM_OFF takes 20 directly after 18.
                MM_OFF = new EnumEntry(20, "MM_OFF", entries, Definition);
                entries.Add(MM_OFF);
                MM_ANALOG_POSITION = new EnumEntry(21, "MM_ANALOG_POSITION", entries, Definition);
                entries.Add(MM_ANALOG_POSITION);
                MM_ANALOG_VELOCITY = new EnumEntry(22, "MM_ANALOG_VELOCITY", entries, Definition);
                entries.Add(MM_ANALOG_VELOCITY);
                MM_ANALOG_TORQUE = new EnumEntry(23, "MM_ANALOG_TORQUE", entries, Definition);
                entries.Add(MM_ANALOG_TORQUE);
                MM_CURRENT = new EnumEntry(24, "MM_CURRENT", entries, Definition);
                entries.Add(MM_CURRENT);
                MM_TORQUE_WITH_BRAKE = new EnumEntry(25, "MM_TORQUE_WITH_BRAKE", entries, Definition);
                entries.Add(MM_TORQUE_WITH_BRAKE);
                MM_POSITION_TRIGGER = new EnumEntry(26, "MM_POSITION_TRIGGER", entries, Definition);
                entries.Add(MM_POSITION_TRIGGER);
                MM_DIGITAL_OUTPUT = new EnumEntry(27, "MM_DIGITAL_OUTPUT", entries, Definition);
                entries.Add(MM_DIGITAL_OUTPUT);
                MM_POSITION_CAPTURE = new EnumEntry(28, "MM_POSITION_CAPTURE", entries, Definition);
                entries.Add(MM_POSITION_CAPTURE);
                // Codes run without gaps from 20 through 36, so each entry up to the end is one
                // code above the previous.
                MM_MODULO_MODE = new EnumEntry(29, "MM_MODULO_MODE", entries, Definition);
                entries.Add(MM_MODULO_MODE);
                MM_CONTROL_PARAMETER = new EnumEntry(30, "MM_CONTROL_PARAMETER", entries, Definition);
                entries.Add(MM_CONTROL_PARAMETER);
                MM_DIRECT_OUTPUT = new EnumEntry(31, "MM_DIRECT_OUTPUT", entries, Definition);
                entries.Add(MM_DIRECT_OUTPUT);
                MM_POSITION_FIXED_STOP = new EnumEntry(32, "MM_POSITION_FIXED_STOP", entries, Definition);
                entries.Add(MM_POSITION_FIXED_STOP);
                MM_POSITION_FIXED_STOP_PARAMETER = new EnumEntry(33, "MM_POSITION_FIXED_STOP_PARAMETER", entries, Definition);
                entries.Add(MM_POSITION_FIXED_STOP_PARAMETER);
                MM_AUTO_BRAKE_TEST = new EnumEntry(34, "MM_AUTO_BRAKE_TEST", entries, Definition);
                entries.Add(MM_AUTO_BRAKE_TEST);
                MM_DRIVE_SYNC = new EnumEntry(35, "MM_DRIVE_SYNC", entries, Definition);
                entries.Add(MM_DRIVE_SYNC);
                // Last and highest code of this enumeration, 36; the list holds 32 entries in
                // total, so its last index is 31.
                MM_DRIVE_SYNC_SET_MASTER_POSITION = new EnumEntry(36, "MM_DRIVE_SYNC_SET_MASTER_POSITION", entries, Definition);
                entries.Add(MM_DRIVE_SYNC_SET_MASTER_POSITION);
            }
        }

        public static partial class MMMotionStatus
        {
            /// <summary>
            /// Get-only static properties, so these, like the Definition below, can receive a value
            /// only from a static constructor of MMMotionStatus.
            /// </summary>
            public static EnumEntry MM_UNDEFINED { get; }

            public static EnumEntry MM_NEW { get; }

            public static EnumEntry MM_ACTIVE { get; }

            public static EnumEntry MM_DONE { get; }

            public static EnumEntry MM_INITIALIZED { get; }

            public static EnumEntry MM_BUFFERED { get; }

            public static EnumEntry MM_DESTROYED { get; }

            public static EnumEntry MM_SYNCHRONIZED { get; }

            public static EnumEntry MM_HALTED { get; }

            public static EnumDefinition Definition { get; }
        }

        /// <summary>
        /// The only enumeration here whose codes run 0 to 5 with no gap, so each entry's list index
        /// equals its code.
        /// </summary>
        public static class ZADStatus
        {
            public static EnumEntry ZAD_UNDEFINED { get; }

            public static EnumEntry ZAD_POS_LIMIT_DETECTED { get; }

            public static EnumEntry ZAD_NEG_LIMIT_DETECTED { get; }

            public static EnumEntry ZAD_DETECTED { get; }

            public static EnumEntry ZAD_HLP_DETECTED { get; }

            public static EnumEntry ZAD_HLN_DETECTED { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Follows the same steps as the other static constructors: one list, Definition first,
            /// then each entry created and appended in ascending code order.
            /// </summary>
            static ZADStatus()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 107, "ZADStatus", 4, false, null, default(FileSourceEnum));
                // Code 0 is ZAD_UNDEFINED, the entry a reader gets when the status code is 0.
                ZAD_UNDEFINED = new EnumEntry(0, "ZAD_UNDEFINED", entries, Definition);
                entries.Add(ZAD_UNDEFINED);
                ZAD_POS_LIMIT_DETECTED = new EnumEntry(1, "ZAD_POS_LIMIT_DETECTED", entries, Definition);
                entries.Add(ZAD_POS_LIMIT_DETECTED);
                ZAD_NEG_LIMIT_DETECTED = new EnumEntry(2, "ZAD_NEG_LIMIT_DETECTED", entries, Definition);
                entries.Add(ZAD_NEG_LIMIT_DETECTED);
                ZAD_DETECTED = new EnumEntry(3, "ZAD_DETECTED", entries, Definition);
                entries.Add(ZAD_DETECTED);
                ZAD_HLP_DETECTED = new EnumEntry(4, "ZAD_HLP_DETECTED", entries, Definition);
                entries.Add(ZAD_HLP_DETECTED);
                // Final entry, code 5 at index 5; six entries in total.
                ZAD_HLN_DETECTED = new EnumEntry(5, "ZAD_HLN_DETECTED", entries, Definition);
                entries.Add(ZAD_HLN_DETECTED);
            }
        }
    }
}
