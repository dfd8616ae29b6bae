/*
 * Defines, at type initialization, fixed sets of named integer entries for five enumerations, and
 * each set is described by one EnumDefinition. Every static constructor follows the same order: it
 * creates an empty list, builds the definition around that list, then creates each entry with both
 * the list and the definition and appends it. The definition must exist first because every entry
 * is given it, so moving the definition line below the entries would pass null to each one. Values
 * are set explicitly, and several sets leave gaps, so an entry's position in the list is not its
 * number.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class MMJobType
        { 
            /// <summary>
            /// The runtime runs this once per process, before any static member of MMJobType is
            /// first read, so every entry and Definition are set by the time a caller sees one of
            /// them.
            /// </summary>
            static MMJobType()
            {
                // Only this constructor holds the local list; it reaches other code only through
                // the definition and the entries built with it.
                List<EnumEntry> entries = new List<EnumEntry>();
                // The definition is built while the list is still empty and the list is filled
                // afterwards. The second argument is 105 here and 106 to 109 in the classes below,
                // so each definition in this file gets its own value.
                Definition = new EnumDefinition(entries, 105, "MMJobType", 4, false, FileSourceEnum.Undefined);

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

                // Value 6 is skipped, so MM_TORQUE is the seventh list element but carries 7; look
                // it up by value rather than by index.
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

                // Values 16 and 17 are skipped between MM_RECORD (15) and this entry.
                MM_SET_ZERO_POINT = new EnumEntry(18, "MM_SET_ZERO_POINT", entries, Definition);
                entries.Add(MM_SET_ZERO_POINT);

                // Value 19 is skipped. From here on, values rise by one up to MM_CONTROL_PARAMETER
                // at 30.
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

                MM_MODULO_MODE = new EnumEntry(29, "MM_MODULO_MODE", entries, Definition);
                entries.Add(MM_MODULO_MODE);

                MM_CONTROL_PARAMETER = new EnumEntry(30, "MM_CONTROL_PARAMETER", entries, Definition);
                entries.Add(MM_CONTROL_PARAMETER);
            }
        }

        /// <summary>
        /// Holds seven entries, numbered 0 to 5 and 7, with their definition. All of them are
        /// assigned together in the static constructor below.
        /// </summary>
        public static class MCMEntity
        {
            /// <summary>
            /// These are get-only auto-properties, so they can be assigned only in the static
            /// constructor. After it has run, each one keeps the same EnumEntry for the life of the
            /// process.
            /// </summary>
            public static EnumEntry MCM_NONE { get; }
            public static EnumEntry MCM_IOP { get; }
            public static EnumEntry MCM_WEB { get; }
            public static EnumEntry MCM_ENGP { get; }
            public static EnumEntry MCM_C402 { get; }
            public static EnumEntry MCM_E2E { get; }
            public static EnumEntry MCM_PDRV { get; }

            /// <summary>
            /// The definition shared by every MCMEntity entry, built around the same list the
            /// entries are added to.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// This uses the same order as MMJobType: list first, then the definition, then the
            /// entries in ascending value order.
            /// </summary>
            static MCMEntity()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 106, "MCMEntity", 4, false, FileSourceEnum.Undefined);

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

                // Value 6 is skipped, so the seventh element carries 7. Code that maps a raw
                // number to an entry gets nothing for 6 in this set.
                MCM_PDRV = new EnumEntry(7, "MCM_PDRV", entries, Definition);
                entries.Add(MCM_PDRV);
            }
        }

        /// <summary>
        /// Six entries numbered 0 to 5 with no gaps, so here list index and value match.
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
            /// Each entry gets the list and the definition made just above it. Adding an entry
            /// means a new property, a constructor call and an Add, in that order.
            /// </summary>
            static ZADStatus ()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 107, "ZADStatus", 4, false, FileSourceEnum.Undefined);

                // Value 0 is held by ZAD_UNDEFINED, so a zero raw value maps to this entry and not
                // to a missing one.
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

                ZAD_HLN_DETECTED = new EnumEntry(5, "ZAD_HLN_DETECTED", entries, Definition);
                entries.Add(ZAD_HLN_DETECTED);
            }
        }

        /// <summary>
        /// Its values start at 100 rather than 0: five consecutive values 100 to 104, then a jump
        /// to 200.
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

            /// <summary>
            /// Same construction order as the other sets; its definition takes 108.
            /// </summary>
            static MMHomingStatus()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 108, "MMHomingStatus", 4, false, FileSourceEnum.Undefined);

                // 100 is the lowest value in this set. A raw value of 0 or anything from 105 to
                // 199 matches no entry here.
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

                // MM_REFERENCED breaks the 100-to-104 run with 200. It is still appended last, so
                // list order stays in ascending value order.
                MM_REFERENCED = new EnumEntry(200, "MM_REFERENCED", entries, Definition);
                entries.Add(MM_REFERENCED);
            }
        }

        /// <summary>
        /// Nine entries numbered 0 to 8 with no gaps. This set and MMJobType both use the names
        /// MM_UNDEFINED-style prefixes, so always qualify with the class when reading them.
        /// </summary>
        public static class MMMotionStatus
        {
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

            /// <summary>
            /// Runs once, the first time any MMMotionStatus member is used, independently of the
            /// other classes' constructors.
            /// </summary>
            static MMMotionStatus()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Built with 109 and the same remaining arguments as every other definition in
                // this file.
                Definition = new EnumDefinition(entries, 109, "MMMotionStatus", 4, false, FileSourceEnum.Undefined);

                // Value 0 is an ordinary entry, MM_UNDEFINED, so a zero status resolves to it.
                MM_UNDEFINED = new EnumEntry(0, "MM_UNDEFINED", entries, Definition);
                entries.Add(MM_UNDEFINED);

                MM_NEW = new EnumEntry(1, "MM_NEW", entries, Definition);
                entries.Add(MM_NEW);

                MM_ACTIVE = new EnumEntry(2, "MM_ACTIVE", entries, Definition);
                entries.Add(MM_ACTIVE);

                MM_DONE = new EnumEntry(3, "MM_DONE", entries, Definition);
                entries.Add(MM_DONE);

                MM_INITIALIZED = new EnumEntry(4, "MM_INITIALIZED", entries, Definition);
                entries.Add(MM_INITIALIZED);

                MM_BUFFERED = new EnumEntry(5, "MM_BUFFERED", entries, Definition);
                entries.Add(MM_BUFFERED);

                MM_DESTROYED = new EnumEntry(6, "MM_DESTROYED", entries, Definition);
                entries.Add(MM_DESTROYED);

                MM_SYNCHRONIZED = new EnumEntry(7, "MM_SYNCHRONIZED", entries, Definition);
                entries.Add(MM_SYNCHRONIZED);

                // MM_HALTED is the last and highest entry at 8, so the list ends up with nine
                // elements, indices 0 to 8, each equal to its value.
                MM_HALTED = new EnumEntry(8, "MM_HALTED", entries, Definition);
                entries.Add(MM_HALTED);
            }
        }
    }
}
