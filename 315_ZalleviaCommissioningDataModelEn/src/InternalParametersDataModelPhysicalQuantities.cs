using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    /// <summary>
    /// Defines the physical quantities\units for internal parameters of data model.
    /// </summary>
    internal static class InternalParametersDataModelPhysicalQuantities
    {
        /// <summary>
        /// Position is quantity id 1. Its unit ids are 10 to 17, so the tens digit matches the
        /// quantity id. Id 13 is not used here, so it should not be assumed free without checking
        /// the other quantities.
        /// </summary>
        public static class Position
        {
            /// <summary>
            /// Gets the definition of the quantity.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the internal increment unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternal { get; }

            /// <summary>
            /// Gets the increment unit.
            /// </summary>
            public static IPhysicalUnitDefinition Increment { get; }

            /// <summary>
            /// Gets the revolution unit.
            /// </summary>
            public static IPhysicalUnitDefinition Revolution { get; }

            /// <summary>
            /// Gets the radiant unit.
            /// </summary>
            public static IPhysicalUnitDefinition Radiant { get; }

            /// <summary>
            /// Gets the degree unit.
            /// </summary>
            public static IPhysicalUnitDefinition Degree { get; }

            /// <summary>
            /// Gets the meter unit.
            /// </summary>
            public static IPhysicalUnitDefinition Meter { get; }

            /// <summary>
            /// Gets the inch unit.
            /// </summary>
            public static IPhysicalUnitDefinition Inch { get; }

            /// <summary>
            /// The static constructor runs once, before the first access to any member of Position.
            /// Every property below is get-only, so it can be assigned only here.
            /// </summary>
            static Position()
            {
                // The list starts empty and is passed to the quantity definition straight away.
                // The units are added afterwards, because each unit constructor needs Definition
                // as an argument.
                List<IPhysicalUnitDefinition> unitList = new List<IPhysicalUnitDefinition>();
                // Definition must be assigned before any unit is built. A unit created earlier
                // would receive a null Definition, since the static property still holds its
                // default.
                Definition =
                    new GeneratorPhysicalQuantityDefinition(1, (LocalizedString)"Position",
                    (LocalizedString)"x", unitList);

                // The ids are set by hand and must not repeat, here or in the other quantities.
                // Keep Add directly after each assignment so the list order follows the
                // declaration order.
                IncrementInternal =
                    new GeneratorPhysicalUnitDefinition(10, (LocalizedString)"IncrementInternal",
                    (LocalizedString)"Inci", Definition);
                // The order of additions is the order of units in the list. IncrementInternal
                // comes first in all four quantities.
                unitList.Add(IncrementInternal);

                Increment =
                    new GeneratorPhysicalUnitDefinition(11, (LocalizedString)"Increment",
                    (LocalizedString)"Inc", Definition);
                unitList.Add(Increment);

                Revolution =
                    new GeneratorPhysicalUnitDefinition(12, (LocalizedString)"Revolution",
                    (LocalizedString)"r", Definition);
                unitList.Add(Revolution);

                Radiant =
                    new GeneratorPhysicalUnitDefinition(14, (LocalizedString)"Radiant",
                    (LocalizedString)"rad", Definition);
                unitList.Add(Radiant);

                Degree =
                    new GeneratorPhysicalUnitDefinition(15, (LocalizedString)"Degree",
                    (LocalizedString)"°", Definition);
                unitList.Add(Degree);

                Meter =
                    new GeneratorPhysicalUnitDefinition(16, (LocalizedString)"Meter",
                    (LocalizedString)"m", Definition);
                unitList.Add(Meter);

                Inch =
                    new GeneratorPhysicalUnitDefinition(17, (LocalizedString)"Inch",
                    (LocalizedString)"in", Definition);
                // Position has no millimetre unit, unlike Speed and Acceleration. Inch is
                // therefore the last entry, with id 17.
                unitList.Add(Inch);
            }

            /// <summary>
            /// Gets the symbol for position.
            /// </summary>
            public static string Symbol => "x";
        }

        /// <summary>
        /// Speed is quantity id 2 and uses unit ids 20 to 28. It is the only quantity whose ids run
        /// without a gap and which has both rpm and mm/s.
        /// </summary>
        public static class Speed
        {
            /// <summary>
            /// Gets the definition of the quantity.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the internal increment per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS { get; }

            /// <summary>
            /// Gets the increment per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS { get; }

            /// <summary>
            /// Gets the revolution per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS { get; }

            /// <summary>
            /// Gets the revolution per minute unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMIn { get; }

            /// <summary>
            /// Gets the radiant per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS { get; }

            /// <summary>
            /// Gets the degree per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS { get; }

            /// <summary>
            /// Gets the meter per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS { get; }

            /// <summary>
            /// Gets the inch per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS { get; }

            /// <summary>
            /// Gets the millimetre per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition MillimetrePerS { get; }

            /// <summary>
            /// Definition is set before any unit, for the same reason as in Position. Each unit's
            /// constructor takes Definition, so reordering these steps would hand a null to the
            /// early units.
            /// </summary>
            static Speed()
            {
                List<IPhysicalUnitDefinition> unitList = new List<IPhysicalUnitDefinition>();
                Definition =
                    new GeneratorPhysicalQuantityDefinition(2, (LocalizedString)"Speed",
                    (LocalizedString)"v", unitList);

                IncrementInternalPerS =
                    new GeneratorPhysicalUnitDefinition(20, (LocalizedString)"IncrementInternalPerS",
                    (LocalizedString)"Inci/s", Definition);
                unitList.Add(IncrementInternalPerS);

                IncrementPerS =
                    new GeneratorPhysicalUnitDefinition(21, (LocalizedString)"IncrementPerS",
                    (LocalizedString)"Inc/s", Definition);
                unitList.Add(IncrementPerS);

                RevolutionPerS =
                    new GeneratorPhysicalUnitDefinition(22, (LocalizedString)"RevolutionPerS",
                    (LocalizedString)"r/s", Definition);
                unitList.Add(RevolutionPerS);

                // This is the only speed unit per minute rather than per second. Its place after
                // r/s and before rad/s matches the order of the user unit systems.
                RevolutionPerMIn =
                    new GeneratorPhysicalUnitDefinition(23, (LocalizedString)"RevolutionPerMIn",
                   (LocalizedString)"rpm", Definition);
                unitList.Add(RevolutionPerMIn);

                RadiantPerS =
                   new GeneratorPhysicalUnitDefinition(24, (LocalizedString)"RadiantPerS",
                   (LocalizedString)"rad/s", Definition);
                unitList.Add(RadiantPerS);

                DegreePerS =
                    new GeneratorPhysicalUnitDefinition(25, (LocalizedString)"DegreePerS",
                    (LocalizedString)"°/s", Definition);
                unitList.Add(DegreePerS);

                MeterPerS =
                    new GeneratorPhysicalUnitDefinition(26, (LocalizedString)"MeterPerS",
                    (LocalizedString)"m/s", Definition);
                unitList.Add(MeterPerS);

                InchPerS =
                    new GeneratorPhysicalUnitDefinition(27, (LocalizedString)"InchPerS",
                    (LocalizedString)"in/s", Definition);
                unitList.Add(InchPerS);

                // Millimetre per second comes last, id 28. It has no counterpart among the user
                // unit systems.
                MillimetrePerS =
                    new GeneratorPhysicalUnitDefinition(28, (LocalizedString)"MillimetrePerS",
                    (LocalizedString)"mm/s", Definition);
                unitList.Add(MillimetrePerS);
            }

            /// <summary>
            /// Gets the symbol for speed.
            /// </summary>
            public static string Symbol => "v";
        }

        /// <summary>
        /// Acceleration is quantity id 3 and uses unit ids 30 to 38. The order follows Speed, with
        /// rpm replaced by rpm per second.
        /// </summary>
        public static class Acceleration
        {
            /// <summary>
            /// Gets the definition of the quantity.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the internal increment per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS2 { get; }

            /// <summary>
            /// Gets the increment per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS2 { get; }

            /// <summary>
            /// Gets the revolution per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS2 { get; }

            /// <summary>
            /// Gets the revolution per minute per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMInS { get; }

            /// <summary>
            /// Gets the radiant per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS2 { get; }

            /// <summary>
            /// Gets the degree per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS2 { get; }

            /// <summary>
            /// Gets the meter per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS2 { get; }

            /// <summary>
            /// Gets the inch per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS2 { get; }

            /// <summary>
            /// Gets the millimetre per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition MillimetrePerS2 { get; }

            /// <summary>
            /// Definition must exist before the units, and the list is filled only after it.
            /// </summary>
            static Acceleration()
            {
                List<IPhysicalUnitDefinition> unitList = new List<IPhysicalUnitDefinition>();
                Definition =
                    new GeneratorPhysicalQuantityDefinition(3, (LocalizedString)"Acceleration",
                    (LocalizedString)"a", unitList);

                IncrementInternalPerS2 =
                    new GeneratorPhysicalUnitDefinition(30, (LocalizedString)"IncrementInternalPerS2",
                    (LocalizedString)"Inci/s²", Definition);
                unitList.Add(IncrementInternalPerS2);

                IncrementPerS2 =
                    new GeneratorPhysicalUnitDefinition(31, (LocalizedString)"IncrementPerS2",
                    (LocalizedString)"Inc/s²", Definition);
                unitList.Add(IncrementPerS2);

                RevolutionPerS2 =
                    new GeneratorPhysicalUnitDefinition(32, (LocalizedString)"RevolutionPerS2",
                    (LocalizedString)"r/s²", Definition);
                unitList.Add(RevolutionPerS2);

                // This unit is rpm per second, not revolutions per second squared. It sits at
                // offset 3, where Speed has rpm.
                RevolutionPerMInS =
                    new GeneratorPhysicalUnitDefinition(33, (LocalizedString)"RevolutionPerMInS",
                    (LocalizedString)"rpm/s", Definition);
                unitList.Add(RevolutionPerMInS);

                RadiantPerS2 =
                    new GeneratorPhysicalUnitDefinition(34, (LocalizedString)"RadiantPerS2",
                    (LocalizedString)"rad/s²", Definition);
                unitList.Add(RadiantPerS2);

                DegreePerS2 =
                    new GeneratorPhysicalUnitDefinition(35, (LocalizedString)"DegreePerS2",
                    (LocalizedString)"°/s²", Definition);
                unitList.Add(DegreePerS2);

                MeterPerS2 =
                    new GeneratorPhysicalUnitDefinition(36, (LocalizedString)"MeterPerS2",
                    (LocalizedString)"m/s²", Definition);
                unitList.Add(MeterPerS2);

                InchPerS2 =
                    new GeneratorPhysicalUnitDefinition(37, (LocalizedString)"InchPerS2",
                    (LocalizedString)"in/s²", Definition);
                unitList.Add(InchPerS2);

                // Millimetre per second squared comes last, id 38, as in Speed.
                MillimetrePerS2 =
                    new GeneratorPhysicalUnitDefinition(38, (LocalizedString)"MillimetrePerS2",
                    (LocalizedString)"mm/s²", Definition);
                unitList.Add(MillimetrePerS2);
            }

            /// <summary>
            /// Gets the symbol for acceleration.
            /// </summary>
            public static string Symbol => "a";
        }

        /// <summary>
        /// Jerk is quantity id 4 and uses unit ids 40 to 47. It has no millimetre unit, so its list
        /// has eight entries like Position.
        /// </summary>
        public static class Jerk
        {
            /// <summary>
            /// Gets the definition of the quantity.
            /// </summary>
            public static IPhysicalQuantityDefinition Definition { get; }

            /// <summary>
            /// Gets the internal increment per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementInternalPerS3 { get; }

            /// <summary>
            /// Gets the increment per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition IncrementPerS3 { get; }

            /// <summary>
            /// Gets the revolution per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerS3 { get; }

            /// <summary>
            /// Gets the revolution per minute per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RevolutionPerMInS2 { get; }

            /// <summary>
            /// Gets the radiant per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition RadiantPerS3 { get; }

            /// <summary>
            /// Gets the degree per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition DegreePerS3 { get; }

            /// <summary>
            /// Gets the meter per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition MeterPerS3 { get; }

            /// <summary>
            /// Gets the inch per second per second per second unit.
            /// </summary>
            public static IPhysicalUnitDefinition InchPerS3 { get; }

            /// <summary>
            /// As in the other quantities, the definition is built before its units, and the units
            /// are appended afterwards in id order.
            /// </summary>
            static Jerk()
            {
                List<IPhysicalUnitDefinition> unitList = new List<IPhysicalUnitDefinition>();
                Definition =
                    new GeneratorPhysicalQuantityDefinition(4, (LocalizedString)"Jerk",
                    (LocalizedString)"j", unitList);

                IncrementInternalPerS3 =
                    new GeneratorPhysicalUnitDefinition(40, (LocalizedString)"IncrementInternalPerS3",
                    (LocalizedString)"Inci/s³", Definition);
                unitList.Add(IncrementInternalPerS3);

                IncrementPerS3 =
                    new GeneratorPhysicalUnitDefinition(41, (LocalizedString)"IncrementPerS3",
                    (LocalizedString)"Inc/s³", Definition);
                unitList.Add(IncrementPerS3);

                RevolutionPerS3 =
                    new GeneratorPhysicalUnitDefinition(42, (LocalizedString)"RevolutionPerS3",
                    (LocalizedString)"r/s³", Definition);
                unitList.Add(RevolutionPerS3);

                // This unit is rpm per second squared and sits at offset 3, in line with rpm in
                // Speed and rpm/s in Acceleration.
                RevolutionPerMInS2 =
                    new GeneratorPhysicalUnitDefinition(43, (LocalizedString)"RevolutionPerMInS2",
                    (LocalizedString)"rpm/s²", Definition);
                unitList.Add(RevolutionPerMInS2);

                RadiantPerS3 =
                    new GeneratorPhysicalUnitDefinition(44, (LocalizedString)"RadiantPerS3",
                    (LocalizedString)"rad/s³", Definition);
                unitList.Add(RadiantPerS3);

                DegreePerS3 =
                    new GeneratorPhysicalUnitDefinition(45, (LocalizedString)"DegreePerS3",
                    (LocalizedString)"°/s³", Definition);
                unitList.Add(DegreePerS3);

                MeterPerS3 =
                    new GeneratorPhysicalUnitDefinition(46, (LocalizedString)"MeterPerS3",
                    (LocalizedString)"m/s³", Definition);
                unitList.Add(MeterPerS3);

                InchPerS3 =
                    new GeneratorPhysicalUnitDefinition(47, (LocalizedString)"InchPerS3",
                    (LocalizedString)"in/s³", Definition);
                unitList.Add(InchPerS3);
            }

            /// <summary>
            /// Gets the symbol for jerk.
            /// </summary>
            public static string Symbol => "j";
        }
    }
}
