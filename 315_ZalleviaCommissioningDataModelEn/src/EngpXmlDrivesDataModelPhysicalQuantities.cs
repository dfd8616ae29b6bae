namespace Zallevia.Commissioning.DataModel.EngpXml
{
    using System.Collections.Generic;

    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.GeneratorClasses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

    // ReSharper disable once InconsistentNaming
    internal static class EngpXmlDrivesDataModelPhysicalQuantities
    {
        /// <summary>
        /// Stores all information about the "Position" <see cref="IPhysicalQuantityDefinition"/>.
        /// </summary>
        public static class Position
        {
            #region Construction

            /// <summary>
            /// Runs once, on the first access to any member of Position. Each nested class has its
            /// own static constructor, so touching Speed never builds the Position units, and the
            /// other way round. The order inside matters: Definition must be assigned before any
            /// unit is created, because every unit takes Definition as its owning quantity.
            /// </summary>
            static Position()
            {
                // This list collects the units of Position in the order they are added below. That
                // order is the only order the code gives them, so keep the Add calls in the
                // sequence the units should be listed.
                var unitsListPosition = new List<IPhysicalUnitDefinition>();

                // Must stay equal to the Symbol property further down, which returns its own
                // literal "x" rather than this constant. Changing one without the other gives the
                // definition and the property different symbols.
                const string symbolPosition = "x";

                // Definition gets the units list while the list is still empty. The units cannot
                // exist yet, since each one needs this Definition in its constructor. The list is
                // filled only after this call. Whatever reads the units off the definition relies
                // on this same list instance being filled in the statements below.
                Definition = new GeneratorPhysicalQuantityDefinition(
                    1u,
                    (LocalizedString)"Position",
                    (LocalizedString)symbolPosition,
                    unitsListPosition);

                // Unit ids follow the scheme ten times the quantity id plus a slot: Position is 1,
                // so its units are 10 to 17. Each slot means the same kind of unit in every
                // quantity. Slot 4 is radian-based (14, 24, 34, 44), slot 5 degree-based, slot 6
                // metre-based and slot 7 inch-based. Slot 3 holds the per-minute revolution unit
                // for speed, acceleration and jerk, and is left unused here. The scheme keeps ids
                // of different quantities from colliding. A new unit should take a free slot in
                // its own decade rather than renumber an existing one.
                IncrementInternal = new GeneratorPhysicalUnitDefinition(
                    10u,
                    (LocalizedString)"IncrementInternal",
                    (LocalizedString)"Inci",
                    Definition,
                    null);
                // Each unit is added right after it is built. A unit created but not added still
                // points at Definition, but does not appear in the definition's units list.
                unitsListPosition.Add(IncrementInternal);

                // Increment (Inc) and IncrementInternal (Inci) are separate units with separate
                // ids, 11 and 10. The same pair appears in every quantity, at slots 1 and 0.
                Increment = new GeneratorPhysicalUnitDefinition(
                    11u,
                    (LocalizedString)"Increment",
                    (LocalizedString)"Inc",
                    Definition,
                    null);
                unitsListPosition.Add(Increment);

                Revolution = new GeneratorPhysicalUnitDefinition(
                    12u,
                    (LocalizedString)"Revolution",
                    (LocalizedString)"r",
                    Definition,
                    null);
                unitsListPosition.Add(Revolution);

                // The name string "Radiant" and the property name are spelled alike on purpose. In
                // each unit the first string matches the property it is stored in, so renaming one
                // alone breaks that match.
                Radiant = new GeneratorPhysicalUnitDefinition(
                    14u,
                    (LocalizedString)"Radiant",
                    (LocalizedString)"rad",
                    Definition,
                    null);
                unitsListPosition.Add(Radiant);

                Degree = new GeneratorPhysicalUnitDefinition(
                    15u,
                    (LocalizedString)"Degree",
                    (LocalizedString)"°",
                    Definition,
                    null);
                unitsListPosition.Add(Degree);

                Meter = new GeneratorPhysicalUnitDefinition(
                    16u,
                    (LocalizedString)"Meter",
                    (LocalizedString)"m",
                    Definition,
                    null);
                unitsListPosition.Add(Meter);

                Inch = new GeneratorPhysicalUnitDefinition(
                    17u,
                    (LocalizedString)"Inch",
                    (LocalizedString)"in",
                    Definition,
                    null);
                unitsListPosition.Add(Inch);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the symbol of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static string Symbol => "x";

            /// <summary>
            /// Gets the IncrementInternal <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternal { get; }

            /// <summary>
            /// Gets the Increment <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Increment { get; }

            /// <summary>
            /// Gets the Revolution <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Revolution { get; }

            /// <summary>
            /// Gets the Radiant <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Radiant { get; }

            /// <summary>
            /// Gets the Degree <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Degree { get; }

            /// <summary>
            /// Gets the Meter <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Meter { get; }

            /// <summary>
            /// Gets the Inch <see cref="IPhysicalUnitDefinition"/> of the position <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition Inch { get; }

            #endregion
        }

        /// <summary>
        /// Stores all information about the "Speed" <see cref="IPhysicalQuantityDefinition"/>.
        /// </summary>
        public static class Speed
        {
            #region Construction

            /// <summary>
            /// Speed is quantity id 2, so its unit ids run from 20 to 28. Like Position, all of
            /// them are created only on the first access to Speed.
            /// </summary>
            static Speed()
            {
                var unitsListSpeed = new List<IPhysicalUnitDefinition>();

                // Kept in step with the Symbol property, which repeats "v" as its own literal.
                const string symbolSpeed = "v";

                // The empty list is passed here and filled afterwards, for the same reason as in
                // Position: the units need this Definition first.
                Definition = new GeneratorPhysicalQuantityDefinition(
                    2u,
                    (LocalizedString)"Speed",
                    (LocalizedString)symbolSpeed,
                    unitsListSpeed);

                IncrementInternalPerS = new GeneratorPhysicalUnitDefinition(
                    20u,
                    (LocalizedString)"IncrementInternalPerS",
                    (LocalizedString)"Inci/s",
                    Definition,
                    null);
                unitsListSpeed.Add(IncrementInternalPerS);

                IncrementPerS = new GeneratorPhysicalUnitDefinition(
                    21u,
                    (LocalizedString)"IncrementPerS",
                    (LocalizedString)"Inc/s",
                    Definition,
                    null);
                unitsListSpeed.Add(IncrementPerS);

                RevolutionPerS = new GeneratorPhysicalUnitDefinition(
                    22u,
                    (LocalizedString)"RevolutionPerS",
                    (LocalizedString)"r/s",
                    Definition,
                    null);
                unitsListSpeed.Add(RevolutionPerS);

                // Slot 3 of the speed decade (23) is "rpm", the per-minute form of revolution
                // speed. The acceleration and jerk decades use slot 3 for the matching rpm/s and
                // rpm/s² units.
                RevolutionPerMIn = new GeneratorPhysicalUnitDefinition(
                    23u,
                    (LocalizedString)"RevolutionPerMIn",
                    (LocalizedString)"rpm",
                    Definition,
                    null);
                unitsListSpeed.Add(RevolutionPerMIn);

                RadiantPerS = new GeneratorPhysicalUnitDefinition(
                    24u,
                    (LocalizedString)"RadiantPerS",
                    (LocalizedString)"rad/s",
                    Definition,
                    null);
                unitsListSpeed.Add(RadiantPerS);

                DegreePerS = new GeneratorPhysicalUnitDefinition(
                    25u,
                    (LocalizedString)"DegreePerS",
                    (LocalizedString)"°/s",
                    Definition,
                    null);
                unitsListSpeed.Add(DegreePerS);

                MeterPerS = new GeneratorPhysicalUnitDefinition(
                    26u,
                    (LocalizedString)"MeterPerS",
                    (LocalizedString)"m/s",
                    Definition,
                    null);
                unitsListSpeed.Add(MeterPerS);

                InchPerS = new GeneratorPhysicalUnitDefinition(
                    27u,
                    (LocalizedString)"InchPerS",
                    (LocalizedString)"in/s",
                    Definition,
                    null);
                unitsListSpeed.Add(InchPerS);

                // Slot 8 (28) exists for Speed and Acceleration only. Position and Jerk have no
                // millimetre unit, so ids 18 and 48 are not used.
                MillimetrePerS = new GeneratorPhysicalUnitDefinition(
                    28u,
                    (LocalizedString)"MillimetrePerS",
                    (LocalizedString)"mm/s",
                    Definition,
                    null);
                unitsListSpeed.Add(MillimetrePerS);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the speed <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the symbol of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static string Symbol => "v";

            /// <summary>
            /// Gets the IncrementInternalPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS { get; }

            /// <summary>
            /// Gets the IncrementPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS { get; }

            /// <summary>
            /// Gets the RevolutionPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS { get; }

            /// <summary>
            /// Gets the RevolutionPerMIn <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMIn { get; }

            /// <summary>
            /// Gets the RadiantPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS { get; }

            /// <summary>
            /// Gets the DegreePerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS { get; }

            /// <summary>
            /// Gets the MeterPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS { get; }

            /// <summary>
            /// Gets the InchPerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS { get; }

            /// <summary>
            /// Gets the MillimetrePerS <see cref="IPhysicalUnitDefinition"/> of the speed physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition MillimetrePerS { get; }

            #endregion
        }

        /// <summary>
        /// Stores all information about the "Acceleration" <see cref="IPhysicalQuantityDefinition"/>.
        /// </summary>
        public static class Acceleration
        {
            #region Construction

            /// <summary>
            /// Acceleration is quantity id 3 with unit ids 30 to 38. Each slot matches the speed
            /// unit one step up: for example 32 r/s² pairs with 22 r/s, and 36 m/s² with 26 m/s.
            /// </summary>
            static Acceleration()
            {
                var unitsListAcceleration = new List<IPhysicalUnitDefinition>();

                // Must match the Symbol property "a" below, which does not read this constant.
                const string symbolAcceleration = "a";

                // The list is handed over while empty and filled by the Add calls that follow.
                // Definition must exist before the units that reference it.
                Definition = new GeneratorPhysicalQuantityDefinition(
                    3u,
                    (LocalizedString)"Acceleration",
                    (LocalizedString)symbolAcceleration,
                    unitsListAcceleration);

                IncrementInternalPerS2 = new GeneratorPhysicalUnitDefinition(
                    30u,
                    (LocalizedString)"IncrementInternalPerS2",
                    (LocalizedString)"Inci/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(IncrementInternalPerS2);

                IncrementPerS2 = new GeneratorPhysicalUnitDefinition(
                    31u,
                    (LocalizedString)"IncrementPerS2",
                    (LocalizedString)"Inc/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(IncrementPerS2);

                RevolutionPerS2 = new GeneratorPhysicalUnitDefinition(
                    32u,
                    (LocalizedString)"RevolutionPerS2",
                    (LocalizedString)"r/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(RevolutionPerS2);

                // "rpm/s" is the per-second rate of the rpm speed unit, so it takes slot 3 (33) to
                // line up with 23.
                RevolutionPerMInS = new GeneratorPhysicalUnitDefinition(
                    33u,
                    (LocalizedString)"RevolutionPerMInS",
                    (LocalizedString)"rpm/s",
                    Definition,
                    null);
                unitsListAcceleration.Add(RevolutionPerMInS);

                RadiantPerS2 = new GeneratorPhysicalUnitDefinition(
                    34u,
                    (LocalizedString)"RadiantPerS2",
                    (LocalizedString)"rad/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(RadiantPerS2);

                DegreePerS2 = new GeneratorPhysicalUnitDefinition(
                    35u,
                    (LocalizedString)"DegreePerS2",
                    (LocalizedString)"°/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(DegreePerS2);

                MeterPerS2 = new GeneratorPhysicalUnitDefinition(
                    36u,
                    (LocalizedString)"MeterPerS2",
                    (LocalizedString)"m/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(MeterPerS2);

                InchPerS2 = new GeneratorPhysicalUnitDefinition(
                    37u,
                    (LocalizedString)"InchPerS2",
                    (LocalizedString)"in/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(InchPerS2);

                // Millimetre-based acceleration, slot 8 (38), matching 28 for speed.
                MillimetrePerS2 = new GeneratorPhysicalUnitDefinition(
                    38u,
                    (LocalizedString)"MillimetrePerS2",
                    (LocalizedString)"mm/s²",
                    Definition,
                    null);
                unitsListAcceleration.Add(MillimetrePerS2);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the acceleration <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the symbol of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static string Symbol => "a";

            /// <summary>
            /// Gets the IncrementInternalPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS2 { get; }

            /// <summary>
            /// Gets the IncrementPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS2 { get; }

            /// <summary>
            /// Gets the RevolutionPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS2 { get; }

            /// <summary>
            /// Gets the RevolutionPerMInS unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMInS { get; }

            /// <summary>
            /// Gets the RadiantPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS2 { get; }

            /// <summary>
            /// Gets the DegreePerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS2 { get; }

            /// <summary>
            /// Gets the MeterPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS2 { get; }

            /// <summary>
            /// Gets the InchPerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS2 { get; }

            /// <summary>
            /// Gets the MillimetrePerS2 unit definition of the acceleration physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition MillimetrePerS2 { get; }

            #endregion
        }

        /// <summary>
        /// Stores all information about the "Jerk" <see cref="IPhysicalQuantityDefinition"/>.
        /// </summary>
        public static class Jerk
        {
            #region Construction

            /// <summary>
            /// Jerk is quantity id 4 with unit ids 40 to 47. Its slots match the acceleration units
            /// one step up: for example 45 °/s³ pairs with 35 °/s². It has eight units, ending at
            /// the inch slot.
            /// </summary>
            static Jerk()
            {
                var unitsListJerk = new List<IPhysicalUnitDefinition>();

                // Must match the Symbol property "j", which holds its own copy of the literal.
                const string symbolJerk = "j";

                // As in the other quantities, the list starts empty here and receives the units
                // only after Definition is assigned.
                Definition = new GeneratorPhysicalQuantityDefinition(
                    4u,
                    (LocalizedString)"Jerk",
                    (LocalizedString)symbolJerk,
                    unitsListJerk);

                IncrementInternalPerS3 = new GeneratorPhysicalUnitDefinition(
                    40u,
                    (LocalizedString)"IncrementInternalPerS3",
                    (LocalizedString)"Inci/s³",
                    Definition,
                    null);
                unitsListJerk.Add(IncrementInternalPerS3);

                IncrementPerS3 = new GeneratorPhysicalUnitDefinition(
                    41u,
                    (LocalizedString)"IncrementPerS3",
                    (LocalizedString)"Inc/s³",
                    Definition,
                    null);
                unitsListJerk.Add(IncrementPerS3);

                RevolutionPerS3 = new GeneratorPhysicalUnitDefinition(
                    42u,
                    (LocalizedString)"RevolutionPerS3",
                    (LocalizedString)"r/s³",
                    Definition,
                    null);
                unitsListJerk.Add(RevolutionPerS3);

                // Slot 3 (43) is "rpm/s²", the second time derivative of rpm, lining up with 33
                // and 23.
                RevolutionPerMInS2 = new GeneratorPhysicalUnitDefinition(
                    43u,
                    (LocalizedString)"RevolutionPerMInS2",
                    (LocalizedString)"rpm/s²",
                    Definition,
                    null);
                unitsListJerk.Add(RevolutionPerMInS2);

                RadiantPerS3 = new GeneratorPhysicalUnitDefinition(
                    44u,
                    (LocalizedString)"RadiantPerS3",
                    (LocalizedString)"rad/s³",
                    Definition,
                    null);
                unitsListJerk.Add(RadiantPerS3);

                DegreePerS3 = new GeneratorPhysicalUnitDefinition(
                    45u,
                    (LocalizedString)"DegreePerS3",
                    (LocalizedString)"°/s³",
                    Definition,
                    null);
                unitsListJerk.Add(DegreePerS3);

                MeterPerS3 = new GeneratorPhysicalUnitDefinition(
                    46u,
                    (LocalizedString)"MeterPerS3",
                    (LocalizedString)"m/s³",
                    Definition,
                    null);
                unitsListJerk.Add(MeterPerS3);

                // The last unit added to Jerk. Any further unit should take a free id in the 40s,
                // such as 48 for a millimetre-based unit, so the slot scheme stays aligned.
                InchPerS3 = new GeneratorPhysicalUnitDefinition(
                    47u,
                    (LocalizedString)"InchPerS3",
                    (LocalizedString)"in/s³",
                    Definition,
                    null);
                unitsListJerk.Add(InchPerS3);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the jerk <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the symbol of the jerk <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static string Symbol => "j";

            /// <summary>
            /// Gets the IncrementInternalPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS3 { get; }

            /// <summary>
            /// Gets the IncrementPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS3 { get; }

            /// <summary>
            /// Gets the RevolutionPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS3 { get; }

            /// <summary>
            /// Gets the RevolutionPerMInS2 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMInS2 { get; }

            /// <summary>
            /// Gets the RadiantPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS3 { get; }

            /// <summary>
            /// Gets the DegreePerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS3 { get; }

            /// <summary>
            /// Gets the MeterPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS3 { get; }

            /// <summary>
            /// Gets the InchPerS3 <see cref="IPhysicalUnitDefinition"/> of the jerk physical quantity <see cref="IPhysicalQuantityDefinition"/>.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS3 { get; }

            #endregion
        }
    }
}
