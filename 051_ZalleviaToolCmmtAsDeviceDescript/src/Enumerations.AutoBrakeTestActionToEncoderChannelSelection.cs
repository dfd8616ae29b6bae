/*
 * Builds fixed sets of named integer values, with one nested static class per set, each holding an
 * EnumDefinition and one EnumEntry property per named value. Every static constructor follows the
 * same steps: create an empty list, create the definition with that list and a numeric identifier,
 * then build each entry with its value, name, the same list and the definition, appending it right
 * after. The runtime runs each static constructor once, before the first use of that class's
 * members, so the get-only properties are set at that moment and the shown code never assigns them
 * again. State is shared only within a set, and the sets do not refer to one another.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// This class exposes the enumeration entries and definitions as static members
    /// </summary>
    public static partial class Enumerations
    {
        /// <summary>
        /// autobrakeaction
        /// </summary>
        public static partial class AutoBrakeTestAction
        {
            /// <summary>
            /// static constructor
            /// </summary>
            static AutoBrakeTestAction()
            { 
                 // The list starts empty and is passed both to the definition and to every entry
                 // of this set. Only the Add calls below fill it, in ascending value order from 0
                 // to 3.
                 System.Collections.Generic.List<EnumEntry> entries = new System.Collections.Generic.List<EnumEntry> ();
                // The definition must be created before any entry because each entry takes
                // Definition as an argument; if the order were swapped, the entries would receive
                // null, the default of an unassigned static property. The list is still empty
                // here, so anything the definition reads from it during construction finds no
                // entries. The fourth argument is 2 here, while the other sets pass 1.
                Definition = new EnumDefinition(entries, 11009, "AutoBrakeTestAction", 2, false, null, FileSourceEnum.GeneratedCode);

                // Each entry is constructed before it is added, so at construction time the list
                // holds only the earlier entries: TestOff sees none, and TestBothDirections sees
                // three.
                TestOff = new EnumEntry(0, "TestOff", entries, Definition);
                entries.Add(TestOff);
                TestPositiveDirection = new EnumEntry(1, "TestPositiveDirection", entries, Definition);
                entries.Add(TestPositiveDirection);
                TestNegativeDirection = new EnumEntry(2, "TestNegativeDirection", entries, Definition);
                entries.Add(TestNegativeDirection);
                // The value 3 sits at list index 3, so in this set each entry's value equals its
                // position in the list.
                TestBothDirections = new EnumEntry(3, "TestBothDirections", entries, Definition);
                entries.Add(TestBothDirections);
            }
        }
        /// <summary>
        /// gearinstartmode
        /// </summary>
        public static class GearInMode
        {
            /// <summary>
            /// GearinMode_Velocity
            /// </summary>
            public static EnumEntry Velocity { get; }
            /// <summary>
            /// GearinMode_AbsolutePosition
            /// </summary>
            public static EnumEntry AbsolutePosition { get; }
            /// <summary>
            /// GearinMode_RelativeToCurrentMasterPosition
            /// </summary>
            public static EnumEntry RelativeToCurrentMasterPosition { get; }
            /// <summary>
            /// GearinMode_RelativeToGearInStartMasterPosition
            /// </summary>
            public static EnumEntry RelativeToGearInStartMasterPosition { get; }

            /// <summary>
            /// EnumDefintion
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// static constructor
            /// </summary>
            static GearInMode()
            { 
                 // Follows the same steps as the set above: empty list, then the definition, then
                 // the entries appended one at a time in value order.
                 System.Collections.Generic.List<EnumEntry> entries = new System.Collections.Generic.List<EnumEntry> ();
                // This is assigned before the first entry so that every entry below receives this
                // definition rather than null.
                Definition = new EnumDefinition(entries, 11016, "GearInMode", 1, false, null, FileSourceEnum.GeneratedCode);

                // The values run from 0 to 3 with no gaps, so each value equals the entry's index
                // in the list.
                Velocity = new EnumEntry(0, "Velocity", entries, Definition);
                entries.Add(Velocity);
                AbsolutePosition = new EnumEntry(1, "AbsolutePosition", entries, Definition);
                entries.Add(AbsolutePosition);
                RelativeToCurrentMasterPosition = new EnumEntry(2, "RelativeToCurrentMasterPosition", entries, Definition);
                entries.Add(RelativeToCurrentMasterPosition);
                RelativeToGearInStartMasterPosition = new EnumEntry(3, "RelativeToGearInStartMasterPosition", entries, Definition);
                entries.Add(RelativeToGearInStartMasterPosition);
            }
        }
        /// <summary>
        /// drivesyncstate
        /// </summary>
        public static class DriveSyncState
        {
            /// <summary>
            /// Idle
            /// </summary>
            public static EnumEntry Idle { get; }
            /// <summary>
            /// WaitForMaster
            /// </summary>
            public static EnumEntry WaitForMaster { get; }
            /// <summary>
            /// GearIn
            /// </summary>
            public static EnumEntry GearIn { get; }
            /// <summary>
            /// GearInReady
            /// </summary>
            public static EnumEntry GearInReady { get; }
            /// <summary>
            /// Synched
            /// </summary>
            public static EnumEntry Synched { get; }
            /// <summary>
            /// GearOut
            /// </summary>
            public static EnumEntry GearOut { get; }
            /// <summary>
            /// GearOutReady
            /// </summary>
            public static EnumEntry GearOutReady { get; }
            /// <summary>
            /// GearOutStop
            /// </summary>
            public static EnumEntry GearOutStop { get; }
            /// <summary>
            /// Error
            /// </summary>
            public static EnumEntry Error { get; }

            /// <summary>
            /// EnumDefintion
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// static constructor
            /// </summary>
            static DriveSyncState()
            { 
                 // This list ends with nine entries, more than any other set in this class.
                 System.Collections.Generic.List<EnumEntry> entries = new System.Collections.Generic.List<EnumEntry> ();
                // This is created before the entries for the same reason as in the other sets:
                // each entry takes Definition as an argument.
                Definition = new EnumDefinition(entries, 11017, "DriveSyncState", 1, false, null, FileSourceEnum.GeneratedCode);

                // The values from 0 to 6 are contiguous and match the list positions up to
                // GearOutReady.
                Idle = new EnumEntry(0, "Idle", entries, Definition);
                entries.Add(Idle);
                WaitForMaster = new EnumEntry(1, "WaitForMaster", entries, Definition);
                entries.Add(WaitForMaster);
                GearIn = new EnumEntry(2, "GearIn", entries, Definition);
                entries.Add(GearIn);
                GearInReady = new EnumEntry(3, "GearInReady", entries, Definition);
                entries.Add(GearInReady);
                Synched = new EnumEntry(4, "Synched", entries, Definition);
                entries.Add(Synched);
                GearOut = new EnumEntry(5, "GearOut", entries, Definition);
                entries.Add(GearOut);
                GearOutReady = new EnumEntry(6, "GearOutReady", entries, Definition);
                entries.Add(GearOutReady);
                // The value jumps from 6 to 8 and skips 7, so value and position differ from here
                // on. GearOutStop sits at index 7 but carries 8, and code that finds an entry by
                // value must not use the list index.
                GearOutStop = new EnumEntry(8, "GearOutStop", entries, Definition);
                entries.Add(GearOutStop);
                // Error carries 100 but sits at index 8 as the last entry. Nothing in the shown
                // code checks for duplicate values; each value in this set is distinct only
                // because it is written that way.
                Error = new EnumEntry(100, "Error", entries, Definition);
                entries.Add(Error);
            }
        }
        /// <summary>
        /// gearoutmode
        /// </summary>
        public static class GearOutMode
        {
            /// <summary>
            /// Stop
            /// </summary>
            public static EnumEntry Stop { get; }
            /// <summary>
            /// EndPosition
            /// </summary>
            public static EnumEntry EndPosition { get; }
            /// <summary>
            /// StartPosition
            /// </summary>
            public static EnumEntry StartPosition { get; }
            /// <summary>
            /// EndVelocity
            /// </summary>
            public static EnumEntry EndVelocity { get; }

            /// <summary>
            /// EnumDefintion
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// static constructor
            /// </summary>
            static GearOutMode()
            { 
                 // Built in the same way as the other sets, so the list holds four entries once
                 // the constructor returns.
                 System.Collections.Generic.List<EnumEntry> entries = new System.Collections.Generic.List<EnumEntry> ();
                // The definition comes before the entries, which take it as an argument; the
                // identifier 11018 follows 11017 used by the set above.
                Definition = new EnumDefinition(entries, 11018, "GearOutMode", 1, false, null, FileSourceEnum.GeneratedCode);

                // The values run from 0 to 3 and match the list positions, so the first value is 0
                // and the last is 3.
                Stop = new EnumEntry(0, "Stop", entries, Definition);
                entries.Add(Stop);
                EndPosition = new EnumEntry(1, "EndPosition", entries, Definition);
                entries.Add(EndPosition);
                StartPosition = new EnumEntry(2, "StartPosition", entries, Definition);
                entries.Add(StartPosition);
                // EndVelocity is appended last with value 3, so it sits at the end of the list.
                EndVelocity = new EnumEntry(3, "EndVelocity", entries, Definition);
                entries.Add(EndVelocity);
            }
        }
        /// <summary>
        /// EncoderChannel
        /// </summary>
        public static class EncoderChannelSelection
        {
            /// <summary>
            /// EncoderChannelNone
            /// </summary>
            public static EnumEntry EncoderChannelNone { get; }
            /// <summary>
            /// EncoderChannelX2
            /// </summary>
            public static EnumEntry EncoderChannelX2 { get; }
            /// <summary>
            /// EncoderChannelX3
            /// </summary>
            public static EnumEntry EncoderChannelX3 { get; }
            /// <summary>
            /// EncoderChannelX10
            /// </summary>
            public static EnumEntry EncoderChannelX10 { get; }

            /// <summary>
            /// EnumDefintion
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// static constructor
            /// </summary>
            static EncoderChannelSelection()
            { 
                 // The same empty-list start as the other sets; the entries are appended below.
                 System.Collections.Generic.List<EnumEntry> entries = new System.Collections.Generic.List<EnumEntry> ();
                // Created first so that each entry below receives this definition; at this point
                // the list holds no entries.
                Definition = new EnumDefinition(entries, 11019, "EncoderChannelSelection", 1, false, null, FileSourceEnum.GeneratedCode);

                // The value 0 goes to the entry named None, and the three channel entries follow
                // with the values 1, 2 and 3.
                EncoderChannelNone = new EnumEntry(0, "EncoderChannelNone", entries, Definition);
                entries.Add(EncoderChannelNone);
                EncoderChannelX2 = new EnumEntry(1, "EncoderChannelX2", entries, Definition);
                entries.Add(EncoderChannelX2);
                EncoderChannelX3 = new EnumEntry(2, "EncoderChannelX3", entries, Definition);
                entries.Add(EncoderChannelX3);
                // EncoderChannelX10 carries the value 3, not 10: each value is the entry's
                // position in the list, not the number in its name.
                EncoderChannelX10 = new EnumEntry(3, "EncoderChannelX10", entries, Definition);
                entries.Add(EncoderChannelX10);
            }
        }
    }
}
