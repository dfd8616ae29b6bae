namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// The physical quantities
    /// </summary>
    public static class PhysicalQuantities
    {
        /// <summary>
        /// The position
        /// </summary>
        public static class Position
        {
            /// <summary>
            /// Gets the increment internal.
            /// </summary>
            public static PhysicalUnitDefinition IncrementInternal
            {
                get;
            }
            /// <summary>
            /// Gets the increment.
            /// </summary>
            public static PhysicalUnitDefinition Increment
            {
                get;
            }
            /// <summary>
            /// Gets the revolution.
            /// </summary>
            public static PhysicalUnitDefinition Revolution
            {
                get;
            }
            /// <summary>
            /// Gets the radiant.
            /// </summary>
            public static PhysicalUnitDefinition Radiant
            {
                get;
            }
            /// <summary>
            /// Gets the degree.
            /// </summary>
            public static PhysicalUnitDefinition Degree
            {
                get;
            }
            /// <summary>
            /// Gets the metre.
            /// </summary>
            public static PhysicalUnitDefinition Meter
            {
                get;
            }
            /// <summary>
            /// Gets the inch.
            /// </summary>
            public static PhysicalUnitDefinition Inch
            {
                get;
            }
            /// <summary>
            /// Runs once, on first access to any member of Position. Definition and every unit are
            /// get-only auto-properties, so this constructor is the only place they can be set.
            /// </summary>
            static Position()
            {
                // This list is the unit list of the quantity. It is handed to the constructor
                // below while still empty and filled afterwards, so every unit must be added to
                // this same instance.
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 1. Each unit id of a quantity is the quantity id times ten plus a
                // running digit, so Position units lie in 10 to 19.
                PhysicalQuantities.Position.Definition = new PhysicalQuantity (1u, "Position", "x", helperUnits);
                // The unit id 10 is the quantity id 1 times ten plus zero. Quantity ids and unit
                // ids overlap (10 is also the Temperature quantity id), so the two kinds of id
                // must not be looked up in one table.
                PhysicalQuantities.Position.IncrementInternal = new PhysicalUnitDefinition (10u, "IncrementInternal", "Inci");
                // Units are added in ascending id order, and this is the order they have in the
                // unit list.
                helperUnits.Add (PhysicalQuantities.Position.IncrementInternal);
                PhysicalQuantities.Position.Increment = new PhysicalUnitDefinition (11u, "Increment", "Inc");
                helperUnits.Add (PhysicalQuantities.Position.Increment);
                PhysicalQuantities.Position.Revolution = new PhysicalUnitDefinition (12u, "Revolution", "r");
                helperUnits.Add (PhysicalQuantities.Position.Revolution);
                // Id 13 is not used within the Position block. The remaining units keep their own
                // ids, so renumbering them would change the ids read from device data.
                PhysicalQuantities.Position.Radiant = new PhysicalUnitDefinition (14u, "Radiant", "rad");
                helperUnits.Add (PhysicalQuantities.Position.Radiant);
                PhysicalQuantities.Position.Degree = new PhysicalUnitDefinition (15u, "Degree", "°");
                helperUnits.Add (PhysicalQuantities.Position.Degree);
                // The symbol "m" is also the quantity symbol of Mass, so a symbol alone does not
                // tell a metre from a mass.
                PhysicalQuantities.Position.Meter = new PhysicalUnitDefinition (16u, "Meter", "m");
                helperUnits.Add (PhysicalQuantities.Position.Meter);
                PhysicalQuantities.Position.Inch = new PhysicalUnitDefinition (17u, "Inch", "in");
                helperUnits.Add (PhysicalQuantities.Position.Inch);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                // This repeats the symbol passed to Definition in the static constructor. The two
                // literals must be changed together.
                get
                {
                    return "x";
                }
            }
        }
        /// <summary>
        /// The speed
        /// </summary>
        public static class Speed
        {
            /// <summary>
            /// Gets the increment internal per s.
            /// </summary>
            public static PhysicalUnitDefinition IncrementInternalPerS
            {
                get;
            }
            /// <summary>
            /// Gets the increment per s.
            /// </summary>
            public static PhysicalUnitDefinition IncrementPerS
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per s.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerS
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per m in.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerMIn
            {
                get;
            }
            /// <summary>
            /// Gets the radiant per s.
            /// </summary>
            public static PhysicalUnitDefinition RadiantPerS
            {
                get;
            }
            /// <summary>
            /// Gets the degree per s.
            /// </summary>
            public static PhysicalUnitDefinition DegreePerS
            {
                get;
            }
            /// <summary>
            /// Gets the metre per s.
            /// </summary>
            public static PhysicalUnitDefinition MeterPerS
            {
                get;
            }
            /// <summary>
            /// Gets the inch per s.
            /// </summary>
            public static PhysicalUnitDefinition InchPerS
            {
                get;
            }
            /// <summary>
            /// Same pattern as Position: the static constructor sets Definition and all units, and
            /// runs once on first access.
            /// </summary>
            static Speed()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 2, so the unit ids run from 20 (2 × 10 + 0) to 27 (2 × 10 + 7).
                PhysicalQuantities.Speed.Definition = new PhysicalQuantity (2u, "Speed", "v", helperUnits);
                // The unit list keeps the order 20 to 27 because the units are added in that
                // order.
                PhysicalQuantities.Speed.IncrementInternalPerS = new PhysicalUnitDefinition (20u, "IncrementInternalPerS", "Inci/s");
                helperUnits.Add (PhysicalQuantities.Speed.IncrementInternalPerS);
                PhysicalQuantities.Speed.IncrementPerS = new PhysicalUnitDefinition (21u, "IncrementPerS", "Inc/s");
                helperUnits.Add (PhysicalQuantities.Speed.IncrementPerS);
                PhysicalQuantities.Speed.RevolutionPerS = new PhysicalUnitDefinition (22u, "RevolutionPerS", "r/s");
                helperUnits.Add (PhysicalQuantities.Speed.RevolutionPerS);
                // The symbol is "rpm" rather than a composed "r/min". It is shared by no other
                // unit here, but the Acceleration and Jerk symbols build on it ("rpm/s",
                // "rpm/s²").
                PhysicalQuantities.Speed.RevolutionPerMIn = new PhysicalUnitDefinition (23u, "RevolutionPerMIn", "rpm");
                helperUnits.Add (PhysicalQuantities.Speed.RevolutionPerMIn);
                PhysicalQuantities.Speed.RadiantPerS = new PhysicalUnitDefinition (24u, "RadiantPerS", "rad/s");
                helperUnits.Add (PhysicalQuantities.Speed.RadiantPerS);
                PhysicalQuantities.Speed.DegreePerS = new PhysicalUnitDefinition (25u, "DegreePerS", "°/s");
                helperUnits.Add (PhysicalQuantities.Speed.DegreePerS);
                PhysicalQuantities.Speed.MeterPerS = new PhysicalUnitDefinition (26u, "MeterPerS", "m/s");
                helperUnits.Add (PhysicalQuantities.Speed.MeterPerS);
                PhysicalQuantities.Speed.InchPerS = new PhysicalUnitDefinition (27u, "InchPerS", "in/s");
                helperUnits.Add (PhysicalQuantities.Speed.InchPerS);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                // This must equal the "v" passed to Definition above.
                get
                {
                    return "v";
                }
            }
        }
        /// <summary>
        /// The acceleration
        /// </summary>
        public static class Acceleration
        {
            /// <summary>
            /// Gets the increment internal per s2.
            /// </summary>
            public static PhysicalUnitDefinition IncrementInternalPerS2
            {
                get;
            }
            /// <summary>
            /// Gets the increment per s2.
            /// </summary>
            public static PhysicalUnitDefinition IncrementPerS2
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per s2.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerS2
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per m in s.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerMInS
            {
                get;
            }
            /// <summary>
            /// Gets the radiant per s2.
            /// </summary>
            public static PhysicalUnitDefinition RadiantPerS2
            {
                get;
            }
            /// <summary>
            /// Gets the degree per s2.
            /// </summary>
            public static PhysicalUnitDefinition DegreePerS2
            {
                get;
            }
            /// <summary>
            /// Gets the metre per s2.
            /// </summary>
            public static PhysicalUnitDefinition MeterPerS2
            {
                get;
            }
            /// <summary>
            /// Gets the inch per s2.
            /// </summary>
            public static PhysicalUnitDefinition InchPerS2
            {
                get;
            }
            /// <summary>
            /// This constructor sets the acceleration quantity and its units. It runs once on first
            /// access to Acceleration.
            /// </summary>
            static Acceleration()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 3, so the unit ids run from 30 to 37, in the same order as the Speed
                // units (20 to 27) with 10 added.
                PhysicalQuantities.Acceleration.Definition = new PhysicalQuantity (3u, "Acceleration", "a", helperUnits);
                // The symbols use the Unicode superscript two, so text matching must use the same
                // character and not the digit "2".
                PhysicalQuantities.Acceleration.IncrementInternalPerS2 = new PhysicalUnitDefinition (30u, "IncrementInternalPerS2", "Inci/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.IncrementInternalPerS2);
                PhysicalQuantities.Acceleration.IncrementPerS2 = new PhysicalUnitDefinition (31u, "IncrementPerS2", "Inc/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.IncrementPerS2);
                PhysicalQuantities.Acceleration.RevolutionPerS2 = new PhysicalUnitDefinition (32u, "RevolutionPerS2", "r/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.RevolutionPerS2);
                // This is a speed in rpm per second, not a per-square-second unit like its
                // neighbours. Conversions must treat it as minutes times seconds.
                PhysicalQuantities.Acceleration.RevolutionPerMInS = new PhysicalUnitDefinition (33u, "RevolutionPerMInS", "rpm/s");
                helperUnits.Add (PhysicalQuantities.Acceleration.RevolutionPerMInS);
                PhysicalQuantities.Acceleration.RadiantPerS2 = new PhysicalUnitDefinition (34u, "RadiantPerS2", "rad/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.RadiantPerS2);
                PhysicalQuantities.Acceleration.DegreePerS2 = new PhysicalUnitDefinition (35u, "DegreePerS2", "°/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.DegreePerS2);
                PhysicalQuantities.Acceleration.MeterPerS2 = new PhysicalUnitDefinition (36u, "MeterPerS2", "m/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.MeterPerS2);
                PhysicalQuantities.Acceleration.InchPerS2 = new PhysicalUnitDefinition (37u, "InchPerS2", "in/s²");
                helperUnits.Add (PhysicalQuantities.Acceleration.InchPerS2);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                // This must equal the "a" passed to Definition above.
                get
                {
                    return "a";
                }
            }
        }
        /// <summary>
        /// The jerk
        /// </summary>
        public static class Jerk
        {
            /// <summary>
            /// Gets the increment internal per s3.
            /// </summary>
            public static PhysicalUnitDefinition IncrementInternalPerS3
            {
                get;
            }
            /// <summary>
            /// Gets the increment per s3.
            /// </summary>
            public static PhysicalUnitDefinition IncrementPerS3
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per s3.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerS3
            {
                get;
            }
            /// <summary>
            /// Gets the revolution per m in s2.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerMInS2
            {
                get;
            }
            /// <summary>
            /// Gets the radiant per s3.
            /// </summary>
            public static PhysicalUnitDefinition RadiantPerS3
            {
                get;
            }
            /// <summary>
            /// Gets the degree per s3.
            /// </summary>
            public static PhysicalUnitDefinition DegreePerS3
            {
                get;
            }
            /// <summary>
            /// Gets the metre per s3.
            /// </summary>
            public static PhysicalUnitDefinition MeterPerS3
            {
                get;
            }
            /// <summary>
            /// Gets the inch per s3.
            /// </summary>
            public static PhysicalUnitDefinition InchPerS3
            {
                get;
            }
            /// <summary>
            /// This constructor sets the jerk quantity and its units. It runs once on first access
            /// to Jerk.
            /// </summary>
            static Jerk()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 4, so the unit ids run from 40 to 47. They mirror Acceleration's 30
                // to 37 one derivative higher.
                PhysicalQuantities.Jerk.Definition = new PhysicalQuantity (4u, "Jerk", "j", helperUnits);
                // The symbols use the Unicode superscript three.
                PhysicalQuantities.Jerk.IncrementInternalPerS3 = new PhysicalUnitDefinition (40u, "IncrementInternalPerS3", "Inci/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.IncrementInternalPerS3);
                PhysicalQuantities.Jerk.IncrementPerS3 = new PhysicalUnitDefinition (41u, "IncrementPerS3", "Inc/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.IncrementPerS3);
                PhysicalQuantities.Jerk.RevolutionPerS3 = new PhysicalUnitDefinition (42u, "RevolutionPerS3", "r/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.RevolutionPerS3);
                // This unit is rpm per square second, following the mixed minute and second
                // pattern of RevolutionPerMInS.
                PhysicalQuantities.Jerk.RevolutionPerMInS2 = new PhysicalUnitDefinition (43u, "RevolutionPerMInS2", "rpm/s²");
                helperUnits.Add (PhysicalQuantities.Jerk.RevolutionPerMInS2);
                PhysicalQuantities.Jerk.RadiantPerS3 = new PhysicalUnitDefinition (44u, "RadiantPerS3", "rad/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.RadiantPerS3);
                PhysicalQuantities.Jerk.DegreePerS3 = new PhysicalUnitDefinition (45u, "DegreePerS3", "°/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.DegreePerS3);
                PhysicalQuantities.Jerk.MeterPerS3 = new PhysicalUnitDefinition (46u, "MeterPerS3", "m/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.MeterPerS3);
                PhysicalQuantities.Jerk.InchPerS3 = new PhysicalUnitDefinition (47u, "InchPerS3", "in/s³");
                helperUnits.Add (PhysicalQuantities.Jerk.InchPerS3);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                // This must equal the "j" passed to Definition above.
                get
                {
                    return "j";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the electric current.
        /// </summary>
        public static class Current
        {
            /// <summary>
            /// Gets the ampere.
            /// </summary>
            public static PhysicalUnitDefinition Ampere
            {
                get;
            }
            /// <summary>
            /// Gets the milliampere.
            /// </summary>
            public static PhysicalUnitDefinition Milliampere
            {
                get;
            }
            /// <summary>
            /// This constructor sets the current quantity and its units. It runs once on first
            /// access to Current.
            /// </summary>
            static Current()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 5, so the unit ids are 50 and 51.
                PhysicalQuantities.Current.Definition = new PhysicalQuantity (5u, "Current", "I", helperUnits);
                // The symbol "A" is also the quantity symbol of Area.
                PhysicalQuantities.Current.Ampere = new PhysicalUnitDefinition (50u, "Ampere", "A");
                helperUnits.Add (PhysicalQuantities.Current.Ampere);
                PhysicalQuantities.Current.Milliampere = new PhysicalUnitDefinition (51u, "Milliampere", "mA");
                helperUnits.Add (PhysicalQuantities.Current.Milliampere);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "I" passed to Definition above.
                    return "I";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the electric voltage.
        /// </summary>
        public static class Voltage
        {
            /// <summary>
            /// Gets the volt.
            /// </summary>
            public static PhysicalUnitDefinition Volt
            {
                get;
            }
            /// <summary>
            /// Gets the millivolt.
            /// </summary>
            public static PhysicalUnitDefinition Millivolt
            {
                get;
            }
            /// <summary>
            /// This constructor sets the voltage quantity and its units. It runs once on first
            /// access to Voltage.
            /// </summary>
            static Voltage()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 6, so the unit ids are 60 and 61. The quantity symbol is "U", not
                // "V". "V" is the unit symbol.
                PhysicalQuantities.Voltage.Definition = new PhysicalQuantity (6u, "Voltage", "U", helperUnits);
                PhysicalQuantities.Voltage.Volt = new PhysicalUnitDefinition (60u, "Volt", "V");
                helperUnits.Add (PhysicalQuantities.Voltage.Volt);
                PhysicalQuantities.Voltage.Millivolt = new PhysicalUnitDefinition (61u, "Millivolt", "mV");
                helperUnits.Add (PhysicalQuantities.Voltage.Millivolt);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "U" passed to Definition above.
                    return "U";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the time.
        /// </summary>
        public static class Time
        {
            /// <summary>
            /// Gets the seconds.
            /// </summary>
            public static PhysicalUnitDefinition Seconds
            {
                get;
            }
            /// <summary>
            /// Gets the milliseconds.
            /// </summary>
            public static PhysicalUnitDefinition Milliseconds
            {
                get;
            }
            /// <summary>
            /// Gets the microseconds.
            /// </summary>
            public static PhysicalUnitDefinition Microseconds
            {
                get;
            }
            /// <summary>
            /// Gets the nanoseconds.
            /// </summary>
            public static PhysicalUnitDefinition Nanoseconds
            {
                get;
            }
            /// <summary>
            /// This constructor sets the time quantity and its units. It runs once on first access
            /// to Time.
            /// </summary>
            static Time()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 7, so the unit ids run from 70 to 73, from the largest unit (s) down
                // to the smallest (ns).
                PhysicalQuantities.Time.Definition = new PhysicalQuantity (7u, "Time", "t", helperUnits);
                PhysicalQuantities.Time.Seconds = new PhysicalUnitDefinition (70u, "Seconds", "s");
                helperUnits.Add (PhysicalQuantities.Time.Seconds);
                PhysicalQuantities.Time.Milliseconds = new PhysicalUnitDefinition (71u, "Milliseconds", "ms");
                helperUnits.Add (PhysicalQuantities.Time.Milliseconds);
                // The symbol uses the ASCII "us", not the micro sign, so a match against "µs" will
                // not find this unit.
                PhysicalQuantities.Time.Microseconds = new PhysicalUnitDefinition (72u, "Microseconds", "us");
                helperUnits.Add (PhysicalQuantities.Time.Microseconds);
                PhysicalQuantities.Time.Nanoseconds = new PhysicalUnitDefinition (73u, "Nanoseconds", "ns");
                helperUnits.Add (PhysicalQuantities.Time.Nanoseconds);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "t" passed to Definition above.
                    return "t";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Torque.
        /// </summary>
        public static class Moment
        {
            /// <summary>
            /// Gets the newtonmeter.
            /// </summary>
            public static PhysicalUnitDefinition Newtonmeter
            {
                get;
            }
            /// <summary>
            /// This constructor sets the torque quantity and its single unit. It runs once on first
            /// access to Moment.
            /// </summary>
            static Moment()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 8, so the unit id is 80. The class is named Moment, but its unit is
                // a torque in Nm.
                PhysicalQuantities.Moment.Definition = new PhysicalQuantity (8u, "Moment", "M", helperUnits);
                PhysicalQuantities.Moment.Newtonmeter = new PhysicalUnitDefinition (80u, "Newtonmeter", "Nm");
                helperUnits.Add (PhysicalQuantities.Moment.Newtonmeter);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "M" passed to Definition above.
                    return "M";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Percentage.
        /// </summary>
        public static class Percent
        {
            /// <summary>
            /// Gets the percent.
            /// </summary>
            public static PhysicalUnitDefinition percent
            {
                get;
            }
            /// <summary>
            /// This constructor sets the percent quantity and its single unit. It runs once on
            /// first access to Percent.
            /// </summary>
            static Percent()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 9, so the unit id is 90. Here the quantity symbol and the unit
                // symbol are both "%", so the symbol does not say whether a quantity or a unit is
                // meant.
                PhysicalQuantities.Percent.Definition = new PhysicalQuantity (9u, "Percent", "%", helperUnits);
                // The property name is lower-case "percent", which differs from the class name
                // Percent only by case. The name string matches the property.
                PhysicalQuantities.Percent.percent = new PhysicalUnitDefinition (90u, "percent", "%");
                helperUnits.Add (PhysicalQuantities.Percent.percent);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "%" passed to Definition above.
                    return "%";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Temperature.
        /// </summary>
        public static class Temperature
        {
            /// <summary>
            /// Gets the celsius.
            /// </summary>
            public static PhysicalUnitDefinition Celsius
            {
                get;
            }
            /// <summary>
            /// This constructor sets the temperature quantity and its single unit. It runs once on
            /// first access to Temperature.
            /// </summary>
            static Temperature()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 10, the first two-digit quantity id, so the unit id becomes 100 (10
                // × 10 + 0). This is also the first three-digit unit id.
                PhysicalQuantities.Temperature.Definition = new PhysicalQuantity (10u, "Temperature", "T", helperUnits);
                PhysicalQuantities.Temperature.Celsius = new PhysicalUnitDefinition (100u, "Celsius", "°C");
                helperUnits.Add (PhysicalQuantities.Temperature.Celsius);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "T" passed to Definition above.
                    return "T";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Frequency.
        /// </summary>
        public static class Frequency
        {
            /// <summary>
            /// Gets the hertz.
            /// </summary>
            public static PhysicalUnitDefinition Hertz
            {
                get;
            }
            /// <summary>
            /// Gets the kilohertz.
            /// </summary>
            public static PhysicalUnitDefinition Kilohertz
            {
                get;
            }
            /// <summary>
            /// This constructor sets the frequency quantity and its units. It runs once on first
            /// access to Frequency.
            /// </summary>
            static Frequency()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 11, so the unit ids are 110 and 111.
                PhysicalQuantities.Frequency.Definition = new PhysicalQuantity (11u, "Frequency", "f", helperUnits);
                PhysicalQuantities.Frequency.Hertz = new PhysicalUnitDefinition (110u, "Hertz", "Hz");
                helperUnits.Add (PhysicalQuantities.Frequency.Hertz);
                PhysicalQuantities.Frequency.Kilohertz = new PhysicalUnitDefinition (111u, "Kilohertz", "KHz");
                helperUnits.Add (PhysicalQuantities.Frequency.Kilohertz);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "f" passed to Definition above.
                    return "f";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Capacity.
        /// </summary>
        public static class Capacity
        {
            /// <summary>
            /// Gets the farad.
            /// </summary>
            public static PhysicalUnitDefinition Farad
            {
                get;
            }
            /// <summary>
            /// This constructor sets the capacity quantity and its single unit. It runs once on
            /// first access to Capacity.
            /// </summary>
            static Capacity()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 12, so the unit id is 120.
                PhysicalQuantities.Capacity.Definition = new PhysicalQuantity (12u, "Capacity", "C", helperUnits);
                PhysicalQuantities.Capacity.Farad = new PhysicalUnitDefinition (120u, "Farad", "F");
                helperUnits.Add (PhysicalQuantities.Capacity.Farad);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "C" passed to Definition above.
                    return "C";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Inductance.
        /// </summary>
        public static class Inductance
        {
            /// <summary>
            /// Gets the henry.
            /// </summary>
            public static PhysicalUnitDefinition Henry
            {
                get;
            }
            /// <summary>
            /// This constructor sets the inductance quantity and its single unit. It runs once on
            /// first access to Inductance.
            /// </summary>
            static Inductance()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 13, so the unit id is 130.
                PhysicalQuantities.Inductance.Definition = new PhysicalQuantity (13u, "Inductance", "L", helperUnits);
                PhysicalQuantities.Inductance.Henry = new PhysicalUnitDefinition (130u, "Henry", "H");
                helperUnits.Add (PhysicalQuantities.Inductance.Henry);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "L" passed to Definition above.
                    return "L";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Resistance.
        /// </summary>
        public static class Resistance
        {
            /// <summary>
            /// Gets the ohm.
            /// </summary>
            public static PhysicalUnitDefinition Ohm
            {
                get;
            }
            /// <summary>
            /// This constructor sets the resistance quantity and its single unit. It runs once on
            /// first access to Resistance.
            /// </summary>
            static Resistance()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 14, so the unit id is 140.
                PhysicalQuantities.Resistance.Definition = new PhysicalQuantity (14u, "Resistance", "R", helperUnits);
                // The symbol is the Greek capital omega, a non-ASCII character. Files and fonts
                // that show it must handle Unicode.
                PhysicalQuantities.Resistance.Ohm = new PhysicalUnitDefinition (140u, "Ohm", "Ω");
                helperUnits.Add (PhysicalQuantities.Resistance.Ohm);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "R" passed to Definition above.
                    return "R";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Power.
        /// </summary>
        public static class Power
        {
            /// <summary>
            /// Gets the watt.
            /// </summary>
            public static PhysicalUnitDefinition Watt
            {
                get;
            }
            /// <summary>
            /// This constructor sets the power quantity and its single unit. It runs once on first
            /// access to Power.
            /// </summary>
            static Power()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 15, so the unit id is 150.
                PhysicalQuantities.Power.Definition = new PhysicalQuantity (15u, "Power", "P", helperUnits);
                PhysicalQuantities.Power.Watt = new PhysicalUnitDefinition (150u, "Watt", "W");
                helperUnits.Add (PhysicalQuantities.Power.Watt);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "P" passed to Definition above.
                    return "P";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the product of power and time.
        /// </summary>
        public static class Energy
        {
            /// <summary>
            /// Gets the joule.
            /// </summary>
            public static PhysicalUnitDefinition Joule
            {
                get;
            }
            /// <summary>
            /// Gets the watt second.
            /// </summary>
            public static PhysicalUnitDefinition WattSecond
            {
                get;
            }
            /// <summary>
            /// This constructor sets the energy quantity and its units. It runs once on first
            /// access to Energy.
            /// </summary>
            static Energy()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 16, so the unit ids are 160 and 161. The two units are the same size
                // (1 J = 1 Ws) but keep separate ids.
                PhysicalQuantities.Energy.Definition = new PhysicalQuantity (16u, "Energy", "E", helperUnits);
                // The unit symbol "J" is also the quantity symbol of Inertia.
                PhysicalQuantities.Energy.Joule = new PhysicalUnitDefinition (160u, "Joule", "J");
                helperUnits.Add (PhysicalQuantities.Energy.Joule);
                PhysicalQuantities.Energy.WattSecond = new PhysicalUnitDefinition (161u, "WattSecond", "Ws");
                helperUnits.Add (PhysicalQuantities.Energy.WattSecond);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "E" passed to Definition above.
                    return "E";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the moment of inertia.
        /// </summary>
        public static class Inertia
        {
            /// <summary>
            /// Gets the kilogramm meter2.
            /// </summary>
            public static PhysicalUnitDefinition KilogrammMeter2
            {
                get;
            }
            /// <summary>
            /// This constructor sets the inertia quantity and its single unit. It runs once on
            /// first access to Inertia.
            /// </summary>
            static Inertia()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 17, so the unit id is 170. The quantity symbol "J" is the same as
                // the Joule unit symbol.
                PhysicalQuantities.Inertia.Definition = new PhysicalQuantity (17u, "Inertia", "J", helperUnits);
                PhysicalQuantities.Inertia.KilogrammMeter2 = new PhysicalUnitDefinition (170u, "KilogrammMeter2", "kgm²");
                helperUnits.Add (PhysicalQuantities.Inertia.KilogrammMeter2);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "J" passed to Definition above.
                    return "J";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the RMS voltage.
        /// </summary>
        public static class RMSVoltage
        {
            /// <summary>
            /// Gets the volt rms.
            /// </summary>
            public static PhysicalUnitDefinition VoltRMS
            {
                get;
            }
            /// <summary>
            /// This constructor sets the RMS voltage quantity and its single unit. It runs once on
            /// first access to RMSVoltage.
            /// </summary>
            static RMSVoltage()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 18, so the unit id is 180. This is a quantity of its own, apart from
                // Voltage (id 6), so a value in V and one in Vrms belong to different quantities.
                PhysicalQuantities.RMSVoltage.Definition = new PhysicalQuantity (18u, "RMSVoltage", "Urms", helperUnits);
                PhysicalQuantities.RMSVoltage.VoltRMS = new PhysicalUnitDefinition (180u, "VoltRMS", "Vrms");
                helperUnits.Add (PhysicalQuantities.RMSVoltage.VoltRMS);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "Urms" passed to Definition above.
                    return "Urms";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the RMS current.
        /// </summary>
        public static class RMSCurrent
        {
            /// <summary>
            /// Gets the ampere rms.
            /// </summary>
            public static PhysicalUnitDefinition AmpereRMS
            {
                get;
            }
            /// <summary>
            /// This constructor sets the RMS current quantity and its single unit. It runs once on
            /// first access to RMSCurrent.
            /// </summary>
            static RMSCurrent()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 19, so the unit id is 190. This is apart from Current (id 5) in the
                // same way as RMSVoltage is apart from Voltage.
                PhysicalQuantities.RMSCurrent.Definition = new PhysicalQuantity (19u, "RMSCurrent", "Irms", helperUnits);
                PhysicalQuantities.RMSCurrent.AmpereRMS = new PhysicalUnitDefinition (190u, "AmpereRMS", "Arms");
                helperUnits.Add (PhysicalQuantities.RMSCurrent.AmpereRMS);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "Irms" passed to Definition above.
                    return "Irms";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Torque derivation.
        /// </summary>
        public static class MomentDerivation
        {
            /// <summary>
            /// Gets the newtonmeter per s.
            /// </summary>
            public static PhysicalUnitDefinition NewtonmeterPerS
            {
                get;
            }
            /// <summary>
            /// This constructor sets the torque derivation quantity and its single unit. It runs
            /// once on first access to MomentDerivation.
            /// </summary>
            static MomentDerivation()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 20, so the unit id is 200. The quantity id 20 is the same number as
                // the Speed unit id 20.
                PhysicalQuantities.MomentDerivation.Definition = new PhysicalQuantity (20u, "MomentDerivation", "Md", helperUnits);
                PhysicalQuantities.MomentDerivation.NewtonmeterPerS = new PhysicalUnitDefinition (200u, "NewtonmeterPerS", "Nm/s");
                helperUnits.Add (PhysicalQuantities.MomentDerivation.NewtonmeterPerS);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "Md" passed to Definition above.
                    return "Md";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the Electric current derivation.
        /// </summary>
        public static class CurrentDerivation
        {
            /// <summary>
            /// Gets the ampere per s.
            /// </summary>
            public static PhysicalUnitDefinition AmperePerS
            {
                get;
            }
            /// <summary>
            /// This constructor sets the current derivation quantity and its single unit. It runs
            /// once on first access to CurrentDerivation.
            /// </summary>
            static CurrentDerivation()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 21, so the unit id is 210.
                PhysicalQuantities.CurrentDerivation.Definition = new PhysicalQuantity (21u, "CurrentDerivation", "Id", helperUnits);
                PhysicalQuantities.CurrentDerivation.AmperePerS = new PhysicalUnitDefinition (210u, "AmperePerS", "A/s");
                helperUnits.Add (PhysicalQuantities.CurrentDerivation.AmperePerS);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "Id" passed to Definition above.
                    return "Id";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the integral of I²dt.
        /// </summary>
        public static class EnergyDividedByResistance
        {
            /// <summary>
            /// Gets the ampere squared seconds.
            /// </summary>
            public static PhysicalUnitDefinition AmpereSquaredSeconds
            {
                get;
            }
            /// <summary>
            /// This constructor sets the I²t quantity and its single unit. It runs once on first
            /// access to EnergyDividedByResistance.
            /// </summary>
            static EnergyDividedByResistance()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 22, so the unit id is 220. The unit A²s is energy divided by
                // resistance, since J / Ω = W·s / Ω = A²·s.
                PhysicalQuantities.EnergyDividedByResistance.Definition = new PhysicalQuantity (22u, "EnergyDividedByResistance", "EdivR", helperUnits);
                PhysicalQuantities.EnergyDividedByResistance.AmpereSquaredSeconds = new PhysicalUnitDefinition (220u, "AmpereSquaredSeconds", "A²s");
                helperUnits.Add (PhysicalQuantities.EnergyDividedByResistance.AmpereSquaredSeconds);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "EdivR" passed to Definition above.
                    return "EdivR";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the mass.
        /// </summary>
        public static class Mass
        {
            /// <summary>
            /// Gets the kilogramm.
            /// </summary>
            public static PhysicalUnitDefinition Kilogramm
            {
                get;
            }
            /// <summary>
            /// This constructor sets the mass quantity and its single unit. It runs once on first
            /// access to Mass.
            /// </summary>
            static Mass()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 23, so the unit id is 230. The quantity symbol "m" is the same as
                // the metre unit symbol of Position.
                PhysicalQuantities.Mass.Definition = new PhysicalQuantity (23u, "Mass", "m", helperUnits);
                PhysicalQuantities.Mass.Kilogramm = new PhysicalUnitDefinition (230u, "Kilogramm", "kg");
                helperUnits.Add (PhysicalQuantities.Mass.Kilogramm);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "m" passed to Definition above.
                    return "m";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the position using the drive revolutions..
        /// </summary>
        public static class PositionDrive
        {
            /// <summary>
            /// Gets the revolution drive.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionDrive
            {
                get;
            }
            /// <summary>
            /// This constructor sets the drive position quantity and its single unit. It runs once
            /// on first access to PositionDrive.
            /// </summary>
            static PositionDrive()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 24, so the unit id is 240. This is apart from Position (id 1), so
                // "rDrive" and "r" are different units.
                PhysicalQuantities.PositionDrive.Definition = new PhysicalQuantity (24u, "PositionDrive", "xDrive", helperUnits);
                PhysicalQuantities.PositionDrive.RevolutionDrive = new PhysicalUnitDefinition (240u, "RevolutionDrive", "rDrive");
                helperUnits.Add (PhysicalQuantities.PositionDrive.RevolutionDrive);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "xDrive" passed to Definition above.
                    return "xDrive";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the speed using the motor revolution..
        /// </summary>
        public static class SpeedMotor
        {
            /// <summary>
            /// Gets the revolution per minute motor.
            /// </summary>
            public static PhysicalUnitDefinition RevolutionPerMinuteMotor
            {
                get;
            }
            /// <summary>
            /// This constructor sets the motor speed quantity and its single unit. It runs once on
            /// first access to SpeedMotor.
            /// </summary>
            static SpeedMotor()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 25, so the unit id is 250. This is apart from Speed (id 2), so
                // "rpmMotor" is not the unit "rpm".
                PhysicalQuantities.SpeedMotor.Definition = new PhysicalQuantity (25u, "SpeedMotor", "vMotor", helperUnits);
                PhysicalQuantities.SpeedMotor.RevolutionPerMinuteMotor = new PhysicalUnitDefinition (250u, "RevolutionPerMinuteMotor", "rpmMotor");
                helperUnits.Add (PhysicalQuantities.SpeedMotor.RevolutionPerMinuteMotor);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "vMotor" passed to Definition above.
                    return "vMotor";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the motor constant.
        /// </summary>
        public static class MotorConstant
        {
            /// <summary>
            /// Gets the newtonmeter per ampere effektiv.
            /// </summary>
            public static PhysicalUnitDefinition NewtonmeterPerAmpere_effektiv
            {
                get;
            }
            /// <summary>
            /// This constructor sets the motor constant quantity and its single unit. It runs once
            /// on first access to MotorConstant.
            /// </summary>
            static MotorConstant()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 26, so the unit id is 260. The unit is torque per RMS current, in Nm
                // per Arms.
                PhysicalQuantities.MotorConstant.Definition = new PhysicalQuantity (26u, "MotorConstant", "Km", helperUnits);
                PhysicalQuantities.MotorConstant.NewtonmeterPerAmpere_effektiv = new PhysicalUnitDefinition (260u, "NewtonmeterPerAmpere_effektiv", "Nm/Arms");
                helperUnits.Add (PhysicalQuantities.MotorConstant.NewtonmeterPerAmpere_effektiv);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "Km" passed to Definition above.
                    return "Km";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the area.
        /// </summary>
        public static class Area
        {
            /// <summary>
            /// Gets the square millimeter.
            /// </summary>
            public static PhysicalUnitDefinition squareMillimeter
            {
                get;
            }
            /// <summary>
            /// This constructor sets the area quantity and its single unit. It runs once on first
            /// access to Area.
            /// </summary>
            static Area()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 27, so the unit id is 270. The quantity symbol "A" is the same as
                // the Ampere unit symbol.
                PhysicalQuantities.Area.Definition = new PhysicalQuantity (27u, "Area", "A", helperUnits);
                // The property name starts lower-case, and the name string matches it as written.
                PhysicalQuantities.Area.squareMillimeter = new PhysicalUnitDefinition (270u, "squareMillimeter", "mm²");
                helperUnits.Add (PhysicalQuantities.Area.squareMillimeter);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "A" passed to Definition above.
                    return "A";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the length.
        /// </summary>
        public static class Length
        {
            /// <summary>
            /// Gets the meter cable.
            /// </summary>
            public static PhysicalUnitDefinition MeterCable
            {
                get;
            }
            /// <summary>
            /// This constructor sets the length quantity and its single unit. It runs once on first
            /// access to Length.
            /// </summary>
            static Length()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 28, so the unit id is 280. The metre here ("mCable") is a separate
                // unit from Position.Meter ("m", id 16).
                PhysicalQuantities.Length.Definition = new PhysicalQuantity (28u, "Length", "l", helperUnits);
                PhysicalQuantities.Length.MeterCable = new PhysicalUnitDefinition (280u, "MeterCable", "mCable");
                helperUnits.Add (PhysicalQuantities.Length.MeterCable);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "l" passed to Definition above.
                    return "l";
                }
            }
        }
        /// <summary>
        /// The physical quantity of the encoder resoltion.
        /// </summary>
        public static class EncoderResolution
        {
            /// <summary>
            /// Gets the increments per revolution.
            /// </summary>
            public static PhysicalUnitDefinition IncrementsPerRevolution
            {
                get;
            }
            /// <summary>
            /// This constructor sets the encoder resolution quantity and its single unit. It runs
            /// once on first access to EncoderResolution.
            /// </summary>
            static EncoderResolution()
            {
                List<PhysicalUnitDefinition> helperUnits = new List<PhysicalUnitDefinition>();
                // Quantity id 29, the highest quantity id here, so its unit id 290 is the highest
                // unit id. A new quantity following this pattern would take id 30 and unit ids
                // from 300.
                PhysicalQuantities.EncoderResolution.Definition = new PhysicalQuantity (29u, "EncoderResolution", "EncRes", helperUnits);
                PhysicalQuantities.EncoderResolution.IncrementsPerRevolution = new PhysicalUnitDefinition (290u, "IncrementsPerRevolution", "Inc/r");
                helperUnits.Add (PhysicalQuantities.EncoderResolution.IncrementsPerRevolution);
            }
            /// <summary>
            /// Gets the definition.
            /// </summary>
            public static PhysicalQuantity Definition
            {
                get;
            }
            /// <summary>
            /// Gets the symbol.
            /// </summary>
            public static string Symbol
            {
                get
                {
                    // This must equal the "EncRes" passed to Definition above.
                    return "EncRes";
                }
            }
        }
    }
}
