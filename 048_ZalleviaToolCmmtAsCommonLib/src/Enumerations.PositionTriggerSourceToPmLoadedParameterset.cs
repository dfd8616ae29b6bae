/*
 * Builds fixed sets of named integer values. Each set is a nested static class with one EnumEntry
 * property per value and a Definition property that describes the whole set. Every static
 * constructor shown follows the same order: it creates an empty list, then an EnumDefinition
 * around that list with a numeric id, the set's name, two further settings and TestTool. It then
 * creates each EnumEntry with its value, its name, the list and the definition, and appends it to
 * the list. The C# runtime runs a static constructor once, before the first use of any static
 * member of its class, so no caller has to start it, and the get-only properties cannot be
 * replaced outside it.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.FileSourceEnum;
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// This class gives simplified access to enums used in this library.
    /// </summary>
    /// <see cref="EnumEntry"/>
    /// <see cref="EnumDefinition"/>
    public static partial class Enumerations
    {
        public static partial class PositionTriggerSource
        {
            /// <summary>
            /// Runs on first access to PositionTriggerSource and fills four entries with values 0
            /// through 3. They are added in ascending order, so each entry's index in the list
            /// equals its value.
            /// </summary>
            static PositionTriggerSource()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                // The definition is built before any entry because every EnumEntry constructor
                // takes it. The same list object goes to the definition and to every entry, handed
                // over empty and filled only by the Add calls that follow. Id 10560 starts the run
                // of consecutive ids, through 10567, that the definitions shown here use; each set
                // gets its own.
                Definition = new EnumDefinition(enumList, 10560u, "PositionTriggerSource", 2, false, TestTool);
                // Each entry is created and then added at once, so the list order is the order of
                // these statements. The name string repeats the property name exactly, so renaming
                // a property means changing its string as well.
                POSITION_TRIGGER_ENCODER_PRIMARY = new EnumEntry(0, "POSITION_TRIGGER_ENCODER_PRIMARY", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_ENCODER_PRIMARY);
                POSITION_TRIGGER_ENCODER_SECONDARY = new EnumEntry(1, "POSITION_TRIGGER_ENCODER_SECONDARY", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_ENCODER_SECONDARY);
                POSITION_TRIGGER_POSITION_REFERENCE = new EnumEntry(2, "POSITION_TRIGGER_POSITION_REFERENCE", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_POSITION_REFERENCE);
                POSITION_TRIGGER_ENCODER_NONE = new EnumEntry(3, "POSITION_TRIGGER_ENCODER_NONE", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_ENCODER_NONE);
            }
        }
        /// <summary>
        /// Eight tracking operating modes with contiguous values 0 to 7, added in ascending order
        /// like the trigger sources.
        /// </summary>
        public static class PositionTriggerTrackOpMode
        {
            public static EnumEntry POSITION_TRIGGER_TRACK_DISABLED { get; }
            public static EnumEntry POSITION_TRIGGER_MANUAL_ON { get; }
            public static EnumEntry POSITION_TRIGGER_MANUAL_OFF { get; }
            public static EnumEntry POSITION_TRIGGER_MANUAL_REMAIN { get; }
            public static EnumEntry POSITION_TRIGGER_MANUAL_TIME_SET { get; }
            public static EnumEntry POSITION_TRIGGER_MANUAL_TIME_CLR { get; }
            public static EnumEntry POSITION_TRIGGER_AUTO { get; }
            public static EnumEntry POSITION_TRIGGER_PRESET_MOD_POS { get; }
            /// <summary>
            /// Shared by all eight entries of this class. It is assigned before any of them in the
            /// static constructor, so the Definition argument each entry receives here is already
            /// set.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static PositionTriggerTrackOpMode()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                // Passes 2 and false as its third and fourth settings. PositionTriggerSource,
                // PositionTriggerUpdateMode and PositionCaptureMode use the same pair.
                Definition = new EnumDefinition(enumList, 10561u, "PositionTriggerTrackOpMode", 2, false, TestTool);
                POSITION_TRIGGER_TRACK_DISABLED = new EnumEntry(0, "POSITION_TRIGGER_TRACK_DISABLED", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_TRACK_DISABLED);
                POSITION_TRIGGER_MANUAL_ON = new EnumEntry(1, "POSITION_TRIGGER_MANUAL_ON", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_MANUAL_ON);
                POSITION_TRIGGER_MANUAL_OFF = new EnumEntry(2, "POSITION_TRIGGER_MANUAL_OFF", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_MANUAL_OFF);
                POSITION_TRIGGER_MANUAL_REMAIN = new EnumEntry(3, "POSITION_TRIGGER_MANUAL_REMAIN", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_MANUAL_REMAIN);
                POSITION_TRIGGER_MANUAL_TIME_SET = new EnumEntry(4, "POSITION_TRIGGER_MANUAL_TIME_SET", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_MANUAL_TIME_SET);
                POSITION_TRIGGER_MANUAL_TIME_CLR = new EnumEntry(5, "POSITION_TRIGGER_MANUAL_TIME_CLR", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_MANUAL_TIME_CLR);
                // Worked example: POSITION_TRIGGER_AUTO carries value 6 and is the seventh Add, so
                // it sits at index 6 of the list. Position and value still match in this set.
                POSITION_TRIGGER_AUTO = new EnumEntry(6, "POSITION_TRIGGER_AUTO", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_AUTO);
                POSITION_TRIGGER_PRESET_MOD_POS = new EnumEntry(7, "POSITION_TRIGGER_PRESET_MOD_POS", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_PRESET_MOD_POS);
            }
        }
        /// <summary>
        /// The smallest sets here, this one and RecordTableManagerMode, hold two entries each. They
        /// still get their own definition and id, 10562 for this one, like the larger sets.
        /// </summary>
        public static class PositionTriggerUpdateMode
        {
            public static EnumEntry POSITION_TRIGGER_UPDATE_IMMEDIATE { get; }
            public static EnumEntry POSITION_TRIGGER_UPDATE_ON_MODULO { get; }
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Same pattern as the other sets: the empty list, then the definition, then entries 0
            /// and 1 in order.
            /// </summary>
            static PositionTriggerUpdateMode()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                Definition = new EnumDefinition(enumList, 10562u, "PositionTriggerUpdateMode", 2, false, TestTool);
                POSITION_TRIGGER_UPDATE_IMMEDIATE = new EnumEntry(0, "POSITION_TRIGGER_UPDATE_IMMEDIATE", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_UPDATE_IMMEDIATE);
                POSITION_TRIGGER_UPDATE_ON_MODULO = new EnumEntry(1, "POSITION_TRIGGER_UPDATE_ON_MODULO", enumList, Definition);
                enumList.Add(POSITION_TRIGGER_UPDATE_ON_MODULO);
            }
        }
        /// <summary>
        /// Three record table manager states with contiguous values 0 to 2.
        /// </summary>
        public static class RecordTableManagerState
        {
            public static EnumEntry RTM_OFF { get; }
            public static EnumEntry RTM_RECORD { get; }
            public static EnumEntry RTM_RECORD_AND_EVENT { get; }
            public static EnumDefinition Definition { get; }

            static RecordTableManagerState()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                // Differs from the position trigger sets by passing 4 and true as the third and
                // fourth settings. RecordTableManagerMode and DcLinkState use the same pair.
                Definition = new EnumDefinition(enumList, 10563u, "RecordTableManagerState", 4, true, TestTool);
                RTM_OFF = new EnumEntry(0, "RTM_OFF", enumList, Definition);
                enumList.Add(RTM_OFF);
                RTM_RECORD = new EnumEntry(1, "RTM_RECORD", enumList, Definition);
                enumList.Add(RTM_RECORD);
                RTM_RECORD_AND_EVENT = new EnumEntry(2, "RTM_RECORD_AND_EVENT", enumList, Definition);
                enumList.Add(RTM_RECORD_AND_EVENT);
            }
        }
        /// <summary>
        /// Two record table manager modes, values 0 and 1, built with the same settings as
        /// RecordTableManagerState but under id 10564.
        /// </summary>
        public static class RecordTableManagerMode
        {
            public static EnumEntry RTM_MODE_OFF { get; }
            public static EnumEntry RTM_MODE_RECORD { get; }
            public static EnumDefinition Definition { get; }

            static RecordTableManagerMode()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                Definition = new EnumDefinition(enumList, 10564u, "RecordTableManagerMode", 4, true, TestTool);
                RTM_MODE_OFF = new EnumEntry(0, "RTM_MODE_OFF", enumList, Definition);
                enumList.Add(RTM_MODE_OFF);
                RTM_MODE_RECORD = new EnumEntry(1, "RTM_MODE_RECORD", enumList, Definition);
                enumList.Add(RTM_MODE_RECORD);
            }
        }
        /// <summary>
        /// Unlike the other sets, these values are not contiguous: 0 to 4 are followed by 7, 8 and
        /// 9, and 5 and 6 are not used.
        /// </summary>
        public static class PositionCaptureMode
        {
            public static EnumEntry POSITION_CAPTURE_DISABLED { get; }
            public static EnumEntry POSITION_CAPTURE_SINGLE_SLOPE { get; }
            public static EnumEntry POSITION_CAPTURE_SINGLE_WINDOW { get; }
            public static EnumEntry POSITION_CAPTURE_CYCLIC_SLOPE { get; }
            public static EnumEntry POSITION_CAPTURE_CYCLIC_WINDOW { get; }
            public static EnumEntry POSITION_CAPTURE_PRESET_MOD_POS { get; }
            public static EnumEntry POSITION_CAPTURE_CIA402_SINGLE { get; }
            public static EnumEntry POSITION_CAPTURE_CIA402_CONTINUOUS { get; }
            public static EnumDefinition Definition { get; }

            static PositionCaptureMode()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                Definition = new EnumDefinition(enumList, 10565u, "PositionCaptureMode", 2, false, TestTool);
                POSITION_CAPTURE_DISABLED = new EnumEntry(0, "POSITION_CAPTURE_DISABLED", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_DISABLED);
                POSITION_CAPTURE_SINGLE_SLOPE = new EnumEntry(1, "POSITION_CAPTURE_SINGLE_SLOPE", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_SINGLE_SLOPE);
                POSITION_CAPTURE_SINGLE_WINDOW = new EnumEntry(2, "POSITION_CAPTURE_SINGLE_WINDOW", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_SINGLE_WINDOW);
                POSITION_CAPTURE_CYCLIC_SLOPE = new EnumEntry(3, "POSITION_CAPTURE_CYCLIC_SLOPE", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_CYCLIC_SLOPE);
                POSITION_CAPTURE_CYCLIC_WINDOW = new EnumEntry(4, "POSITION_CAPTURE_CYCLIC_WINDOW", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_CYCLIC_WINDOW);
                // From here on the list index and the value differ.
                // POSITION_CAPTURE_PRESET_MOD_POS has value 7 but is the sixth Add, so it sits at
                // index 5. POSITION_CAPTURE_CIA402_CONTINUOUS has value 9 at index 7. A lookup by
                // value must therefore not use the list position for this set.
                POSITION_CAPTURE_PRESET_MOD_POS = new EnumEntry(7, "POSITION_CAPTURE_PRESET_MOD_POS", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_PRESET_MOD_POS);
                POSITION_CAPTURE_CIA402_SINGLE = new EnumEntry(8, "POSITION_CAPTURE_CIA402_SINGLE", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_CIA402_SINGLE);
                POSITION_CAPTURE_CIA402_CONTINUOUS = new EnumEntry(9, "POSITION_CAPTURE_CIA402_CONTINUOUS", enumList, Definition);
                enumList.Add(POSITION_CAPTURE_CIA402_CONTINUOUS);
            }
        }
        /// <summary>
        /// Four DC link states with values 0 to 3, added in that order, so index and value match.
        /// </summary>
        public static class DcLinkState
        {
            public static EnumEntry DcLinkState_Off { get; }
            public static EnumEntry DcLinkState_Charging { get; }
            public static EnumEntry DcLinkState_Operational { get; }
            public static EnumEntry DcLinkState_Discharging { get; }
            public static EnumDefinition Definition { get; }

            static DcLinkState()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                Definition = new EnumDefinition(enumList, 10566u, "DcLinkState", 4, true, TestTool);
                DcLinkState_Off = new EnumEntry(0, "DcLinkState_Off", enumList, Definition);
                enumList.Add(DcLinkState_Off);
                DcLinkState_Charging = new EnumEntry(1, "DcLinkState_Charging", enumList, Definition);
                enumList.Add(DcLinkState_Charging);
                DcLinkState_Operational = new EnumEntry(2, "DcLinkState_Operational", enumList, Definition);
                enumList.Add(DcLinkState_Operational);
                DcLinkState_Discharging = new EnumEntry(3, "DcLinkState_Discharging", enumList, Definition);
                enumList.Add(DcLinkState_Discharging);
            }
        }
        /// <summary>
        /// Five parameter management states with contiguous values 0 to 4.
        /// </summary>
        public static class PmState
        {
            public static EnumEntry PmState_DefaultLoaded { get; }
            public static EnumEntry PmState_LoadingFactorySettings { get; }
            public static EnumEntry PmState_FactorySettingsLoaded { get; }
            public static EnumEntry PmState_LoadingParameterSet { get; }
            public static EnumEntry PmState_ParameterSetLoaded { get; }
            public static EnumDefinition Definition { get; }

            static PmState()
            {
                List<EnumEntry> enumList = new List<EnumEntry>();
                // Passes 4, like the record table and DC link sets, but false for the fourth
                // setting. It is the only set here with that pair of settings.
                Definition = new EnumDefinition(enumList, 10567u, "PmState", 4, false, TestTool);
                PmState_DefaultLoaded = new EnumEntry(0, "PmState_DefaultLoaded", enumList, Definition);
                enumList.Add(PmState_DefaultLoaded);
                PmState_LoadingFactorySettings = new EnumEntry(1, "PmState_LoadingFactorySettings", enumList, Definition);
                enumList.Add(PmState_LoadingFactorySettings);
                PmState_FactorySettingsLoaded = new EnumEntry(2, "PmState_FactorySettingsLoaded", enumList, Definition);
                enumList.Add(PmState_FactorySettingsLoaded);
                PmState_LoadingParameterSet = new EnumEntry(3, "PmState_LoadingParameterSet", enumList, Definition);
                enumList.Add(PmState_LoadingParameterSet);
                PmState_ParameterSetLoaded = new EnumEntry(4, "PmState_ParameterSetLoaded", enumList, Definition);
                enumList.Add(PmState_ParameterSetLoaded);
            }
        }

        public static partial class PmLoadedParameterset
        {
            /// <summary>
            /// Four entries and a Definition, all get-only. Like the other sets, they can only be
            /// given values by a static initializer or the static constructor of this class.
            /// </summary>
            public static EnumEntry PmLoadedParameterset_Factory { get; }
            public static EnumEntry PmLoadedParameterset_Slot1 { get; }
            public static EnumEntry PmLoadedParameterset_Slot2 { get; }
            public static EnumEntry PmLoadedParameterset_Slot3 { get; }
            public static EnumDefinition Definition { get; }
        }
    }
}
