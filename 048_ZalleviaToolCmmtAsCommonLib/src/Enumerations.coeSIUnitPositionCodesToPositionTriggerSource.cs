/*
 * Defines fixed sets of named integer codes as EnumEntry objects, each set grouped under one
 * EnumDefinition. There are four families of unit codes, for position, velocity, acceleration and
 * jerk, plus the mode, direction and source choices for a position trigger. Every nested class
 * apart from PositionTriggerSource builds its set in a static constructor: it creates an empty
 * list, then the EnumDefinition that takes that list, then one EnumEntry per value, each given the
 * same list and definition and then appended. The entry order in each list is the order of the Add
 * calls.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        /// <summary>
        /// Holds eight position unit codes. The velocity, acceleration and jerk classes below list
        /// the same eight unit families in the same order, so the entry at a given index matches
        /// the unit at that index in the other three lists.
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
            /// Descriptor passed to every entry of this class, built with type id 10554. The
            /// following classes use 10555 to 10559 in turn.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member, so readers never see these
            /// properties unassigned. Definition must be built before the entries because each
            /// EnumEntry constructor receives it. Building the entries first would pass them the
            /// default value of Definition.
            /// </summary>
            static coeSIUnitPositionCodes()
            {
                // The list is created empty, and Definition and every entry take a reference to it
                // before it is filled. An entry is therefore not yet in the list while its own
                // constructor runs.
                var entries = new List<EnumEntry>();
                // The arguments after the name, 2u, false and default(FileSourceEnum), are the
                // same in every definition built in this file. Only the list, the id and the name
                // vary.
                Definition = new EnumDefinition(entries, 10554u, "coeSIUnitPositionCodes", 2u, false, default(FileSourceEnum));

                // Values rise in declaration order: 256, 4096, 16640, 46080, 46336, 49152, 49920,
                // 50176.
                COE_SI_UNIT_METER = new EnumEntry(256, "COE_SI_UNIT_METER", entries, Definition);
                // Each Add follows its construction. Dropping one would leave the property set but
                // absent from the list held by Definition.
                entries.Add(COE_SI_UNIT_METER);
                COE_SI_UNIT_RAD = new EnumEntry(4096, "COE_SI_UNIT_RAD", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD);
                COE_SI_UNIT_DEGREE = new EnumEntry(16640, "COE_SI_UNIT_DEGREE", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE);
                COE_SI_UNIT_ROUND_PS = new EnumEntry(46080, "COE_SI_UNIT_ROUND_PS", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS);
                COE_SI_UNIT_INC = new EnumEntry(46336, "COE_SI_UNIT_INC", entries, Definition);
                entries.Add(COE_SI_UNIT_INC);
                COE_SI_UNIT_INCH = new EnumEntry(49152, "COE_SI_UNIT_INCH", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH);
                COE_SI_UNIT_INCI = new EnumEntry(49920, "COE_SI_UNIT_INCI", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI);
                COE_SI_UNIT_ROUND_PM = new EnumEntry(50176, "COE_SI_UNIT_ROUND_PM", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM);
            }
        }


        /// <summary>
        /// Each of the first seven values equals the matching position code plus 3, for example
        /// meters 256 + 3 = 259 and inch 49152 + 3 = 49155. The last entry does not follow that
        /// offset.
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

            static coeSIUnitVelocityCodes()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10555u, "coeSIUnitVelocityCodes", 2u, false, default(FileSourceEnum));

                COE_SI_UNIT_METER_S = new EnumEntry(259, "COE_SI_UNIT_METER_S", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S);
                COE_SI_UNIT_RAD_S = new EnumEntry(4099, "COE_SI_UNIT_RAD_S", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S);
                COE_SI_UNIT_DEGREE_S = new EnumEntry(16643, "COE_SI_UNIT_DEGREE_S", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S);
                COE_SI_UNIT_ROUND_PS_S = new EnumEntry(46083, "COE_SI_UNIT_ROUND_PS_S", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S);
                COE_SI_UNIT_INC_S = new EnumEntry(46339, "COE_SI_UNIT_INC_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S);
                COE_SI_UNIT_INCH_S = new EnumEntry(49155, "COE_SI_UNIT_INCH_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S);
                COE_SI_UNIT_INCI_S = new EnumEntry(49923, "COE_SI_UNIT_INCI_S", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S);
                // This entry's name ends in _PM_MIN rather than _PM_S. Its value 50247 is 71 above
                // its position counterpart 50176, so it cannot be derived with the +3 offset used
                // above.
                COE_SI_UNIT_ROUND_PM_MIN = new EnumEntry(50247, "COE_SI_UNIT_ROUND_PM_MIN", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN);
            }
        }


        /// <summary>
        /// The first seven values are the matching position codes plus 87, for example 256 + 87 =
        /// 343 and 4096 + 87 = 4183.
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

            static coeSIUnitAccelerationCodes()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10556u, "coeSIUnitAccelerationCodes", 2u, false, default(FileSourceEnum));

                COE_SI_UNIT_METER_S2 = new EnumEntry(343, "COE_SI_UNIT_METER_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S2);
                COE_SI_UNIT_RAD_S2 = new EnumEntry(4183, "COE_SI_UNIT_RAD_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S2);
                COE_SI_UNIT_DEGREE_S2 = new EnumEntry(16727, "COE_SI_UNIT_DEGREE_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S2);
                COE_SI_UNIT_ROUND_PS_S2 = new EnumEntry(46167, "COE_SI_UNIT_ROUND_PS_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S2);
                COE_SI_UNIT_INC_S2 = new EnumEntry(46423, "COE_SI_UNIT_INC_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S2);
                COE_SI_UNIT_INCH_S2 = new EnumEntry(49239, "COE_SI_UNIT_INCH_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S2);
                COE_SI_UNIT_INCI_S2 = new EnumEntry(50007, "COE_SI_UNIT_INCI_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S2);
                // 50369 is 193 above the position value 50176, not 87, so this entry breaks the
                // offset shared by the rest of the class.
                COE_SI_UNIT_ROUND_PM_MIN_S = new EnumEntry(50369, "COE_SI_UNIT_ROUND_PM_MIN_S", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN_S);
            }
        }


        /// <summary>
        /// The first seven values are the matching position codes plus 160, for example 256 + 160 =
        /// 416 and 49920 + 160 = 50080.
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

            static coeSIUnitJerkCodes()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10557u, "coeSIUnitJerkCodes", 2u, false, default(FileSourceEnum));

                COE_SI_UNIT_METER_S3 = new EnumEntry(416, "COE_SI_UNIT_METER_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_METER_S3);
                COE_SI_UNIT_RAD_S3 = new EnumEntry(4256, "COE_SI_UNIT_RAD_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_RAD_S3);
                COE_SI_UNIT_DEGREE_S3 = new EnumEntry(16800, "COE_SI_UNIT_DEGREE_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_DEGREE_S3);
                COE_SI_UNIT_ROUND_PS_S3 = new EnumEntry(46240, "COE_SI_UNIT_ROUND_PS_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PS_S3);
                COE_SI_UNIT_INC_S3 = new EnumEntry(46496, "COE_SI_UNIT_INC_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INC_S3);
                COE_SI_UNIT_INCH_S3 = new EnumEntry(49312, "COE_SI_UNIT_INCH_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INCH_S3);
                COE_SI_UNIT_INCI_S3 = new EnumEntry(50080, "COE_SI_UNIT_INCI_S3", entries, Definition);
                entries.Add(COE_SI_UNIT_INCI_S3);
                // 50370 is one above the acceleration class's last value 50369 and 194 above the
                // position value 50176, so it does not follow the +160 offset.
                COE_SI_UNIT_ROUND_PM_MIN_S2 = new EnumEntry(50370, "COE_SI_UNIT_ROUND_PM_MIN_S2", entries, Definition);
                entries.Add(COE_SI_UNIT_ROUND_PM_MIN_S2);
            }
        }


        /// <summary>
        /// Unlike the unit codes, values here run consecutively from 0 in Add order. Each value
        /// therefore equals the entry's index in its list: 0, 1, 2, 3.
        /// </summary>
        public static class PositionTriggerMode
        {
            public static EnumEntry POSITION_TRIGGER_CAM_DISABLED { get; }

            public static EnumEntry POSITION_TRIGGER_OFF_ON { get; }

            public static EnumEntry POSITION_TRIGGER_ON_TIME { get; }

            public static EnumEntry POSITION_TRIGGER_OFF_TIME { get; }

            public static EnumDefinition Definition { get; }

            static PositionTriggerMode()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10558u, "PositionTriggerMode", 2u, false, default(FileSourceEnum));

                // Value 0 is the first entry, so a zero-initialised code maps to
                // POSITION_TRIGGER_CAM_DISABLED.
                POSITION_TRIGGER_CAM_DISABLED = new EnumEntry(0, "POSITION_TRIGGER_CAM_DISABLED", entries, Definition);
                entries.Add(POSITION_TRIGGER_CAM_DISABLED);
                POSITION_TRIGGER_OFF_ON = new EnumEntry(1, "POSITION_TRIGGER_OFF_ON", entries, Definition);
                entries.Add(POSITION_TRIGGER_OFF_ON);
                POSITION_TRIGGER_ON_TIME = new EnumEntry(2, "POSITION_TRIGGER_ON_TIME", entries, Definition);
                entries.Add(POSITION_TRIGGER_ON_TIME);
                POSITION_TRIGGER_OFF_TIME = new EnumEntry(3, "POSITION_TRIGGER_OFF_TIME", entries, Definition);
                entries.Add(POSITION_TRIGGER_OFF_TIME);
            }
        }


        /// <summary>
        /// Values 0, 1 and 2 also match list indices. Value 0 is POSITION_TRIGGER_BOTH, so a
        /// zero-initialised direction selects both directions.
        /// </summary>
        public static class PositionTriggerDirection
        {
            public static EnumEntry POSITION_TRIGGER_BOTH { get; }

            public static EnumEntry POSITION_TRIGGER_POSITIVE { get; }

            public static EnumEntry POSITION_TRIGGER_NEGATIVE { get; }

            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Same construction order as the unit classes: the list, then the Definition with id
            /// 10559, then the three entries, each added right after it is built.
            /// </summary>
            static PositionTriggerDirection()
            {
                var entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 10559u, "PositionTriggerDirection", 2u, false, default(FileSourceEnum));

                POSITION_TRIGGER_BOTH = new EnumEntry(0, "POSITION_TRIGGER_BOTH", entries, Definition);
                entries.Add(POSITION_TRIGGER_BOTH);
                POSITION_TRIGGER_POSITIVE = new EnumEntry(1, "POSITION_TRIGGER_POSITIVE", entries, Definition);
                entries.Add(POSITION_TRIGGER_POSITIVE);
                POSITION_TRIGGER_NEGATIVE = new EnumEntry(2, "POSITION_TRIGGER_NEGATIVE", entries, Definition);
                entries.Add(POSITION_TRIGGER_NEGATIVE);
            }
        }


        public static partial class PositionTriggerSource
        {
            /// <summary>
            /// These are get-only auto-properties, so C# lets them be assigned only during this
            /// class's static initialization. The class is declared partial, so that initialization
            /// may sit in another declaration of the same class.
            /// </summary>
            public static EnumEntry POSITION_TRIGGER_ENCODER_PRIMARY { get; }

            public static EnumEntry POSITION_TRIGGER_ENCODER_SECONDARY { get; }

            public static EnumEntry POSITION_TRIGGER_POSITION_REFERENCE { get; }

            public static EnumEntry POSITION_TRIGGER_ENCODER_NONE { get; }

            /// <summary>
            /// As in the other classes, this is the descriptor that the entries of this class are
            /// expected to share.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
