/*
 * Defines fixed sets of named integer values as static classes, each exposing one EnumEntry per
 * value plus an EnumDefinition that describes the whole set. Each class fills its members in a
 * static constructor, which the runtime runs once, before any of the class's static members is
 * first accessed. Every constructor follows the same order: create an empty list, build Definition
 * around that list, then build each entry from both the list and Definition and append it. Because
 * each entry takes Definition as an argument, Definition must be assigned before the first entry
 * is constructed.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class PmLoadedParameterset
        {
            /// <summary>
            /// Runs on first access to any static member of PmLoadedParameterset, so Definition and
            /// the four entries below are already assigned by the time any caller reads one of
            /// them.
            /// </summary>
            static PmLoadedParameterset()
            {
                // The same list instance goes to Definition and to every entry. Each entry is
                // appended only after it is constructed, so the list order follows the order of
                // these statements.
                var entries = new List<EnumEntry>();
                // Identifiers in this file run consecutively, from 0x00002948 here to 0x0000294F
                // for ModuloPositionMode. This set and MMLogicOperator are built with 4 and true,
                // while the others use 2 or 1 with false.
                Definition = new EnumDefinition(entries, 0x00002948, "PmLoadedParameterset", 4, true, FileSourceEnum.GSTV);

                // The factory entry uses -1 rather than 0, and no entry in this set has the value
                // 0, so a raw value of 0 matches none of these four entries.
                PmLoadedParameterset_Factory = new EnumEntry(-1, "PmLoadedParameterset_Factory", entries, Definition);
                entries.Add(PmLoadedParameterset_Factory);

                // Slots are numbered 1 to 3, one statement pair each. A new slot needs both the
                // assignment and the entries.Add call, because an entry that is assigned but never
                // added is absent from the list.
                PmLoadedParameterset_Slot1 = new EnumEntry(1, "PmLoadedParameterset_Slot1", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot1);

                PmLoadedParameterset_Slot2 = new EnumEntry(2, "PmLoadedParameterset_Slot2", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot2);

                PmLoadedParameterset_Slot3 = new EnumEntry(3, "PmLoadedParameterset_Slot3", entries, Definition);
                entries.Add(PmLoadedParameterset_Slot3);
            }
        }
        /// <summary>
        /// Four capture sources with values 0 to 3. ENCODER_NONE is the highest value, 3, not 0.
        /// </summary>
        public static class PositionCaptureSource
        {
            public static EnumEntry POSITION_CAPTURE_ENCODER_PRIMARY { get; }
            public static EnumEntry POSITION_CAPTURE_ENCODER_SECONDARY { get; }
            public static EnumEntry POSITION_CAPTURE_POSITION_REFERENCE { get; }
            public static EnumEntry POSITION_CAPTURE_ENCODER_NONE { get; }

            /// <summary>
            /// Assigned only in the static constructor. A get-only auto-property can be set nowhere
            /// else, so neither Definition nor the entries can be replaced after initialization.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static PositionCaptureSource()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x00002949, "PositionCaptureSource", 2, false, FileSourceEnum.GSTV);

                // Entries are appended in value order 0 to 3, so each entry's position in the list
                // equals its value.
                POSITION_CAPTURE_ENCODER_PRIMARY = new EnumEntry(0, "POSITION_CAPTURE_ENCODER_PRIMARY", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_PRIMARY);

                POSITION_CAPTURE_ENCODER_SECONDARY = new EnumEntry(1, "POSITION_CAPTURE_ENCODER_SECONDARY", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_SECONDARY);

                POSITION_CAPTURE_POSITION_REFERENCE = new EnumEntry(2, "POSITION_CAPTURE_POSITION_REFERENCE", entries, Definition);
                entries.Add(POSITION_CAPTURE_POSITION_REFERENCE);

                POSITION_CAPTURE_ENCODER_NONE = new EnumEntry(3, "POSITION_CAPTURE_ENCODER_NONE", entries, Definition);
                entries.Add(POSITION_CAPTURE_ENCODER_NONE);
            }
        }
        /// <summary>
        /// Slope values run from 0 to 3. NONE is 0, and BOTH is 3, which is numerically POSITIVE
        /// (1) plus NEGATIVE (2). The code here only stores the numbers and does no bitwise
        /// combining.
        /// </summary>
        public static class PositionCaptureSlope
        {
            public static EnumEntry POSITION_CAPTURE_SLOPE_NONE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_POSITIVE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_NEGATIVE { get; }
            public static EnumEntry POSITION_CAPTURE_SLOPE_BOTH { get; }

            public static EnumDefinition Definition { get; }

            static PositionCaptureSlope()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294A, "PositionCaptureSlope", 2, false, FileSourceEnum.GSTV);

                // As with the capture sources, the order of additions gives list index equal to
                // value, for example NEGATIVE at index 2 with value 2.
                POSITION_CAPTURE_SLOPE_NONE = new EnumEntry(0, "POSITION_CAPTURE_SLOPE_NONE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_NONE);

                POSITION_CAPTURE_SLOPE_POSITIVE = new EnumEntry(1, "POSITION_CAPTURE_SLOPE_POSITIVE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_POSITIVE);

                POSITION_CAPTURE_SLOPE_NEGATIVE = new EnumEntry(2, "POSITION_CAPTURE_SLOPE_NEGATIVE", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_NEGATIVE);

                POSITION_CAPTURE_SLOPE_BOTH = new EnumEntry(3, "POSITION_CAPTURE_SLOPE_BOTH", entries, Definition);
                entries.Add(POSITION_CAPTURE_SLOPE_BOTH);
            }
        }
        /// <summary>
        /// Role values are spaced by 10, from RoleType_Anybody at 10 to RoleType_Production at 70,
        /// and are added in ascending order. Because of the gaps, a raw value such as 25 matches no
        /// entry.
        /// </summary>
        public static class RoleType
        {
            public static EnumEntry RoleType_Anybody { get; }
            public static EnumEntry RoleType_Observer { get; }
            public static EnumEntry RoleType_Operator { get; }
            public static EnumEntry RoleType_Engineer { get; }
            public static EnumEntry RoleType_SafetyEngineer { get; }
            public static EnumEntry RoleType_Administrator { get; }
            public static EnumEntry RoleType_Production { get; }

            public static EnumDefinition Definition { get; }

            static RoleType()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294B, "RoleType", 2, false, FileSourceEnum.GSTV);

                // Unlike the zero-based sets, list position and value differ here: the entry at
                // index 0 has value 10, and the entry at index 6 has value 70.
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
            }
        }
        /// <summary>
        /// A two-value set with Inactive as 0 and Active as 1. It is built with 1 and false, like
        /// BehaviourAfterScs.
        /// </summary>
        public static class ActivationSettings
        {
            public static EnumEntry ActivationSettings_Inactive { get; }
            public static EnumEntry ActivationSettings_Active { get; }

            public static EnumDefinition Definition { get; }

            static ActivationSettings()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294C, "ActivationSettings", 1, false, FileSourceEnum.GSTV);

                ActivationSettings_Inactive = new EnumEntry(0, "ActivationSettings_Inactive", entries, Definition);
                entries.Add(ActivationSettings_Inactive);

                ActivationSettings_Active = new EnumEntry(1, "ActivationSettings_Active", entries, Definition);
                entries.Add(ActivationSettings_Active);
            }
        }
        /// <summary>
        /// Three entries with values 0 to 2. WaitForDiagAck is the only value above 1.
        /// </summary>
        public static class BehaviourAfterScs
        {
            public static EnumEntry BehaviourAfterScs_SwitchedOff { get; }
            public static EnumEntry BehaviourAfterScs_SwitchedOn { get; }
            public static EnumEntry BehaviourAfterScs_WaitForDiagAck { get; }

            public static EnumDefinition Definition { get; }

            static BehaviourAfterScs()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294D, "BehaviourAfterScs", 1, false, FileSourceEnum.GSTV);

                BehaviourAfterScs_SwitchedOff = new EnumEntry(0, "BehaviourAfterScs_SwitchedOff", entries, Definition);
                entries.Add(BehaviourAfterScs_SwitchedOff);

                BehaviourAfterScs_SwitchedOn = new EnumEntry(1, "BehaviourAfterScs_SwitchedOn", entries, Definition);
                entries.Add(BehaviourAfterScs_SwitchedOn);

                BehaviourAfterScs_WaitForDiagAck = new EnumEntry(2, "BehaviourAfterScs_WaitForDiagAck", entries, Definition);
                entries.Add(BehaviourAfterScs_WaitForDiagAck);
            }
        }
        /// <summary>
        /// Only two entries, AND at 0 and OR at 1, yet the set is built with 4 and true, the same
        /// arguments as PmLoadedParameterset.
        /// </summary>
        public static class MMLogicOperator
        {
            public static EnumEntry MM_MASK_AND { get; }
            public static EnumEntry MM_MASK_OR { get; }

            public static EnumDefinition Definition { get; }

            static MMLogicOperator()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294E, "MMLogicOperator", 4, true, FileSourceEnum.GSTV);

                MM_MASK_AND = new EnumEntry(0, "MM_MASK_AND", entries, Definition);
                entries.Add(MM_MASK_AND);

                MM_MASK_OR = new EnumEntry(1, "MM_MASK_OR", entries, Definition);
                entries.Add(MM_MASK_OR);
            }
        }
        /// <summary>
        /// Nine modes with values 0 through 8, appended in ascending order. MODULO_POSITION_OFF is
        /// 0, and PRESET_MODULO_POSITION is 8, the last one added.
        /// </summary>
        public static class ModuloPositionMode
        {
            public static EnumEntry MODULO_POSITION_OFF { get; }
            public static EnumEntry SHORTEST_WAY_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry SHORTEST_WAY_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry TRACK_INSIDE_BORDERS { get; }
            public static EnumEntry MOVE_POSITIVE_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_POSITIVE_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_NEGATIVE_NO_TURNS_NO_BORDERS { get; }
            public static EnumEntry MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS { get; }
            public static EnumEntry PRESET_MODULO_POSITION { get; }

            public static EnumDefinition Definition { get; }

            static ModuloPositionMode()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000294F, "ModuloPositionMode", 2, false, FileSourceEnum.GSTV);

                MODULO_POSITION_OFF = new EnumEntry(0, "MODULO_POSITION_OFF", entries, Definition);
                entries.Add(MODULO_POSITION_OFF);

                // Values 1 and 2 form the shortest-way pair: 1 is the variant without turns and 2
                // the variant with turns. Value 3 is the only mode that names borders.
                SHORTEST_WAY_NO_TURNS_NO_BORDERS = new EnumEntry(1, "SHORTEST_WAY_NO_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(SHORTEST_WAY_NO_TURNS_NO_BORDERS);

                SHORTEST_WAY_WITH_TURNS_NO_BORDERS = new EnumEntry(2, "SHORTEST_WAY_WITH_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(SHORTEST_WAY_WITH_TURNS_NO_BORDERS);

                TRACK_INSIDE_BORDERS = new EnumEntry(3, "TRACK_INSIDE_BORDERS", entries, Definition);
                entries.Add(TRACK_INSIDE_BORDERS);

                // Values 4 to 7 pair direction with turns. 4 and 5 are positive and 6 and 7
                // negative, and in each pair the even value is the no-turns variant.
                MOVE_POSITIVE_NO_TURNS_NO_BORDERS = new EnumEntry(4, "MOVE_POSITIVE_NO_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(MOVE_POSITIVE_NO_TURNS_NO_BORDERS);

                MOVE_POSITIVE_WITH_TURNS_NO_BORDERS = new EnumEntry(5, "MOVE_POSITIVE_WITH_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(MOVE_POSITIVE_WITH_TURNS_NO_BORDERS);

                MOVE_NEGATIVE_NO_TURNS_NO_BORDERS = new EnumEntry(6, "MOVE_NEGATIVE_NO_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(MOVE_NEGATIVE_NO_TURNS_NO_BORDERS);

                MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS = new EnumEntry(7, "MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS", entries, Definition);
                entries.Add(MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS);

                PRESET_MODULO_POSITION = new EnumEntry(8, "PRESET_MODULO_POSITION", entries, Definition);
                entries.Add(PRESET_MODULO_POSITION);
            }
        }
        public static partial class MotorType
        {
            /// <summary>
            /// Seven get-only entries plus Definition. They can be assigned only inside a static
            /// constructor of MotorType, and each reads as null until such an assignment has run.
            /// </summary>
            public static EnumEntry MotorTypeUndefined { get; }
            public static EnumEntry MotorTypeStepper { get; }
            public static EnumEntry MotorTypeServo { get; }
            public static EnumEntry MotorTypeMtrDci { get; }
            public static EnumEntry MotorTypeLinear { get; }
            public static EnumEntry MotorTypeEmca { get; }
            public static EnumEntry MotorTypeMaxonEc { get; }

            /// <summary>
            /// Like Definition in the other sets, this is the single descriptor shared by all
            /// MotorType entries. It is passed to each entry when that entry is built.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
