/*
 * Defines several enumerations as static classes whose members are EnumEntry objects rather than
 * C# enum values, each tied to an EnumDefinition that carries the type's name and numeric
 * settings. Every class here that has a static constructor follows one pattern: it creates an
 * empty list, builds Definition around that list, then creates each entry from its integer value,
 * its name, the same list and the definition, and appends it to the list in ascending value order.
 * The runtime runs each static constructor once, on first use of any static member of that class,
 * so the definition and all entries appear together. The classes share no state, since each has
 * its own list and definition.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    public static partial class Enumerations
    {
        #region FsmAction
        public static partial class FsmAction
        {
            /// <summary>
            /// Getter-only, so only the static constructor can set it; callers never see it unset
            /// because that constructor finishes before any static member is read.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// These entries carry 1, 2 and 3 and are built in the constructor together with a
            /// value-0 entry.
            /// </summary>
            public static EnumEntry FSM_ACTION_SS0 { get; }
            public static EnumEntry FSM_ACTION_SS1 { get; }
            public static EnumEntry FSM_ACTION_SS2 { get; }


            /// <summary>
            /// Runs once, before the first read of any static member of this class, and assigns
            /// every getter-only property in one pass.
            /// </summary>
            static FsmAction()
            {
                // One list instance goes to the definition and to every entry, and only afterwards
                // is it filled, each entry being appended right after it is built.
                List<EnumEntry> internalValueSet = new List<EnumEntry>();
                // Must come before the entries, because each EnumEntry takes Definition as an
                // argument and would get null if built before this line. The arguments after the
                // list are type number 1031, the name, 4u, false and the default FileSourceEnum;
                // the flag is false here, as in every type in this file whose values are all zero
                // or above.
                Definition = new EnumDefinition(internalValueSet, 1031u, "FsmAction", 4u, false, default(FileSourceEnum));

                // Each entry takes its integer value first and its name second, and the name
                // string matches the property name exactly, so FSM_ACTION_NOTHING carries 0.
                FSM_ACTION_NOTHING = new EnumEntry(0, "FSM_ACTION_NOTHING", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(FSM_ACTION_NOTHING);

                // Values rise by one per entry, so the list ends as 0, 1, 2, 3 in that order.
                FSM_ACTION_SS0 = new EnumEntry(1, "FSM_ACTION_SS0", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(FSM_ACTION_SS0);

                FSM_ACTION_SS1 = new EnumEntry(2, "FSM_ACTION_SS1", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(FSM_ACTION_SS1);

                FSM_ACTION_SS2 = new EnumEntry(3, "FSM_ACTION_SS2", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(FSM_ACTION_SS2);
            }
        }
        #endregion

        #region MonitorStatus
        /// <summary>
        /// Values run symmetrically from -2 to 2, with 0 for MON_NORMAL_OPERATION, the LOWER names
        /// on the negative side and the UPPER names on the positive side.
        /// </summary>
        public static class MonitorStatus
        {
            public static EnumDefinition Definition { get; }

            public static EnumEntry MON_LOWER_ERROR { get; }
            public static EnumEntry MON_LOWER_WARNING { get; }

            /// <summary>
            /// The attribute only silences an analyzer rule and changes nothing at run time; it
            /// sits on the value-0 entry, as in MMHomingMethod.
            /// </summary>
            [SuppressMessage("Usage", "RCS1132:Remove redundant overriding member.", Justification = "No redundant member in that case")]
            public static EnumEntry MON_NORMAL_OPERATION { get; }
            public static EnumEntry MON_UPPER_WARNING { get; }
            public static EnumEntry MON_UPPER_ERROR { get; }


            static MonitorStatus()
            {
                List<EnumEntry> internalValueSet = new List<EnumEntry>();
                // The flag is true here, as for MMHomingMethod, the other type in this file with
                // negative values; this definition gets type number 1033.
                Definition = new EnumDefinition(internalValueSet, 1033u, "MonitorStatus", 4u, true, default(FileSourceEnum));

                // Entries are appended from the most negative value upward, so the list order is
                // -2, -1, 0, 1, 2.
                MON_LOWER_ERROR = new EnumEntry(-2, "MON_LOWER_ERROR", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MON_LOWER_ERROR);

                MON_LOWER_WARNING = new EnumEntry(-1, "MON_LOWER_WARNING", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MON_LOWER_WARNING);

                MON_NORMAL_OPERATION = new EnumEntry(0, "MON_NORMAL_OPERATION", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MON_NORMAL_OPERATION);

                MON_UPPER_WARNING = new EnumEntry(1, "MON_UPPER_WARNING", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MON_UPPER_WARNING);

                MON_UPPER_ERROR = new EnumEntry(2, "MON_UPPER_ERROR", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MON_UPPER_ERROR);
            }
        }
        #endregion

        #region HLSwitchConfiguration
        public static class HLSwitchConfiguration
        {
            public static EnumDefinition Definition { get; }

            public static EnumEntry HL_SWITCH_DISABLED { get; }
            public static EnumEntry HL_SWITCH_NORMALLY_OPEN { get; }
            public static EnumEntry HL_SWITCH_NORMALLY_CLOSED { get; }


            static HLSwitchConfiguration()
            {
                List<EnumEntry> internalValueSet = new List<EnumEntry>();
                // Built like the classes above under type number 1034, with three entries numbered
                // 0 to 2 and 0 for HL_SWITCH_DISABLED.
                Definition = new EnumDefinition(internalValueSet, 1034u, "HLSwitchConfiguration", 4u, false, default(FileSourceEnum));

                HL_SWITCH_DISABLED = new EnumEntry(0, "HL_SWITCH_DISABLED", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(HL_SWITCH_DISABLED);

                HL_SWITCH_NORMALLY_OPEN = new EnumEntry(1, "HL_SWITCH_NORMALLY_OPEN", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(HL_SWITCH_NORMALLY_OPEN);

                HL_SWITCH_NORMALLY_CLOSED = new EnumEntry(2, "HL_SWITCH_NORMALLY_CLOSED", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(HL_SWITCH_NORMALLY_CLOSED);
            }
        }
        #endregion

        #region MMHomingMethod
        /// <summary>
        /// A sparse, signed set in which each value equals the number in its name, negated for the
        /// MINUS names. So MM_HOMINGMETHOD_MINUS_18 carries -18, while numbers such as 3 or 19 have
        /// no entry at all.
        /// </summary>
        public static class MMHomingMethod
        {
            public static EnumDefinition Definition { get; }

            public static EnumEntry MM_HOMINGMETHOD_MINUS_27 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_23 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_18 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_17 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_2 { get; }
            public static EnumEntry MM_HOMINGMETHOD_MINUS_1 { get; }

            [SuppressMessage("Usage", "RCS1132:Remove redundant overriding member.", Justification = "No redundant member in that case")]
            public static EnumEntry MM_HOMINGMETHOD_DEFAULT { get; }
            public static EnumEntry MM_HOMINGMETHOD_1 { get; }
            public static EnumEntry MM_HOMINGMETHOD_2 { get; }
            public static EnumEntry MM_HOMINGMETHOD_7 { get; }
            public static EnumEntry MM_HOMINGMETHOD_11 { get; }
            public static EnumEntry MM_HOMINGMETHOD_17 { get; }
            public static EnumEntry MM_HOMINGMETHOD_18 { get; }
            public static EnumEntry MM_HOMINGMETHOD_23 { get; }
            public static EnumEntry MM_HOMINGMETHOD_27 { get; }
            public static EnumEntry MM_HOMINGMETHOD_33 { get; }
            public static EnumEntry MM_HOMINGMETHOD_34 { get; }
            public static EnumEntry MM_HOMINGMETHOD_37 { get; }


            static MMHomingMethod()
            {
                List<EnumEntry> internalValueSet = new List<EnumEntry>();
                // The flag is true, as for MonitorStatus, the other set with negative values; this
                // definition gets type number 1035.
                Definition = new EnumDefinition(internalValueSet, 1035u, "MMHomingMethod", 4u, true, default(FileSourceEnum));

                // Eighteen entries are appended in ascending order from -27 to 37: six negative,
                // one zero and eleven positive.
                MM_HOMINGMETHOD_MINUS_27 = new EnumEntry(-27, "MM_HOMINGMETHOD_MINUS_27", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_27);

                MM_HOMINGMETHOD_MINUS_23 = new EnumEntry(-23, "MM_HOMINGMETHOD_MINUS_23", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_23);

                MM_HOMINGMETHOD_MINUS_18 = new EnumEntry(-18, "MM_HOMINGMETHOD_MINUS_18", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_18);

                MM_HOMINGMETHOD_MINUS_17 = new EnumEntry(-17, "MM_HOMINGMETHOD_MINUS_17", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_17);

                MM_HOMINGMETHOD_MINUS_2 = new EnumEntry(-2, "MM_HOMINGMETHOD_MINUS_2", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_2);

                MM_HOMINGMETHOD_MINUS_1 = new EnumEntry(-1, "MM_HOMINGMETHOD_MINUS_1", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_MINUS_1);

                // The only name without a number; it holds 0 and sits between the negative and
                // positive halves of the list.
                MM_HOMINGMETHOD_DEFAULT = new EnumEntry(0, "MM_HOMINGMETHOD_DEFAULT", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_DEFAULT);

                MM_HOMINGMETHOD_1 = new EnumEntry(1, "MM_HOMINGMETHOD_1", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_1);

                MM_HOMINGMETHOD_2 = new EnumEntry(2, "MM_HOMINGMETHOD_2", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_2);

                MM_HOMINGMETHOD_7 = new EnumEntry(7, "MM_HOMINGMETHOD_7", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_7);

                MM_HOMINGMETHOD_11 = new EnumEntry(11, "MM_HOMINGMETHOD_11", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_11);

                MM_HOMINGMETHOD_17 = new EnumEntry(17, "MM_HOMINGMETHOD_17", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_17);

                MM_HOMINGMETHOD_18 = new EnumEntry(18, "MM_HOMINGMETHOD_18", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_18);

                MM_HOMINGMETHOD_23 = new EnumEntry(23, "MM_HOMINGMETHOD_23", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_23);

                MM_HOMINGMETHOD_27 = new EnumEntry(27, "MM_HOMINGMETHOD_27", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_27);

                MM_HOMINGMETHOD_33 = new EnumEntry(33, "MM_HOMINGMETHOD_33", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_33);

                MM_HOMINGMETHOD_34 = new EnumEntry(34, "MM_HOMINGMETHOD_34", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_34);

                // This is the last and largest value. The positive values 1, 2, 17, 18, 23 and 27
                // have negative counterparts, while 7, 11, 33, 34 and 37 do not.
                MM_HOMINGMETHOD_37 = new EnumEntry(37, "MM_HOMINGMETHOD_37", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(MM_HOMINGMETHOD_37);
            }
        }
        #endregion

        #region RteSyncMode
        public static class RteSyncMode
        {
            public static EnumDefinition Definition { get; }

            public static EnumEntry RTE_SYNC_MODE_FREE_RUN { get; }
            public static EnumEntry RTE_SYNC_MODE_PD_EVENT { get; }
            public static EnumEntry RTE_SYNC_MODE_SYNC_EVENT { get; }


            static RteSyncMode()
            {
                List<EnumEntry> internalValueSet = new List<EnumEntry>();
                // Passes 2u where every other definition in this file passes 4u, with type number
                // 1039; the flag is false, and the three entries run from 0 to 2.
                Definition = new EnumDefinition(internalValueSet, 1039u, "RteSyncMode", 2u, false, default(FileSourceEnum));

                // FREE_RUN takes 0, so it is the first entry in the list.
                RTE_SYNC_MODE_FREE_RUN = new EnumEntry(0, "RTE_SYNC_MODE_FREE_RUN", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(RTE_SYNC_MODE_FREE_RUN);

                RTE_SYNC_MODE_PD_EVENT = new EnumEntry(1, "RTE_SYNC_MODE_PD_EVENT", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(RTE_SYNC_MODE_PD_EVENT);

                RTE_SYNC_MODE_SYNC_EVENT = new EnumEntry(2, "RTE_SYNC_MODE_SYNC_EVENT", internalValueSet, (IEnumDefinition)Definition);
                internalValueSet.Add(RTE_SYNC_MODE_SYNC_EVENT);
            }
        }
        #endregion

        #region InputFunctionId
        public static partial class InputFunctionId
        {
            /// <summary>
            /// Like the other Definition properties, this can be assigned only in this class's
            /// static constructor.
            /// </summary>
            public static EnumDefinition Definition { get; }

            public static EnumEntry IN_NOT_INITIALIZED { get; }

            /// <summary>
            /// The same analyzer suppression used on the zero-valued entries of MonitorStatus and
            /// MMHomingMethod; it has no runtime effect.
            /// </summary>
            [SuppressMessage("Usage", "RCS1132:Remove redundant overriding member.", Justification = "No redundant member in that case")]
            public static EnumEntry IN_NO_FUNCTION { get; }
            /// <summary>
            /// The function entries include paired names, such as BREAK_OPEN_1 and _2,
            /// POS_CAPTURE_0 and _1, RECORD_TABLE_0 and _1, and LIMIT_NEGATIVE and _POSITIVE,
            /// alongside the combined IN_BREAK_OPEN_BOTH.
            /// </summary>
            public static EnumEntry IN_BREAK_OPEN_BOTH { get; }
            public static EnumEntry IN_BREAK_OPEN_1 { get; }
            public static EnumEntry IN_BREAK_OPEN_2 { get; }
            public static EnumEntry IN_POS_CAPTURE_0 { get; }
            public static EnumEntry IN_POS_CAPTURE_1 { get; }
            public static EnumEntry IN_LIMIT_NEGATIVE { get; }
            public static EnumEntry IN_LIMIT_POSITIVE { get; }
            public static EnumEntry IN_REF_SWITCH { get; }
            public static EnumEntry IN_RECORD_TABLE_0 { get; }
            public static EnumEntry IN_RECORD_TABLE_1 { get; }
            public static EnumEntry IN_DRIVE_ENABLE { get; }
            /// <summary>
            /// Being getter-only, these properties can be set only from this class's static
            /// constructor, which the runtime runs once before the first static member is read.
            /// </summary>
            public static EnumEntry IN_ERROR_QUIT { get; }
        }
        #endregion
    }
}
