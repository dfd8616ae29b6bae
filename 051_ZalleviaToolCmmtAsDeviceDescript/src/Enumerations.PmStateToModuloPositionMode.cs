/*
 * Builds a set of fixed enumeration tables, each a static class with one EnumEntry property per
 * named value and an EnumDefinition that describes the whole table. Every static constructor in
 * this file follows the same order. It creates a local list, builds the definition from that list,
 * then builds each entry with references to both and appends it. The runtime runs a static
 * constructor once, the first time any static member of its class is used. So all entries of a
 * table are created together, before any one of them can be read.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        #region \description [PmState]

        /// <summary>
        /// Parameter manager state.
        /// </summary>
        public static partial class PmState
        {
            /// <summary>
            /// Runs once, before the first use of any static member of PmState. It assigns five
            /// entries with values 0 to 4, in ascending order, so each entry's value equals its
            /// index in the list.
            /// </summary>
            static PmState()
            {
                // This one list instance is passed both to the definition and to every entry
                // below. It is therefore the shared collection that ties this table's objects
                // together.
                List<EnumEntry> entries = new List<EnumEntry>();
                // The definition must be built before any entry, because each EnumEntry
                // constructor below receives it. Moved after them, those entries would get
                // Definition while it is still null.
                Definition = new EnumDefinition(entries, 10567, "PmState", 4, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [PmState]

                // Each entry is created first and then added, so the list order is the order of
                // these lines. The name string repeats the property name by hand, so renaming the
                // property does not change the stored name.
                PmState_DefaultLoaded = new EnumEntry(0, "PmState_DefaultLoaded", entries, Definition);
                entries.Add(PmState_DefaultLoaded);
                PmState_LoadingFactorySettings = new EnumEntry(1, "PmState_LoadingFactorySettings", entries, Definition);
                entries.Add(PmState_LoadingFactorySettings);
                PmState_FactorySettingsLoaded = new EnumEntry(2, "PmState_FactorySettingsLoaded", entries, Definition);
                entries.Add(PmState_FactorySettingsLoaded);
                PmState_LoadingParameterSet = new EnumEntry(3, "PmState_LoadingParameterSet", entries, Definition);
                entries.Add(PmState_LoadingParameterSet);
                PmState_ParameterSetLoaded = new EnumEntry(4, "PmState_ParameterSetLoaded", entries, Definition);
                entries.Add(PmState_ParameterSetLoaded);

                #endregion init enumore [PmState]
            }
        }

        #endregion description [PmState]

        #region \description [PmLoadedParameterset]

        /// <summary>
        /// Loaded parameter set.
        /// </summary>
        public static class PmLoadedParameterset
        {
            #region enumore [PmLoadedParameterset]

            /// <summary>
            /// Get-only static auto properties can be assigned only inside a static constructor of
            /// this class. The set of entries is therefore fixed once that constructor returns.
            /// </summary>
            public static EnumEntry PmLoadedParameterset_Factory { get; }
            public static EnumEntry PmLoadedParameterset_Slot1 { get; }
            public static EnumEntry PmLoadedParameterset_Slot2 { get; }
            public static EnumEntry PmLoadedParameterset_Slot3 { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [PmLoadedParameterset]

            /// <summary>
            /// Same construction order as the other tables: list, then definition, then entries
            /// added one by one. This yields four entries in list order Factory, Slot1, Slot2,
            /// Slot3.
            /// </summary>
            static PmLoadedParameterset()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                // Built from the still-empty list before any entry exists, so the entries below
                // can be handed a non-null definition.
                Definition = new EnumDefinition(entries, 10568, "PmLoadedParameterset", 4, true, null, FileSourceEnum.DeviceDescription);

                #region init enumore [PmLoadedParameterset]

                // The factory entry uses -1 rather than 0, and no entry in this table has value 0.
                // As a result, Slot1 to Slot3 carry the values 1 to 3 that appear in their names,
                // while list index and value differ: Slot1 is value 1 at index 1, Factory is value
                // -1 at index 0.
                PmLoadedParameterset_Factory = new EnumEntry(-1, "PmLoadedParameterset_Factory", entries, Definition);
                entries.Add(PmLoadedParameterset_Factory);
                PmLoadedParameterset_Slot1 = new EnumEntry(1, "PmLoadedParameterset_Slot1", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot1);
                PmLoadedParameterset_Slot2 = new EnumEntry(2, "PmLoadedParameterset_Slot2", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot2);
                PmLoadedParameterset_Slot3 = new EnumEntry(3, "PmLoadedParameterset_Slot3", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot3);

                #endregion init enumore [PmLoadedParameterset]
            }
        }

        #endregion description [PmLoadedParameterset]

        #region \description [PositionCaptureSource]

        /// <summary>
        /// Trigger source
        /// </summary>
        public static class PositionCaptureSource
        {
            #region enumore [PositionCaptureSource]

            /// <summary>
            /// The four entries and the definition are get-only and are set only in the static
            /// constructor below, so callers read them but cannot replace them.
            /// </summary>
            public static EnumEntry POSITION_CAPTURE_ENCODER_PRIMARY { get; }
            public static EnumEntry POSITION_CAPTURE_ENCODER_SECONDARY { get; }
            public static EnumEntry POSITION_CAPTURE_POSITION_REFERENCE { get; }
            public static EnumEntry POSITION_CAPTURE_ENCODER_NONE { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [PositionCaptureSource]

            /// <summary>
            /// Creates four entries with values 0 to 3, in ascending order.
            /// </summary>
            static PositionCaptureSource()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10569, "PositionCaptureSource", 2, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [PositionCaptureSource]

                // Because values start at 0 and rise by one in list order, each value matches its
                // list index. For example, POSITION_CAPTURE_ENCODER_NONE ends up as value 3 at
                // index 3, the last entry, even though its name reads like an empty choice.
                POSITION_CAPTURE_ENCODER_PRIMARY = new EnumEntry(0, "POSITION_CAPTURE_ENCODER_PRIMARY", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_PRIMARY);
                POSITION_CAPTURE_ENCODER_SECONDARY = new EnumEntry(1, "POSITION_CAPTURE_ENCODER_SECONDARY", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_SECONDARY);
                POSITION_CAPTURE_POSITION_REFERENCE = new EnumEntry(2, "POSITION_CAPTURE_POSITION_REFERENCE", entries, Definition);
                entries.Add(POSITION_CAPTURE_POSITION_REFERENCE);
                POSITION_CAPTURE_ENCODER_NONE = new EnumEntry(3, "POSITION_CAPTURE_ENCODER_NONE", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_NONE);

                #endregion init enumore [PositionCaptureSource]
            }
        }

        #endregion description [PositionCaptureSource]

        #region \description [PositionCaptureSlope]

        /// <summary>
        /// Trigger slope
        /// </summary>
        public static class PositionCaptureSlope
        {
            #region enumore [PositionCaptureSlope]

            /// <summary>
            /// Same shape as the other tables: four get-only entries and a definition, all assigned
            /// in the static constructor.
            /// </summary>
            public static EnumEntry POSITION_CAPTURE_SLOPE_NONE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_POSITIVE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_NEGATIVE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_BOTH { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [PositionCaptureSlope]

            /// <summary>
            /// Creates four entries, from value 0 for NONE to value 3 for BOTH.
            /// </summary>
            static PositionCaptureSlope()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10570, "PositionCaptureSlope", 2, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [PositionCaptureSlope]

                // Values 0, 1, 2, 3 are added in that order, so here too value equals list index.
                // POSITION_CAPTURE_SLOPE_BOTH is value 3 at index 3.
                POSITION_CAPTURE_SLOPE_NONE = new EnumEntry(0, "POSITION_CAPTURE_SLOPE_NONE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_NONE);
                POSITION_CAPTURE_SLOPE_POSITIVE = new EnumEntry(1, "POSITION_CAPTURE_SLOPE_POSITIVE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_POSITIVE);
                POSITION_CAPTURE_SLOPE_NEGATIVE = new EnumEntry(2, "POSITION_CAPTURE_SLOPE_NEGATIVE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_NEGATIVE);
                POSITION_CAPTURE_SLOPE_BOTH = new EnumEntry(3, "POSITION_CAPTURE_SLOPE_BOTH", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_BOTH);

                #endregion init enumore [PositionCaptureSlope]
            }
        }

        #endregion description [PositionCaptureSlope]

        #region \description [RoleType]

        /// <summary>
        /// Security role.
        /// </summary>
        public static class RoleType
        {
            #region enumore [RoleType]

            /// <summary>
            /// Seven role entries, each set once in the static constructor and read-only
            /// afterwards.
            /// </summary>
            public static EnumEntry RoleType_Anybody { get; }
            public static EnumEntry RoleType_Observer { get; }
            public static EnumEntry RoleType_Operator { get; }
            public static EnumEntry RoleType_Engineer { get; }
            public static EnumEntry RoleType_SafetyEngineer { get; }
            public static EnumEntry RoleType_Administrator { get; }
            public static EnumEntry RoleType_Production { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [RoleType]

            /// <summary>
            /// Builds seven entries whose values step by 10, from 10 up to 70.
            /// </summary>
            static RoleType()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10571, "RoleType", 2, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [RoleType]

                // Values rise by 10, so value and list position differ. RoleType_Engineer has
                // value 40 but sits at index 3, RoleType_Production has value 70 at index 6, and
                // no entry has value 0.
                RoleType_Anybody = new EnumEntry(10, "RoleType_Anybody", entries, Definition);
                entries.Add(RoleType_Anybody);
                RoleType_Observer = new EnumEntry(20, "RoleType_Observer", entries, Definition);
                entries.Add(RoleType_Observer);
                RoleType_Operator = new EnumEntry(30, "RoleType_Operator", entries, Definition);
                entries.Add(RoleType_Operator);
                RoleType_Engineer = new EnumEntry(40, "RoleType_Engineer", entries, Definition);
                entries.Add(RoleType_Engineer);
                RoleType_SafetyEngineer = new EnumEntry(50, "RoleType_SafetyEngineer", entries, Definition);
                entries.Add(RoleType_SafetyEngineer);
                RoleType_Administrator = new EnumEntry(60, "RoleType_Administrator", entries, Definition);
                entries.Add(RoleType_Administrator);
                RoleType_Production = new EnumEntry(70, "RoleType_Production", entries, Definition);
                entries.Add(RoleType_Production);

                #endregion init enumore [RoleType]
            }
        }

        #endregion description [RoleType]

        #region \description [ActivationSettings]

        /// <summary>
        /// Two-entry table, Inactive at value 0 and Active at value 1. It is built by the same
        /// list, definition, entries sequence as the other tables.
        /// </summary>
        public static class ActivationSettings
        {
            #region enumore [ActivationSettings]

            public static EnumEntry ActivationSettings_Inactive { get; }
            public static EnumEntry ActivationSettings_Active { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [ActivationSettings]

            /// <summary>
            /// Runs once on first use of ActivationSettings. It creates the definition, then the
            /// two entries in ascending value order.
            /// </summary>
            static ActivationSettings()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10572, "ActivationSettings", 1, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [ActivationSettings]

                ActivationSettings_Inactive = new EnumEntry(0, "ActivationSettings_Inactive", entries, Definition);
                entries.Add(ActivationSettings_Inactive);
                ActivationSettings_Active = new EnumEntry(1, "ActivationSettings_Active", entries, Definition);
                entries.Add(ActivationSettings_Active);

                #endregion init enumore [ActivationSettings]
            }
        }

        #endregion description [ActivationSettings]

        #region \description [BehaviourAfterScs]

        /// <summary>
        /// Three-entry table with values 0, 1 and 2. It is built in the same order as the other
        /// tables.
        /// </summary>
        public static class BehaviourAfterScs
        {
            #region enumore [BehaviourAfterScs]

            public static EnumEntry BehaviourAfterScs_SwitchedOff { get; }
            public static EnumEntry BehaviourAfterScs_SwitchedOn { get; }
            public static EnumEntry BehaviourAfterScs_WaitForDiagAck { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [BehaviourAfterScs]

            /// <summary>
            /// Runs once on first use of BehaviourAfterScs. The definition is built before the
            /// entries that refer to it.
            /// </summary>
            static BehaviourAfterScs()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10573, "BehaviourAfterScs", 1, false, null, FileSourceEnum.DeviceDescription);

                #region init enumore [BehaviourAfterScs]

                // SwitchedOff, SwitchedOn and WaitForDiagAck take values 0, 1, 2 in list order, so
                // each value equals its list index.
                BehaviourAfterScs_SwitchedOff = new EnumEntry(0, "BehaviourAfterScs_SwitchedOff", entries, Definition);
                entries.Add(BehaviourAfterScs_SwitchedOff);
                BehaviourAfterScs_SwitchedOn = new EnumEntry(1, "BehaviourAfterScs_SwitchedOn", entries, Definition);
                entries.Add(BehaviourAfterScs_SwitchedOn);
                BehaviourAfterScs_WaitForDiagAck = new EnumEntry(2, "BehaviourAfterScs_WaitForDiagAck", entries, Definition);
                entries.Add(BehaviourAfterScs_WaitForDiagAck);

                #endregion init enumore [BehaviourAfterScs]
            }
        }

        #endregion description [BehaviourAfterScs]

        #region \description [MMLogicOperator]

        /// <summary>
        /// Masking conjunctions
        /// </summary>
        public static class MMLogicOperator
        {
            #region enumore [MMLogicOperator]

            /// <summary>
            /// Two get-only entries plus the definition, all assigned in the static constructor
            /// below.
            /// </summary>
            public static EnumEntry MM_MASK_AND { get; }
            public static EnumEntry MM_MASK_OR { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [MMLogicOperator]

            /// <summary>
            /// Builds MM_MASK_AND as value 0 and MM_MASK_OR as value 1, after the definition that
            /// both entries receive.
            /// </summary>
            static MMLogicOperator()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10574, "MMLogicOperator", 4, true, null, FileSourceEnum.DeviceDescription);

                #region init enumore [MMLogicOperator]

                // Entries are added in ascending value order, so MM_MASK_AND is at index 0 and
                // MM_MASK_OR at index 1, matching their values.
                MM_MASK_AND = new EnumEntry(0, "MM_MASK_AND", entries, Definition);
                entries.Add(MM_MASK_AND);
                MM_MASK_OR = new EnumEntry(1, "MM_MASK_OR", entries, Definition);
                entries.Add(MM_MASK_OR);

                #endregion init enumore [MMLogicOperator]
            }
        }

        #endregion description [MMLogicOperator]

        #region description [ModuloPositionMode]

        /// <summary>
        /// This enumeration contains all positioning modes.
        /// </summary>
        public static partial class ModuloPositionMode
        {
            #region enumore [ModuloPositionMode]

            /// <summary>
            /// Ten get-only static entry properties and a definition. As get-only static auto
            /// properties, they can be given values only from a static constructor of
            /// ModuloPositionMode, and they stay null until one assigns them.
            /// </summary>
            public static EnumEntry MODULO_POSITION_OFF { get; }
            public static EnumEntry SHORTEST_WAY_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry SHORTEST_WAY_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry TRACK_INSIDE_BORDERS { get; }
            public static EnumEntry MOVE_POSITIVE_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_POSITIVE_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_NEGATIVE_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry PRESET_MODULO_POSITION { get; }
            public static EnumEntry RESET_MODULO_POSITION { get; }
            public static EnumDefinition Definition { get; }

            #endregion enumore [ModuloPositionMode]
        }

        #endregion description [ModuloPositionMode]
    }
}
