/*
 * Declares several enumeration types as static classes nested in Enumerations, each exposing its
 * values as get-only static EnumEntry properties plus one EnumDefinition that describes the whole
 * set. For MMComparatorType, MultiturnInterpretationType, UnitManagerState,
 * FirmwareManagementState and TrajectoryGeneratorState, a static constructor builds everything
 * once. It creates an empty list, builds the Definition around that list, then constructs each
 * entry from its numeric code, its name, the list and the Definition, and appends the entry to the
 * list right after making it. The Definition must come first because every entry is given it.
 * FpgaLoaderState declares seven values and a Definition as get-only properties.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using unsignedInteger = System.UInt32;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class Enumerations
    {
        #region - Enumerations -

        /**
         * \brief Detailed description of enumeration type MMComparatorType.
         */
        public static partial class MMComparatorType
        {
            #region - Values -

            /**
             * Value: MM_COMPARATOR_TIMER
             */
            public static EnumEntry MM_COMPARATOR_TIMER { get; }
            /**
             * Value: MM_COMPARATOR_MOTION_COMPLETE
             */
            public static EnumEntry MM_COMPARATOR_MOTION_COMPLETE { get; }
            /**
             * Value: MM_COMPARATOR_DONE
             */
            public static EnumEntry MM_COMPARATOR_DONE { get; }
            /**
             * Value: MM_COMPARATOR_MOTION_MONITOR
             */
            public static EnumEntry MM_COMPARATOR_MOTION_MONITOR { get; }
            /**
             * Value: MM_COMPARATOR_POSITION_CAPTURE_DONE
             */
            public static EnumEntry MM_COMPARATOR_POSITION_CAPTURE_DONE { get; }
            /**
             * Value: MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE
             */
            public static EnumEntry MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE { get; }
            /**
             * Value: MM_COMPARATOR_FIXED_STOP_POSITION_REACHED
             */
            public static EnumEntry MM_COMPARATOR_FIXED_STOP_POSITION_REACHED { get; }
            /**
             * Value: MM_COMPARATOR_DECELERATING
             */
            public static EnumEntry MM_COMPARATOR_DECELERATING { get; }
            /**
             * Value: MM_COMPARATOR_STROKE_LIMIT_POSITIVE
             */
            public static EnumEntry MM_COMPARATOR_STROKE_LIMIT_POSITIVE { get; }
            /**
             * Value: MM_COMPARATOR_STROKE_LIMIT_NEGATIVE
             */
            public static EnumEntry MM_COMPARATOR_STROKE_LIMIT_NEGATIVE { get; }
            /**
             * Value: MM_COMPARATOR_MASTER_POSITION
             */
            public static EnumEntry MM_COMPARATOR_MASTER_POSITION { get; }
            /**
             * Value: MM_COMPARATOR_MASTER_VELOCITY
             */
            public static EnumEntry MM_COMPARATOR_MASTER_VELOCITY { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type MMComparatorType
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -

            /*==========================================================================*/
            /* STATIC INITIALISATION (again due to the circular dependancies            */
            /*==========================================================================*/
            #region - Static Initialisation -

            /**
             * \brief Static Constructor. Is required to avoid circular initialization/references.
             */
            static MMComparatorType()
            {
                // The runtime runs this static constructor once, before the first access to any
                // static member of MMComparatorType, and makes other threads wait until it
                // finishes. The list created here is passed to the Definition and to every entry,
                // and it starts empty. Entries join it in creation order, so a list position
                // follows the order of the lines below, not the numeric code.
                System.Collections.Generic.List<EnumEntry> entriesFor1053 = new System.Collections.Generic.List<EnumEntry>();        
                // The Definition is built before any entry because each EnumEntry below receives
                // it; an entry built earlier would get the property's unassigned value, null. Its
                // two numeric arguments go through the unsignedInteger alias, System.UInt32. The
                // first of them, 1053, matches the number in the list variable's name.
                Definition = new EnumDefinition(entriesFor1053, ((unsignedInteger)(1053)), "MMComparatorType", ((unsignedInteger)(4)), false);
                // Code 0 is created first. Because each entry is appended only after it is built,
                // the shared list holds only the earlier entries while an entry is being
                // constructed; for this first entry it is still empty.
                MM_COMPARATOR_NONE = new EnumEntry(0, "MM_COMPARATOR_NONE", entriesFor1053, Definition);
                // Each Add must follow its construction. If one is left out, that value is still
                // reachable through its property but is absent from the shared list that the
                // Definition and the other entries hold.
                entriesFor1053.Add(MM_COMPARATOR_NONE);
                MM_COMPARATOR_TARGET_REACHED_POSITION = new EnumEntry(1, "MM_COMPARATOR_TARGET_REACHED_POSITION", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_TARGET_REACHED_POSITION);
                // Codes 1 to 7 follow without gaps, so in this first run list index equals code.
                // For example, TARGET_REACHED_VELOCITY has code 2 and sits at index 2.
                MM_COMPARATOR_TARGET_REACHED_VELOCITY = new EnumEntry(2, "MM_COMPARATOR_TARGET_REACHED_VELOCITY", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_TARGET_REACHED_VELOCITY);
                MM_COMPARATOR_TARGET_REACHED_TORQUE = new EnumEntry(3, "MM_COMPARATOR_TARGET_REACHED_TORQUE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_TARGET_REACHED_TORQUE);
                MM_COMPARATOR_DIGITAL_INPUT = new EnumEntry(4, "MM_COMPARATOR_DIGITAL_INPUT", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_DIGITAL_INPUT);
                // POSITION is code 5 and the sixth entry, index 5. Up to TORQUE at code 7, index
                // and code still match.
                MM_COMPARATOR_POSITION = new EnumEntry(5, "MM_COMPARATOR_POSITION", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_POSITION);
                MM_COMPARATOR_VELOCITY = new EnumEntry(6, "MM_COMPARATOR_VELOCITY", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_VELOCITY);
                MM_COMPARATOR_TORQUE = new EnumEntry(7, "MM_COMPARATOR_TORQUE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_TORQUE);
                // Code 8 is skipped. POSITION_TRIGGER_MODULO has code 9 but lands at list index 8,
                // so from here on a lookup by code cannot simply index the list.
                MM_COMPARATOR_POSITION_TRIGGER_MODULO = new EnumEntry(9, "MM_COMPARATOR_POSITION_TRIGGER_MODULO", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_POSITION_TRIGGER_MODULO);
                // POSITION_TRIGGER has code 10 at index 9, so the gap between code and index is
                // still one.
                MM_COMPARATOR_POSITION_TRIGGER = new EnumEntry(10, "MM_COMPARATOR_POSITION_TRIGGER", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_POSITION_TRIGGER);
                // Codes 11 and 12 are skipped as well. PARAMETER has code 13 at index 10, which
                // raises the gap between code and index to three.
                MM_COMPARATOR_PARAMETER = new EnumEntry(13, "MM_COMPARATOR_PARAMETER", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_PARAMETER);
                // From TIMER at code 14 to MASTER_VELOCITY at code 25 the codes run without gaps,
                // so the gap stays at three. For example, TIMER sits at index 11.
                MM_COMPARATOR_TIMER = new EnumEntry(14, "MM_COMPARATOR_TIMER", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_TIMER);
                MM_COMPARATOR_MOTION_COMPLETE = new EnumEntry(15, "MM_COMPARATOR_MOTION_COMPLETE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_MOTION_COMPLETE);
                // DONE has code 16 at index 13. This follows the fixed offset of three that holds
                // for every entry from PARAMETER onward.
                MM_COMPARATOR_DONE = new EnumEntry(16, "MM_COMPARATOR_DONE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_DONE);
                MM_COMPARATOR_MOTION_MONITOR = new EnumEntry(17, "MM_COMPARATOR_MOTION_MONITOR", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_MOTION_MONITOR);
                MM_COMPARATOR_POSITION_CAPTURE_DONE = new EnumEntry(18, "MM_COMPARATOR_POSITION_CAPTURE_DONE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_POSITION_CAPTURE_DONE);
                MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE = new EnumEntry(19, "MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE);
                // FIXED_STOP_POSITION_REACHED has code 20 at index 17. Inserting a new line above
                // it would move it and every later entry one position down while leaving their
                // codes unchanged.
                MM_COMPARATOR_FIXED_STOP_POSITION_REACHED = new EnumEntry(20, "MM_COMPARATOR_FIXED_STOP_POSITION_REACHED", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_FIXED_STOP_POSITION_REACHED);
                MM_COMPARATOR_DECELERATING = new EnumEntry(21, "MM_COMPARATOR_DECELERATING", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_DECELERATING);
                MM_COMPARATOR_STROKE_LIMIT_POSITIVE = new EnumEntry(22, "MM_COMPARATOR_STROKE_LIMIT_POSITIVE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_STROKE_LIMIT_POSITIVE);
                MM_COMPARATOR_STROKE_LIMIT_NEGATIVE = new EnumEntry(23, "MM_COMPARATOR_STROKE_LIMIT_NEGATIVE", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_STROKE_LIMIT_NEGATIVE);
                MM_COMPARATOR_MASTER_POSITION = new EnumEntry(24, "MM_COMPARATOR_MASTER_POSITION", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_MASTER_POSITION);
                // MASTER_VELOCITY has code 25 and is the last entry, at index 22, so the list ends
                // with 23 entries. A value appended after it with code 26 would keep the offset of
                // three.
                MM_COMPARATOR_MASTER_VELOCITY = new EnumEntry(25, "MM_COMPARATOR_MASTER_VELOCITY", entriesFor1053, Definition);
                entriesFor1053.Add(MM_COMPARATOR_MASTER_VELOCITY);
            }

            #endregion - Static Initialisation -

        }

        /**
         * \brief Detailed description of enumeration type MultiturnInterpretationType.
         */
        public static class MultiturnInterpretationType
        {
            #region - Values -

            /**
             * \brief Value: IS_UNSIGNED
             */
            public static EnumEntry IS_UNSIGNED { get; }
            /**
             * \brief Value: IS_SIGNED
             */
            public static EnumEntry IS_SIGNED { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type MultiturnInterpretationType
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -

            /*==========================================================================*/
            /* STATIC INITIALISATION (again due to the circular dependancies            */
            /*==========================================================================*/
            #region - Static Initialisation -

            /**
             * \brief Static Constructor. Is required to avoid circular initialization/references.
             */
            static MultiturnInterpretationType()
            {
                // This list belongs to MultiturnInterpretationType alone. Because every
                // constructor appends only to the list it creates, values never leak from one
                // enumeration into another.
                System.Collections.Generic.List<EnumEntry> entriesFor1054 = new System.Collections.Generic.List<EnumEntry>();        
                // As above, 1054 appears both in the list variable's name and as the Definition's
                // first numeric argument. The second numeric argument, 4, is the same in every
                // definition built in this class body.
                Definition = new EnumDefinition(entriesFor1054, ((unsignedInteger)(1054)), "MultiturnInterpretationType", ((unsignedInteger)(4)), false);
                // IS_UNSIGNED takes code 0 and is added before IS_SIGNED, so it occupies index 0
                // and index matches code.
                IS_UNSIGNED = new EnumEntry(0, "IS_UNSIGNED", entriesFor1054, Definition);
                entriesFor1054.Add(IS_UNSIGNED);
                // IS_SIGNED has code 1 at index 1, and the list ends with two entries. This
                // constructor is separate from the others, so reading IS_SIGNED builds only this
                // enumeration and not MMComparatorType or the rest.
                IS_SIGNED = new EnumEntry(1, "IS_SIGNED", entriesFor1054, Definition);
                entriesFor1054.Add(IS_SIGNED);
            }

            #endregion - Static Initialisation -

        }

        /**
         * \brief Detailed description of enumeration type UnitManagerState.
         */
        public static class UnitManagerState
        {
            #region - Values -

            /**
             * \brief Value: UNIT_MANAGER_STATE_IDLE
             */
            public static EnumEntry UNIT_MANAGER_STATE_IDLE { get; }
            /**
             * \brief Value: UNIT_MANAGER_STATE_CONVERTING
             */
            public static EnumEntry UNIT_MANAGER_STATE_CONVERTING { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type UnitManagerState
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -

            /*==========================================================================*/
            /* STATIC INITIALISATION (again due to the circular dependancies            */
            /*==========================================================================*/
            #region - Static Initialisation -

            /**
             * \brief Static Constructor. Is required to avoid circular initialization/references.
             */
            static UnitManagerState()
            {
                // The list starts empty and is shared with the Definition and both entries below.
                // The number in its name is 1056.
                System.Collections.Generic.List<EnumEntry> entriesFor1056 = new System.Collections.Generic.List<EnumEntry>();        
                // Definition is a get-only auto-property, so besides an initializer only this
                // static constructor may assign it. Once the constructor completes, neither the
                // Definition nor any entry property can be replaced.
                Definition = new EnumDefinition(entriesFor1056, ((unsignedInteger)(1056)), "UnitManagerState", ((unsignedInteger)(4)), false);
                // IDLE is created first with code 0, and the list is still empty while it is
                // built.
                UNIT_MANAGER_STATE_IDLE = new EnumEntry(0, "UNIT_MANAGER_STATE_IDLE", entriesFor1056, Definition);
                entriesFor1056.Add(UNIT_MANAGER_STATE_IDLE);
                // CONVERTING has code 1 and is added last, so the list ends with two entries whose
                // indices equal their codes.
                UNIT_MANAGER_STATE_CONVERTING = new EnumEntry(1, "UNIT_MANAGER_STATE_CONVERTING", entriesFor1056, Definition);
                entriesFor1056.Add(UNIT_MANAGER_STATE_CONVERTING);
            }

            #endregion - Static Initialisation -

        }

        /**
         * \brief Detailed description of enumeration type FirmwareManagementState.
         */
        public static class FirmwareManagementState
        {
            #region - Values -

            /**
             * \brief Value: FWM_STATE_INIT
             */
            public static EnumEntry FWM_STATE_INIT { get; }
            /**
             * \brief Value: FWM_STATE_IDLE
             */
            public static EnumEntry FWM_STATE_IDLE { get; }
            /**
             * \brief Value: FWM_STATE_CREATING_UPDATE_JOBS
             */
            public static EnumEntry FWM_STATE_CREATING_UPDATE_JOBS { get; }
            /**
             * \brief Value: FWM_STATE_UPDATING
             */
            public static EnumEntry FWM_STATE_UPDATING { get; }
            /**
             * \brief Value: FWM_STATE_WAITING_FOR_RESET
             */
            public static EnumEntry FWM_STATE_WAITING_FOR_RESET { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type FirmwareManagementState
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -

            /*==========================================================================*/
            /* STATIC INITIALISATION (again due to the circular dependancies            */
            /*==========================================================================*/
            #region - Static Initialisation -

            /**
             * \brief Static Constructor. Is required to avoid circular initialization/references.
             */
            static FirmwareManagementState()
            {
                // This is a separate list for the five FirmwareManagementState values. It is
                // filled in the same order as the lines below.
                System.Collections.Generic.List<EnumEntry> entriesFor1059 = new System.Collections.Generic.List<EnumEntry>();        
                // If this constructor or any EnumEntry constructor below throws, the static
                // constructor fails. The runtime then raises TypeInitializationException on this
                // access and on every later access to FirmwareManagementState.
                Definition = new EnumDefinition(entriesFor1059, ((unsignedInteger)(1059)), "FirmwareManagementState", ((unsignedInteger)(4)), false);
                // INIT has code 0. Codes 0 to 4 are assigned in ascending creation order with no
                // gaps, so each entry's list index equals its code.
                FWM_STATE_INIT = new EnumEntry(0, "FWM_STATE_INIT", entriesFor1059, Definition);
                entriesFor1059.Add(FWM_STATE_INIT);
                FWM_STATE_IDLE = new EnumEntry(1, "FWM_STATE_IDLE", entriesFor1059, Definition);
                entriesFor1059.Add(FWM_STATE_IDLE);
                // CREATING_UPDATE_JOBS has code 2 and is the third entry, at index 2, between IDLE
                // and UPDATING.
                FWM_STATE_CREATING_UPDATE_JOBS = new EnumEntry(2, "FWM_STATE_CREATING_UPDATE_JOBS", entriesFor1059, Definition);
                entriesFor1059.Add(FWM_STATE_CREATING_UPDATE_JOBS);
                // UPDATING has code 3 at index 3. The shared list holds three entries at the
                // moment this entry is constructed.
                FWM_STATE_UPDATING = new EnumEntry(3, "FWM_STATE_UPDATING", entriesFor1059, Definition);
                entriesFor1059.Add(FWM_STATE_UPDATING);
                // WAITING_FOR_RESET has code 4 and is added last, which brings the list to five
                // entries. A new value appended after it with code 5 would keep index and code
                // aligned.
                FWM_STATE_WAITING_FOR_RESET = new EnumEntry(4, "FWM_STATE_WAITING_FOR_RESET", entriesFor1059, Definition);
                entriesFor1059.Add(FWM_STATE_WAITING_FOR_RESET);
            }

            #endregion - Static Initialisation -

        }

        /**
         * \brief Detailed description of enumeration type TrajectoryGeneratorState.
         */
        public static class TrajectoryGeneratorState
        {
            #region - Values -

            /**
             * \brief Value: TG_STATE_IDLE
             */
            public static EnumEntry TG_STATE_IDLE { get; }
            /**
             * \brief Value: TG_STATE_PHASE_1
             */
            public static EnumEntry TG_STATE_PHASE_1 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_2
             */
            public static EnumEntry TG_STATE_PHASE_2 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_3
             */
            public static EnumEntry TG_STATE_PHASE_3 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_4
             */
            public static EnumEntry TG_STATE_PHASE_4 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_5
             */
            public static EnumEntry TG_STATE_PHASE_5 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_6
             */
            public static EnumEntry TG_STATE_PHASE_6 { get; }
            /**
             * \brief Value: TG_STATE_PHASE_7
             */
            public static EnumEntry TG_STATE_PHASE_7 { get; }
            /**
             * \brief Value: TG_STATE_MOTION_COMPLETE
             */
            public static EnumEntry TG_STATE_MOTION_COMPLETE { get; }
            /**
             * \brief Value: TG_STATE_ERROR
             */
            public static EnumEntry TG_STATE_ERROR { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type TrajectoryGeneratorState
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -

            /*==========================================================================*/
            /* STATIC INITIALISATION (again due to the circular dependancies            */
            /*==========================================================================*/
            #region - Static Initialisation -

            /**
             * \brief Static Constructor. Is required to avoid circular initialization/references.
             */
            static TrajectoryGeneratorState()
            {
                // TrajectoryGeneratorState gets ten entries with codes 0 to 9, built in ascending
                // order, so list position and code coincide throughout.
                System.Collections.Generic.List<EnumEntry> entriesFor1060 = new System.Collections.Generic.List<EnumEntry>();        
                // The Definition receives the list while it is still empty, and the ten entries
                // are added to it afterwards. The first numeric argument, 1060, again matches the
                // number in the list variable's name.
                Definition = new EnumDefinition(entriesFor1060, ((unsignedInteger)(1060)), "TrajectoryGeneratorState", ((unsignedInteger)(4)), false);
                // IDLE has code 0 and comes before the seven phases, which have codes 1 to 7.
                // Phase n therefore has code n and sits at index n; for example, PHASE_4 is code 4
                // at index 4.
                TG_STATE_IDLE = new EnumEntry(0, "TG_STATE_IDLE", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_IDLE);
                TG_STATE_PHASE_1 = new EnumEntry(1, "TG_STATE_PHASE_1", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_1);
                TG_STATE_PHASE_2 = new EnumEntry(2, "TG_STATE_PHASE_2", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_2);
                TG_STATE_PHASE_3 = new EnumEntry(3, "TG_STATE_PHASE_3", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_3);
                // PHASE_4 sits in the middle of the phase run. The shared list holds IDLE and
                // PHASE_1 to PHASE_3 when this entry is constructed.
                TG_STATE_PHASE_4 = new EnumEntry(4, "TG_STATE_PHASE_4", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_4);
                TG_STATE_PHASE_5 = new EnumEntry(5, "TG_STATE_PHASE_5", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_5);
                TG_STATE_PHASE_6 = new EnumEntry(6, "TG_STATE_PHASE_6", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_6);
                // PHASE_7 has code 7 and is the last phase. Any entry created after it starts at
                // code 8.
                TG_STATE_PHASE_7 = new EnumEntry(7, "TG_STATE_PHASE_7", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_PHASE_7);
                // MOTION_COMPLETE follows the last phase with code 8. If a phase line were
                // inserted before it, MOTION_COMPLETE would move to index 9 while its code stayed
                // 8 unless it were renumbered too.
                TG_STATE_MOTION_COMPLETE = new EnumEntry(8, "TG_STATE_MOTION_COMPLETE", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_MOTION_COMPLETE);
                // ERROR has code 9 and closes the set at index 9, making ten entries. The
                // properties are assigned by name, so reordering these lines would change list
                // positions but not which EnumEntry each property holds.
                TG_STATE_ERROR = new EnumEntry(9, "TG_STATE_ERROR", entriesFor1060, Definition);
                entriesFor1060.Add(TG_STATE_ERROR);
            }

            #endregion - Static Initialisation -

        }

        /*
         * \brief Detailed description of enumeration type FpgaLoaderState.
         */
        public static partial class FpgaLoaderState
        {
            #region - Values -

            /**
             * Value: FLO_STATE_UNCONFIGURED
             */
            public static EnumEntry FLO_STATE_UNCONFIGURED { get; }
            /**
             * Value: FLO_STATE_INIT_B_TIMEOUT
             */
            public static EnumEntry FLO_STATE_INIT_B_TIMEOUT { get; }
            /**
             * Value: FLO_STATE_DONE_B_TIMEOUT
             */
            public static EnumEntry FLO_STATE_DONE_B_TIMEOUT { get; }
            /**
             * Value: FLO_STATE_CRC_ERROR
             */
            public static EnumEntry FLO_STATE_CRC_ERROR { get; }
            /**
             * Value: FLO_STATE_IMAGE_MISSING
             */
            public static EnumEntry FLO_STATE_IMAGE_MISSING { get; }
            /**
             * Value: FLO_STATE_FILESYSTEM_ERROR
             */
            public static EnumEntry FLO_STATE_FILESYSTEM_ERROR { get; }
            /**
             * Value: FLO_STATE_CONFIGURED
             */
            public static EnumEntry FLO_STATE_CONFIGURED { get; }

            #endregion - Values -

            /*==========================================================================*/
            /* Declaration of enumeration                                               */
            /*==========================================================================*/

            #region - Declaration of complex type -

            /**
             * \brief Declaration of complex type FpgaLoaderState
             */
            public static EnumDefinition Definition { get; }

            #endregion - Declaration of complex type -
        }

        #endregion - Enumerations -
    }
}
