/*
 * Builds a set of fixed enumeration descriptions. Each nested static class exposes one EnumEntry
 * property per named value, plus an EnumDefinition that groups them. Every static constructor
 * follows the same steps: make an empty list, create the Definition from that list, a numeric
 * identifier and a name, then construct each entry with its integer value, name, the list and the
 * Definition, and append it. The runtime runs a static constructor once, before the first access
 * to any static member of its class, so reading any entry or the Definition fills in the whole
 * class.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{

    public static partial class Enumerations
    {
        public static partial class PositionTriggerSource
        {
            /// <summary>
            /// Get-only auto-property, so it can be assigned only inside the static constructor and
            /// stays fixed for the life of the process afterwards.
            /// </summary>
            public static EnumDefinition Definition { get; }

            static PositionTriggerSource()
            {
                // The Definition and every entry receive this one list. Entries join it in the
                // order of the Add calls below, so list position follows source order rather than
                // the entry value.
                var Entries = new List<EnumEntry>();
                // Created before any entry because each EnumEntry constructor is handed
                // Definition. Moving this line below an entry would pass null, the property's
                // default at that point. The arguments 2, false, null and FileSourceEnum.Standard
                // recur in every position trigger and position capture class in this file.
                Definition = new EnumDefinition(Entries, 10560, "PositionTriggerSource", 2, false, null, FileSourceEnum.Standard);

                // Each entry pairs an integer value with a name string identical to its property
                // name, so a rename has to change both the property and the string.
                POSITION_TRIGGER_ENCODER_PRIMARY = new EnumEntry(0, "POSITION_TRIGGER_ENCODER_PRIMARY", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_ENCODER_PRIMARY);

                POSITION_TRIGGER_ENCODER_SECONDARY = new EnumEntry(1, "POSITION_TRIGGER_ENCODER_SECONDARY", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_ENCODER_SECONDARY);

                POSITION_TRIGGER_POSITION_REFERENCE = new EnumEntry(2, "POSITION_TRIGGER_POSITION_REFERENCE", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_POSITION_REFERENCE);

                // Appended last with value 3, so the four entries of this class have values 0 to 3
                // at matching list positions.
                POSITION_TRIGGER_ENCODER_NONE = new EnumEntry(3, "POSITION_TRIGGER_ENCODER_NONE", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_ENCODER_NONE);


            }
        }
        /// <summary>
        /// Nine entries with values 0 to 8 in declaration order, so each list position equals its
        /// value, for example POSITION_TRIGGER_AUTO at index 6 with value 6.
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
            public static EnumEntry POSITION_TRIGGER_RESET_MOD_POS { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// The runtime guarantees this runs exactly once even if several threads touch the
            /// class at the same moment, so the list is never filled twice.
            /// </summary>
            static PositionTriggerTrackOpMode()
            {
                var Entries = new List<EnumEntry>();
                // Identifier 10561 follows the 10560 of PositionTriggerSource, and the remaining
                // arguments match that class.
                Definition = new EnumDefinition(Entries, 10561, "PositionTriggerTrackOpMode", 2, false, null, FileSourceEnum.Standard);

                POSITION_TRIGGER_TRACK_DISABLED = new EnumEntry(0, "POSITION_TRIGGER_TRACK_DISABLED", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_TRACK_DISABLED);

                POSITION_TRIGGER_MANUAL_ON = new EnumEntry(1, "POSITION_TRIGGER_MANUAL_ON", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_MANUAL_ON);

                POSITION_TRIGGER_MANUAL_OFF = new EnumEntry(2, "POSITION_TRIGGER_MANUAL_OFF", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_MANUAL_OFF);

                POSITION_TRIGGER_MANUAL_REMAIN = new EnumEntry(3, "POSITION_TRIGGER_MANUAL_REMAIN", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_MANUAL_REMAIN);

                POSITION_TRIGGER_MANUAL_TIME_SET = new EnumEntry(4, "POSITION_TRIGGER_MANUAL_TIME_SET", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_MANUAL_TIME_SET);

                POSITION_TRIGGER_MANUAL_TIME_CLR = new EnumEntry(5, "POSITION_TRIGGER_MANUAL_TIME_CLR", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_MANUAL_TIME_CLR);

                POSITION_TRIGGER_AUTO = new EnumEntry(6, "POSITION_TRIGGER_AUTO", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_AUTO);

                POSITION_TRIGGER_PRESET_MOD_POS = new EnumEntry(7, "POSITION_TRIGGER_PRESET_MOD_POS", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_PRESET_MOD_POS);

                POSITION_TRIGGER_RESET_MOD_POS = new EnumEntry(8, "POSITION_TRIGGER_RESET_MOD_POS", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_RESET_MOD_POS);


            }
        }
        public static class PositionTriggerUpdateMode
        {
            public static EnumEntry POSITION_TRIGGER_UPDATE_IMMEDIATE { get; }
            public static EnumEntry POSITION_TRIGGER_UPDATE_ON_MODULO { get; }

            public static EnumDefinition Definition { get; }

            static PositionTriggerUpdateMode()
            {
                var Entries = new List<EnumEntry>();
                // Same construction arguments as the other position trigger classes, with
                // identifier 10562; only two entries, values 0 and 1, follow.
                Definition = new EnumDefinition(Entries, 10562, "PositionTriggerUpdateMode", 2, false, null, FileSourceEnum.Standard);

                POSITION_TRIGGER_UPDATE_IMMEDIATE = new EnumEntry(0, "POSITION_TRIGGER_UPDATE_IMMEDIATE", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_UPDATE_IMMEDIATE);

                POSITION_TRIGGER_UPDATE_ON_MODULO = new EnumEntry(1, "POSITION_TRIGGER_UPDATE_ON_MODULO", Entries, Definition);
                Entries.Add(POSITION_TRIGGER_UPDATE_ON_MODULO);


            }
        }
        public static class RecordTableManagerState
        {
            public static EnumEntry RTM_OFF { get; }
            public static EnumEntry RTM_RECORD { get; }
            public static EnumEntry RTM_RECORD_AND_EVENT { get; }

            public static EnumDefinition Definition { get; }

            static RecordTableManagerState()
            {
                var Entries = new List<EnumEntry>();
                // Unlike the position trigger and capture classes, this Definition is built with 4
                // and true as its third and fourth arguments, as are RecordTableManagerMode and
                // DcLinkState.
                Definition = new EnumDefinition(Entries, 10563, "RecordTableManagerState", 4, true, null, FileSourceEnum.Standard);

                RTM_OFF = new EnumEntry(0, "RTM_OFF", Entries, Definition);
                Entries.Add(RTM_OFF);

                RTM_RECORD = new EnumEntry(1, "RTM_RECORD", Entries, Definition);
                Entries.Add(RTM_RECORD);

                RTM_RECORD_AND_EVENT = new EnumEntry(2, "RTM_RECORD_AND_EVENT", Entries, Definition);
                // Value 2 closes the list, giving three entries at positions equal to their
                // values.
                Entries.Add(RTM_RECORD_AND_EVENT);


            }
        }
        public static class RecordTableManagerMode
        {
            public static EnumEntry RTM_MODE_OFF { get; }
            public static EnumEntry RTM_MODE_RECORD { get; }

            public static EnumDefinition Definition { get; }

            static RecordTableManagerMode()
            {
                var Entries = new List<EnumEntry>();
                // Shares the 4 and true arguments with RecordTableManagerState. Its values 0 and 1
                // also occur in that class, but each set is held in its own list and Definition.
                Definition = new EnumDefinition(Entries, 10564, "RecordTableManagerMode", 4, true, null, FileSourceEnum.Standard);

                RTM_MODE_OFF = new EnumEntry(0, "RTM_MODE_OFF", Entries, Definition);
                Entries.Add(RTM_MODE_OFF);

                RTM_MODE_RECORD = new EnumEntry(1, "RTM_MODE_RECORD", Entries, Definition);
                Entries.Add(RTM_MODE_RECORD);
            }
        }
        /// <summary>
        /// Values here are not contiguous: 0 to 4, then 7 to 10, with 5 and 6 unused.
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
            public static EnumEntry POSITION_CAPTURE_RESET_MOD_POS { get; }

            public static EnumDefinition Definition { get; }

            static PositionCaptureMode()
            {
                var Entries = new List<EnumEntry>();
                // Identifier 10565, with the same 2 and false arguments as the position trigger
                // classes.
                Definition = new EnumDefinition(Entries, 10565, "PositionCaptureMode", 2, false, null, FileSourceEnum.Standard);

                POSITION_CAPTURE_DISABLED = new EnumEntry(0, "POSITION_CAPTURE_DISABLED", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_DISABLED);

                POSITION_CAPTURE_SINGLE_SLOPE = new EnumEntry(1, "POSITION_CAPTURE_SINGLE_SLOPE", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_SINGLE_SLOPE);

                POSITION_CAPTURE_SINGLE_WINDOW = new EnumEntry(2, "POSITION_CAPTURE_SINGLE_WINDOW", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_SINGLE_WINDOW);

                POSITION_CAPTURE_CYCLIC_SLOPE = new EnumEntry(3, "POSITION_CAPTURE_CYCLIC_SLOPE", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_CYCLIC_SLOPE);

                POSITION_CAPTURE_CYCLIC_WINDOW = new EnumEntry(4, "POSITION_CAPTURE_CYCLIC_WINDOW", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_CYCLIC_WINDOW);

                // From here on, list index and value differ. This entry sits at index 5 of Entries
                // but has value 7, and POSITION_CAPTURE_RESET_MOD_POS ends up at index 8 with
                // value 10. Code that turns a raw value into an entry must therefore match on the
                // value rather than index into the list.
                POSITION_CAPTURE_PRESET_MOD_POS = new EnumEntry(7, "POSITION_CAPTURE_PRESET_MOD_POS", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_PRESET_MOD_POS);

                POSITION_CAPTURE_CIA402_SINGLE = new EnumEntry(8, "POSITION_CAPTURE_CIA402_SINGLE", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_CIA402_SINGLE);

                POSITION_CAPTURE_CIA402_CONTINUOUS = new EnumEntry(9, "POSITION_CAPTURE_CIA402_CONTINUOUS", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_CIA402_CONTINUOUS);

                // Last entry, so Entries holds nine items whose highest value is 10.
                POSITION_CAPTURE_RESET_MOD_POS = new EnumEntry(10, "POSITION_CAPTURE_RESET_MOD_POS", Entries, Definition);
                Entries.Add(POSITION_CAPTURE_RESET_MOD_POS);


            }
        }
        /// <summary>
        /// Five entries with values 0 to 4 in order, built with the same 4 and true arguments as
        /// the record table classes.
        /// </summary>
        public static class DcLinkState
        {
            public static EnumEntry DcLinkState_Off { get; }
            public static EnumEntry DcLinkState_Charging { get; }
            public static EnumEntry DcLinkState_Operational { get; }
            public static EnumEntry DcLinkState_Discharging { get; }
            public static EnumEntry DcLinkState_WaitForRelay { get; }

            public static EnumDefinition Definition { get; }

            static DcLinkState()
            {
                var Entries = new List<EnumEntry>();
                // Identifier 10566 is the last of the run from 10560 that the classes in this file
                // occupy.
                Definition = new EnumDefinition(Entries, 10566, "DcLinkState", 4, true, null, FileSourceEnum.Standard);

                DcLinkState_Off = new EnumEntry(0, "DcLinkState_Off", Entries, Definition);
                Entries.Add(DcLinkState_Off);

                DcLinkState_Charging = new EnumEntry(1, "DcLinkState_Charging", Entries, Definition);
                Entries.Add(DcLinkState_Charging);

                DcLinkState_Operational = new EnumEntry(2, "DcLinkState_Operational", Entries, Definition);
                Entries.Add(DcLinkState_Operational);

                DcLinkState_Discharging = new EnumEntry(3, "DcLinkState_Discharging", Entries, Definition);
                Entries.Add(DcLinkState_Discharging);

                DcLinkState_WaitForRelay = new EnumEntry(4, "DcLinkState_WaitForRelay", Entries, Definition);
                // Value 4 is appended after Discharging, so the list keeps the declaration order
                // 0, 1, 2, 3, 4.
                Entries.Add(DcLinkState_WaitForRelay);


            }
        }
        public static partial class PmState
        {
            /// <summary>
            /// Get-only auto-properties without initializers; the language lets them be assigned
            /// only within a static constructor of PmState.
            /// </summary>
            public static EnumEntry PmState_DefaultLoaded { get; }
            public static EnumEntry PmState_LoadingFactorySettings { get; }
            public static EnumEntry PmState_FactorySettingsLoaded { get; }
            public static EnumEntry PmState_LoadingParameterSet { get; }
            public static EnumEntry PmState_ParameterSetLoaded { get; }

            /// <summary>
            /// Also get-only and static, so, like the entries above, it can be set only while
            /// PmState is being initialized.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }

    }
}
