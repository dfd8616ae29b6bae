/*
 * Builds fixed sets of named integer codes as nested static classes, each exposing one EnumEntry
 * property per code and one EnumDefinition for the whole set. Every set is filled in its static
 * constructor, which the runtime runs once, before any static member of that class is first read.
 * The constructor makes one List<EnumEntry>, creates the Definition with that list, then creates
 * each entry from its value, its name, the same list and the Definition, and appends it. The six
 * sets built here pass consecutive definition identifiers from 0x293A to 0x293F and 2 as the last
 * constructor argument.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        /// <summary>
        /// Holds eight entries, appended in the order their properties are declared, with values
        /// rising from 0x100 to 0xC400.
        /// </summary>
        public static class coeSIUnitPositionCodes
        {
            
            public static EnumEntry COE_SI_UNIT_METER { get; }

            
            public static EnumEntry COE_SI_UNIT_RAD { get; }

            
            public static EnumEntry COE_SI_UNIT_DEGREE { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PS { get; }

            
            public static EnumEntry COE_SI_UNIT_INC { get; }

            
            public static EnumEntry COE_SI_UNIT_INCH { get; }

            
            public static EnumEntry COE_SI_UNIT_INCI { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PM { get; }

            
            /// <summary>
            /// Describes the whole set; every entry of this class is built with a reference to this
            /// same object.
            /// </summary>
            public static EnumDefinition Definition { get; }

            
            /// <summary>
            /// Get-only auto-properties can only be assigned here, so this constructor is the
            /// single place where the set's contents are decided; reading any property first runs
            /// it to completion.
            /// </summary>
            static coeSIUnitPositionCodes()
            {
                // One list is shared by the definition and all eight entries, so each of them is
                // handed the same collection instance.
                var entries = new List<EnumEntry>();
                // The definition must exist before any entry, because each EnumEntry constructor
                // below takes it as an argument; at this point the list it receives is still
                // empty.
                Definition = new EnumDefinition(entries, 0x0000293A, "coeSIUnitPositionCodes", 2);
                // Each entry is constructed before it is appended, so the list it is given does
                // not yet contain it.
                COE_SI_UNIT_METER = new EnumEntry(0x00000100, "COE_SI_UNIT_METER", entries, Definition);
                // Appending right after construction keeps the list in the same order as the
                // assignments: METER first at index 0, ROUND_PM last at index 7.
                entries.Add(COE_SI_UNIT_METER);
                COE_SI_UNIT_RAD = new EnumEntry(0x00001000, "COE_SI_UNIT_RAD", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD);
                COE_SI_UNIT_DEGREE = new EnumEntry(0x00004100, "COE_SI_UNIT_DEGREE", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE);
                COE_SI_UNIT_ROUND_PS = new EnumEntry(0x0000B400, "COE_SI_UNIT_ROUND_PS", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS);
                COE_SI_UNIT_INC = new EnumEntry(0x0000B500, "COE_SI_UNIT_INC", entries, Definition);
                entries.Add(COE_SI_UNIT_INC);
                COE_SI_UNIT_INCH = new EnumEntry(0x0000C000, "COE_SI_UNIT_INCH", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH);
                COE_SI_UNIT_INCI = new EnumEntry(0x0000C300, "COE_SI_UNIT_INCI", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI);
                COE_SI_UNIT_ROUND_PM = new EnumEntry(0x0000C400, "COE_SI_UNIT_ROUND_PM", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM);
            }
        }

        /// <summary>
        /// Follows the same build pattern as the class above, with its own list and definition, so
        /// entries of the two sets never share a list.
        /// </summary>
        public static class coeSIUnitVelocityCodes
        {
            
            public static EnumEntry COE_SI_UNIT_METER_S { get; }

            
            public static EnumEntry COE_SI_UNIT_RAD_S { get; }

            
            public static EnumEntry COE_SI_UNIT_DEGREE_S { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PS_S { get; }

            
            public static EnumEntry COE_SI_UNIT_INC_S { get; }

            
            public static EnumEntry COE_SI_UNIT_INCH_S { get; }

            
            public static EnumEntry COE_SI_UNIT_INCI_S { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PM_MIN { get; }

            
            public static EnumDefinition Definition { get; }

            
            /// <summary>
            /// Runs independently of the other classes' constructors; touching this class does not
            /// build the position set.
            /// </summary>
            static coeSIUnitVelocityCodes()
            {
                var entries = new List<EnumEntry>();
                // Uses identifier 0x293B, one above the position set's 0x293A, and the same
                // trailing argument 2.
                Definition = new EnumDefinition(entries, 0x0000293B, "coeSIUnitVelocityCodes", 2);
                COE_SI_UNIT_METER_S = new EnumEntry(0x00000103, "COE_SI_UNIT_METER_S", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S);
                COE_SI_UNIT_RAD_S = new EnumEntry(0x00001003, "COE_SI_UNIT_RAD_S", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S);
                COE_SI_UNIT_DEGREE_S = new EnumEntry(0x00004103, "COE_SI_UNIT_DEGREE_S", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S);
                COE_SI_UNIT_ROUND_PS_S = new EnumEntry(0x0000B403, "COE_SI_UNIT_ROUND_PS_S", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S);
                COE_SI_UNIT_INC_S = new EnumEntry(0x0000B503, "COE_SI_UNIT_INC_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S);
                COE_SI_UNIT_INCH_S = new EnumEntry(0x0000C003, "COE_SI_UNIT_INCH_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S);
                COE_SI_UNIT_INCI_S = new EnumEntry(0x0000C303, "COE_SI_UNIT_INCI_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S);
                // The values in this set are distinct, so each code maps to exactly one entry
                // here.
                COE_SI_UNIT_ROUND_PM_MIN = new EnumEntry(0x0000C447, "COE_SI_UNIT_ROUND_PM_MIN", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN);
            }
        }

        /// <summary>
        /// Eight entries again, built and appended in declaration order from METER_S2 at index 0 to
        /// ROUND_PM_MIN_S at index 7.
        /// </summary>
        public static class coeSIUnitAccelerationCodes
        {
            
            public static EnumEntry COE_SI_UNIT_METER_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_RAD_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_DEGREE_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PS_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_INC_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_INCH_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_INCI_S2 { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PM_MIN_S { get; }

            
            public static EnumDefinition Definition { get; }

            
            /// <summary>
            /// Like the other constructors, it assigns every property and appends every entry
            /// exactly once.
            /// </summary>
            static coeSIUnitAccelerationCodes()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000293C, "coeSIUnitAccelerationCodes", 2);
                COE_SI_UNIT_METER_S2 = new EnumEntry(0x00000157, "COE_SI_UNIT_METER_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S2);
                COE_SI_UNIT_RAD_S2 = new EnumEntry(0x00001057, "COE_SI_UNIT_RAD_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S2);
                COE_SI_UNIT_DEGREE_S2 = new EnumEntry(0x00004157, "COE_SI_UNIT_DEGREE_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S2);
                COE_SI_UNIT_ROUND_PS_S2 = new EnumEntry(0x0000B457, "COE_SI_UNIT_ROUND_PS_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S2);
                COE_SI_UNIT_INC_S2 = new EnumEntry(0x0000B557, "COE_SI_UNIT_INC_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S2);
                COE_SI_UNIT_INCH_S2 = new EnumEntry(0x0000C057, "COE_SI_UNIT_INCH_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S2);
                COE_SI_UNIT_INCI_S2 = new EnumEntry(0x0000C357, "COE_SI_UNIT_INCI_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S2);
                // The last entry is appended last, so it sits at index 7 of the shared list.
                COE_SI_UNIT_ROUND_PM_MIN_S = new EnumEntry(0x0000C4C1, "COE_SI_UNIT_ROUND_PM_MIN_S", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN_S);
            }
        }

        /// <summary>
        /// Completes the four eight-entry sets; its definition identifier is 0x293D.
        /// </summary>
        public static class coeSIUnitJerkCodes
        {
            
            public static EnumEntry COE_SI_UNIT_METER_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_RAD_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_DEGREE_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PS_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_INC_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_INCH_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_INCI_S3 { get; }

            
            public static EnumEntry COE_SI_UNIT_ROUND_PM_MIN_S2 { get; }

            
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Assigns the nine get-only properties of this class; any property left unassigned
            /// here would read as null.
            /// </summary>
            static coeSIUnitJerkCodes()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000293D, "coeSIUnitJerkCodes", 2);
                // Values in this set each end in the byte 0xA0 except the last, which is 0xC4C2;
                // each value is still unique within the set.
                COE_SI_UNIT_METER_S3 = new EnumEntry(0x000001A0, "COE_SI_UNIT_METER_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S3);
                COE_SI_UNIT_RAD_S3 = new EnumEntry(0x000010A0, "COE_SI_UNIT_RAD_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S3);
                COE_SI_UNIT_DEGREE_S3 = new EnumEntry(0x000041A0, "COE_SI_UNIT_DEGREE_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S3);
                COE_SI_UNIT_ROUND_PS_S3 = new EnumEntry(0x0000B4A0, "COE_SI_UNIT_ROUND_PS_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S3);
                COE_SI_UNIT_INC_S3 = new EnumEntry(0x0000B5A0, "COE_SI_UNIT_INC_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S3);
                COE_SI_UNIT_INCH_S3 = new EnumEntry(0x0000C0A0, "COE_SI_UNIT_INCH_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S3);
                COE_SI_UNIT_INCI_S3 = new EnumEntry(0x0000C3A0, "COE_SI_UNIT_INCI_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S3);
                // Appended last, so it takes index 7, matching its position in the property list.
                COE_SI_UNIT_ROUND_PM_MIN_S2 = new EnumEntry(0x0000C4C2, "COE_SI_UNIT_ROUND_PM_MIN_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN_S2);
            }
        }

        /// <summary>
        /// Unlike the unit sets, the values here run densely from 0 to 3, so the value of each
        /// entry equals its index in the shared list.
        /// </summary>
        public static class PositionTriggerMode
        {
            /// <summary>
            /// Trigger is disabled.
            /// </summary>
            public static EnumEntry POSITION_TRIGGER_CAM_DISABLED { get; }

            
            /// <summary>
            /// Value 1, at index 1 of the list.
            /// </summary>
            public static EnumEntry POSITION_TRIGGER_OFF_ON { get; }

            
            public static EnumEntry POSITION_TRIGGER_ON_TIME { get; }

            
            public static EnumEntry POSITION_TRIGGER_OFF_TIME { get; }

            
            public static EnumDefinition Definition { get; }

            
            /// <summary>
            /// Builds four entries in value order 0, 1, 2, 3 with definition identifier 0x293E.
            /// </summary>
            static PositionTriggerMode()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000293E, "PositionTriggerMode", 2);
                // Value 0 is a real member of this set, not a default, so a zero code resolves to
                // this entry.
                POSITION_TRIGGER_CAM_DISABLED = new EnumEntry(0x00000000, "POSITION_TRIGGER_CAM_DISABLED", entries, Definition);
                entries.Add(POSITION_TRIGGER_CAM_DISABLED);
                POSITION_TRIGGER_OFF_ON = new EnumEntry(0x00000001, "POSITION_TRIGGER_OFF_ON", entries, Definition);
                entries.Add(POSITION_TRIGGER_OFF_ON);
                POSITION_TRIGGER_ON_TIME = new EnumEntry(0x00000002, "POSITION_TRIGGER_ON_TIME", entries, Definition);
                entries.Add(POSITION_TRIGGER_ON_TIME);
                POSITION_TRIGGER_OFF_TIME = new EnumEntry(0x00000003, "POSITION_TRIGGER_OFF_TIME", entries, Definition);
                entries.Add(POSITION_TRIGGER_OFF_TIME);
            }
        }

        /// <summary>
        /// Three entries with values 0, 1 and 2, stored at the matching list indices.
        /// </summary>
        public static class PositionTriggerDirection
        {
            
            public static EnumEntry POSITION_TRIGGER_BOTH { get; }

            
            public static EnumEntry POSITION_TRIGGER_POSITIVE { get; }

            
            public static EnumEntry POSITION_TRIGGER_NEGATIVE { get; }

            
            public static EnumDefinition Definition { get; }

            
            /// <summary>
            /// Same ordering rule as the other constructors: the definition first, then each entry
            /// created and appended in turn.
            /// </summary>
            static PositionTriggerDirection()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 0x0000293F, "PositionTriggerDirection", 2);
                // As in the trigger-mode set, value 0 names an actual entry here.
                POSITION_TRIGGER_BOTH = new EnumEntry(0x00000000, "POSITION_TRIGGER_BOTH", entries, Definition);
                entries.Add(POSITION_TRIGGER_BOTH);
                POSITION_TRIGGER_POSITIVE = new EnumEntry(0x00000001, "POSITION_TRIGGER_POSITIVE", entries, Definition);
                entries.Add(POSITION_TRIGGER_POSITIVE);
                POSITION_TRIGGER_NEGATIVE = new EnumEntry(0x00000002, "POSITION_TRIGGER_NEGATIVE", entries, Definition);
                entries.Add(POSITION_TRIGGER_NEGATIVE);
            }
        }
        
        public static partial class PositionTriggerSource
        {
            /// <summary>
            /// This part declares only getters for four entries and no Definition; get-only
            /// auto-properties can be given values solely in a static constructor of this class.
            /// </summary>
            public static EnumEntry POSITION_TRIGGER_ENCODER_PRIMARY { get; }

            public static EnumEntry POSITION_TRIGGER_ENCODER_SECONDARY { get; }

            public static EnumEntry POSITION_TRIGGER_POSITION_REFERENCE { get; }

            /// <summary>
            /// Until some static constructor of this class assigns them, these properties return
            /// null.
            /// </summary>
            public static EnumEntry POSITION_TRIGGER_ENCODER_NONE { get; }
        }
    }
}
