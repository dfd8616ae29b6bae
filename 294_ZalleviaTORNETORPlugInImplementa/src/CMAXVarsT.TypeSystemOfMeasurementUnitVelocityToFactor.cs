/*
 * Defines nested editor variable types of CMAXVarsT that each hold one choice from a fixed list of
 * named integer entries, plus two composite variables that group other variables by name. Each
 * single-choice class wraps an IntVar: its named constructor builds a ParaEnum of allowed numbers
 * and assigns it to EnumEntries, and the typed Value and IntValue properties read and write that
 * same stored int. The copy constructors hand straight to the base class. The composites,
 * TypeSystemOfMeasurementFactorT and TypeSystemOfMeasurementT, create and Add their members in the
 * named constructor, then set Fixed, and after a copy they rebind their cached member fields by
 * name through SetFields.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    #region Variable Type Classes Definition

    public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
    {
        //#################################################################################################################

        public class TypeSystemOfMeasurementUnitVelocityT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Named constructor: sets DefaultSaveData, fills the allowed entries, then stores "50"
            /// as the starting value. The varFactory argument is not used in this body.
            /// </summary>
            public TypeSystemOfMeasurementUnitVelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // Follow the style of system of measurement style.
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                // The allowed numbers are 50, 51, 55 and 56. They are written as literals rather
                // than taken from SystemOfMeasurementUnitVelocityEnum, so they must be kept in
                // step with that enum by hand. Because the numbers have gaps, such as 52 to 54, a
                // simple range check cannot tell a valid value from an invalid one.
                paraEnum.Add("MeterPerSecond", 50);
                paraEnum.Add("FeetPerSecond", 51);
                paraEnum.Add("DegreePerSecond", 55);
                paraEnum.Add("1000DegreePerSecond", 56);
                // The list is complete before it is assigned to EnumEntries, and it is assigned
                // before the default value is set below.
                EnumEntries = paraEnum;

                // The default is passed as a string and equals the number of the first entry,
                // MeterPerSecond. If the entry list changes, this string must still match one of
                // the numbers added above, or the starting value will not be among the listed
                // choices.
                this.SetValue("50");
            }

            /// <summary>
            /// The copy constructor passes the source to IntVar and adds nothing, so any value,
            /// entries and settings on the copy are whatever the base copy provides.
            /// </summary>
            public TypeSystemOfMeasurementUnitVelocityT(TypeSystemOfMeasurementUnitVelocityT source)
                : base(source)
            { }

            /// <summary>
            /// Copy constructor variant that passes beginInit and excludeExpressions through to the
            /// base unchanged. It is protected, so only this class or derived code can call it.
            /// </summary>
            protected TypeSystemOfMeasurementUnitVelocityT(TypeSystemOfMeasurementUnitVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The validator is attached here rather than in the constructor because it needs the
            /// CalculatorFactory, which only DoInit receives. base.DoInit runs first, so the base
            /// setup is done before the validator is added. The validator is built from the
            /// expression IsEnumValue({this}) and the text InvalidSelection.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null,
                                                                true, calcFactory));
            }

            /// <summary>
            /// Typed view of the stored int. The get casts the int to the enum, and the set casts
            /// the enum back to an int. A C# enum cast does not check that the number is a defined
            /// member, so a stored 52 still comes back as an enum value.
            /// </summary>
            public SystemOfMeasurementUnitVelocityEnum Value
            {
                get
                {
                    return (SystemOfMeasurementUnitVelocityEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            
            /// <summary>
            /// Raw access to the same stored int that Value uses. Writing 55 here and then reading
            /// Value gives the enum member whose number is 55, with no conversion in between.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementUnitAccelerationT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Same pattern as the velocity unit class, with the allowed numbers 60, 61, 65 and 66
            /// and the default "60". The varFactory argument is not used in this body.
            /// </summary>
            public TypeSystemOfMeasurementUnitAccelerationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // Follow the style of system of measurement style.
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("MeterPerSecondSquared", 60);
                paraEnum.Add("FeetPerSecondSquared", 61);
                paraEnum.Add("DegreePerSecondSquared", 65);
                paraEnum.Add("1000DegreePerSecondSquared", 66);
                EnumEntries = paraEnum;

                // "60" matches the first entry, MeterPerSecondSquared. Keep it equal to one of the
                // numbers listed above.
                this.SetValue("60");
            }

            public TypeSystemOfMeasurementUnitAccelerationT(TypeSystemOfMeasurementUnitAccelerationT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementUnitAccelerationT(TypeSystemOfMeasurementUnitAccelerationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Adds the same IsEnumValue({this}) validator as the velocity unit class, after
            /// base.DoInit has run.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null,
                                                                true, calcFactory));
            }

            /// <summary>
            /// The getter casts the stored int to SystemOfMeasurementUnitAccelerationEnum without
            /// checking it, and the setter stores the enum's number.
            /// </summary>
            public SystemOfMeasurementUnitAccelerationEnum Value
            {
                get
                {
                    return (SystemOfMeasurementUnitAccelerationEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementUnitForceRampT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Five allowed numbers, 70, 71, 73, 75 and 76, are added as literals, and the default
            /// is "70". The list has gaps, so 72 and 74 are not among the listed entries.
            /// </summary>
            public TypeSystemOfMeasurementUnitForceRampT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // Follow the style of system of measurement style.
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("NewtonPerSecond", 70);
                paraEnum.Add("KilonewtonPerSecond", 71);
                paraEnum.Add("PoundForcePerSecond", 73);
                paraEnum.Add("NewtonmeterPerSecond", 75);
                paraEnum.Add("PoundForceFootPerSecond", 76);
                EnumEntries = paraEnum;

                // "70" is the number of the first entry, NewtonPerSecond.
                this.SetValue("70");
            }

            public TypeSystemOfMeasurementUnitForceRampT(TypeSystemOfMeasurementUnitForceRampT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementUnitForceRampT(TypeSystemOfMeasurementUnitForceRampT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Attaches the IsEnumValue({this}) validator once the base initialisation has
            /// finished.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null,
                                                                true, calcFactory));
            }

            /// <summary>
            /// Cast-based typed access. IntValue below reads and writes the same int with no cast.
            /// </summary>
            public SystemOfMeasurementUnitForceRampEnum Value
            {
                get
                {
                    return (SystemOfMeasurementUnitForceRampEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementUnitTimeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Time unit choice with only two entries, 80 and 81. The default is "80", the first
            /// entry, Millisecond.
            /// </summary>
            public TypeSystemOfMeasurementUnitTimeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // Follow the style of system of measurement style.
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Millisecond", 80);
                paraEnum.Add("Second", 81);
                EnumEntries = paraEnum;

                // The default must remain one of 80 or 81 unless the entries above change.
                this.SetValue("80");
            }

            public TypeSystemOfMeasurementUnitTimeT(TypeSystemOfMeasurementUnitTimeT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementUnitTimeT(TypeSystemOfMeasurementUnitTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same validator registration as the other unit classes, added after base.DoInit.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null,
                                                                true, calcFactory));
            }

            /// <summary>
            /// The cast does not reject numbers outside 80 and 81, so any int set through IntValue
            /// comes back through this getter.
            /// </summary>
            public SystemOfMeasurementUnitTimeEnum Value
            {
                get
                {
                    return (SystemOfMeasurementUnitTimeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementPositionT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Unlike the four unit classes above, this constructor sets no starting value, and the
            /// class does not override DoInit, so it adds no validator.
            /// </summary>
            public TypeSystemOfMeasurementPositionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                // Each entry number is taken by casting the matching enum member, so the numbers
                // follow the enum definition. The entry names, however, are string literals, and
                // they must be kept equal to the member names by hand.
                paraEnum.Add("MillimeterWith2DecimalPlaces", (int) SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces);
                paraEnum.Add("InchWith3DecimalPlaces", (int) SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces);
                paraEnum.Add("DegreeWith1DecimalPlaces", (int) SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementPositionT(TypeSystemOfMeasurementPositionT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementPositionT(TypeSystemOfMeasurementPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The getter casts the stored int to SystemOfMeasurementPositionEnum, and the setter
            /// stores the enum's number.
            /// </summary>
            public SystemOfMeasurementPositionEnum Value
            {
                get
                {
                    return (SystemOfMeasurementPositionEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementLengthT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Two entries taken from SystemOfMeasurementLengthEnum. As with the position class, no
            /// default is set and no validator is added.
            /// </summary>
            public TypeSystemOfMeasurementLengthT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("MillimeterWith2DecimalPlaces", (int) SystemOfMeasurementLengthEnum.MillimeterWith2DecimalPlaces);
                paraEnum.Add("DegreeWith1DecimalPlaces", (int) SystemOfMeasurementLengthEnum.DegreeWith1DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementLengthT(TypeSystemOfMeasurementLengthT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementLengthT(TypeSystemOfMeasurementLengthT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Typed view over the base int. IntValue gives the same number without the cast.
            /// </summary>
            public SystemOfMeasurementLengthEnum Value
            {
                get
                {
                    return (SystemOfMeasurementLengthEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementForceT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Four entries taken from SystemOfMeasurementForceEnum by cast. No default value and
            /// no validator are set here.
            /// </summary>
            public TypeSystemOfMeasurementForceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("NewtonWith0DecimalPlaces", (int) SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces);
                paraEnum.Add("PoundForceWith0DecimalPlaces", (int) SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces);
                paraEnum.Add("NewtonmeterWith0DecimalPlaces", (int) SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces);
                paraEnum.Add("PoundForceFootWith0DecimalPlaces", (int) SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementForceT(TypeSystemOfMeasurementForceT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementForceT(TypeSystemOfMeasurementForceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The cast to SystemOfMeasurementForceEnum does not check that the stored number is
            /// one of the four entries.
            /// </summary>
            public SystemOfMeasurementForceEnum Value
            {
                get
                {
                    return (SystemOfMeasurementForceEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementPressureT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Two pressure entries. The second entry's number is cast from the enum on a continued
            /// line, but it follows the same name-and-number pattern.
            /// </summary>
            public TypeSystemOfMeasurementPressureT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("BarWith1DecimalPlaces", (int) SystemOfMeasurementPressureEnum.BarWith1DecimalPlaces);
                paraEnum.Add("PoundPerInchSquaredWith0DecimalPlaces",
                             (int) SystemOfMeasurementPressureEnum.PoundPerInchSquaredWith0DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementPressureT(TypeSystemOfMeasurementPressureT source)
                : base(source)
            { }


            protected TypeSystemOfMeasurementPressureT(TypeSystemOfMeasurementPressureT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Typed accessor. The setter writes (int)value into the base value.
            /// </summary>
            public SystemOfMeasurementPressureEnum Value
            {
                get
                {
                    return (SystemOfMeasurementPressureEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementMassT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Four entries taken from SystemOfMeasurementMassEnum. No default value and no
            /// validator are set here.
            /// </summary>
            public TypeSystemOfMeasurementMassT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("KilogramWith1DecimalPlaces", (int) SystemOfMeasurementMassEnum.KilogramWith1DecimalPlaces);
                paraEnum.Add("PoundWith0DecimalPlaces", (int) SystemOfMeasurementMassEnum.PoundWith0DecimalPlaces);
                paraEnum.Add("KilogramCentimeterSquaredWith0DecimalPlaces",
                             (int) SystemOfMeasurementMassEnum.KilogramCentimeterSquaredWith0DecimalPlaces);
                paraEnum.Add("PoundInchSquaredWith1DecimalPlaces",
                             (int) SystemOfMeasurementMassEnum.PoundInchSquaredWith1DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementMassT(TypeSystemOfMeasurementMassT source)
                : base(source)
            { }


            protected TypeSystemOfMeasurementMassT(TypeSystemOfMeasurementMassT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Cast-based typed accessor over the stored int.
            /// </summary>
            public SystemOfMeasurementMassEnum Value
            {
                get
                {
                    return (SystemOfMeasurementMassEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################        

        public class TypeSystemOfMeasurementVelocityT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three velocity entries, each number cast from SystemOfMeasurementVelocityEnum.
            /// Compare the velocity unit class above, which uses literal numbers, a default of "50"
            /// and a validator.
            /// </summary>
            public TypeSystemOfMeasurementVelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("MeterPerSecondWith3DecimalPlaces",
                             (int) SystemOfMeasurementVelocityEnum.MeterPerSecondWith3DecimalPlaces);
                paraEnum.Add("FeetPerSecondWith2DecimalPlaces",
                             (int) SystemOfMeasurementVelocityEnum.FeetPerSecondWith2DecimalPlaces);
                paraEnum.Add("DegreePerSecondWith0DecimalPlaces",
                             (int) SystemOfMeasurementVelocityEnum.DegreePerSecondWith0DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementVelocityT(TypeSystemOfMeasurementVelocityT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementVelocityT(TypeSystemOfMeasurementVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The getter casts to SystemOfMeasurementVelocityEnum without a range check.
            /// </summary>
            public SystemOfMeasurementVelocityEnum Value
            {
                get
                {
                    return (SystemOfMeasurementVelocityEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################        

        public class TypeSystemOfMeasurementAccelerationT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three acceleration entries cast from SystemOfMeasurementAccelerationEnum. No default
            /// value and no validator are set here.
            /// </summary>
            public TypeSystemOfMeasurementAccelerationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("MeterPerSecondSquaredWith3DecimalPlaces",
                             (int) SystemOfMeasurementAccelerationEnum.MeterPerSecondSquaredWith3DecimalPlaces);
                paraEnum.Add("FeetPerSecondSquaredWith2DecimalPlaces",
                             (int) SystemOfMeasurementAccelerationEnum.FeetPerSecondSquaredWith2DecimalPlaces);
                paraEnum.Add("DegreePerSecondSquaredWith0DecimalPlaces",
                             (int) SystemOfMeasurementAccelerationEnum.DegreePerSecondSquaredWith0DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementAccelerationT(TypeSystemOfMeasurementAccelerationT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementAccelerationT(TypeSystemOfMeasurementAccelerationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Typed accessor. IntValue below exposes the same int.
            /// </summary>
            public SystemOfMeasurementAccelerationEnum Value
            {
                get
                {
                    return (SystemOfMeasurementAccelerationEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        //#################################################################################################################

        public class TypeSystemOfMeasurementForceRampT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Four force-ramp entries cast from SystemOfMeasurementForceRampEnum. This is a
            /// separate type from the force-ramp unit class, which uses literal numbers.
            /// </summary>
            public TypeSystemOfMeasurementForceRampT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("NewtonPerSecondWith0DecimalPlaces",
                             (int)SystemOfMeasurementForceRampEnum.NewtonPerSecondWith0DecimalPlaces);
                paraEnum.Add("PoundForcePerSecondWith0DecimalPlaces",
                             (int)SystemOfMeasurementForceRampEnum.PoundForcePerSecondWith0DecimalPlaces);
                paraEnum.Add("NewtonmeterPerSecondWith0DecimalPlaces",
                             (int)SystemOfMeasurementForceRampEnum.NewtonmeterPerSecondWith0DecimalPlaces);
                paraEnum.Add("PoundForceFootPerSecondWith0DecimalPlaces",
                             (int)SystemOfMeasurementForceRampEnum.PoundForceFootPerSecondWith0DecimalPlaces);
                EnumEntries = paraEnum;
            }

            public TypeSystemOfMeasurementForceRampT(TypeSystemOfMeasurementForceRampT source)
                : base(source)
            { }

            protected TypeSystemOfMeasurementForceRampT(TypeSystemOfMeasurementForceRampT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The getter casts the stored int to SystemOfMeasurementForceRampEnum, and the setter
            /// stores the enum's number.
            /// </summary>
            public SystemOfMeasurementForceRampEnum Value
            {
                get
                {
                    return (SystemOfMeasurementForceRampEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Composite variable that holds an integer DeviceFactor and a double SIFactor as named
        /// members. Callers reach them through the explicitly implemented
        /// ITypeSystemOfMeasurementFactorT members.
        /// </summary>
        public class TypeSystemOfMeasurementFactorT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeSystemOfMeasurementFactorT
        {
            // Members

            private Zallevia.EditorSDK.Data.IntVar deviceFactor;
            /// <summary>
            /// The two cached fields point at the same objects stored in Members under
            /// "DeviceFactor" and "SIFactor". They are set in the named constructor and reset by
            /// SetFields after a copy.
            /// </summary>
            private Zallevia.EditorSDK.Data.DoubleVar sIFactor;


            // Constructors

            public TypeSystemOfMeasurementFactorT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // The assignment inside Add makes the field and the added member the same object,
                // so later SetValue calls on the field change the member held by this composite.
                Add((deviceFactor = new Zallevia.EditorSDK.Data.IntVar("DeviceFactor")));
                Add((sIFactor = new Zallevia.EditorSDK.Data.DoubleVar("SIFactor")));

                // Both members start at 1, set through their string forms. (1.0).ToString() yields
                // "1", so the string carries no decimal separator whatever the current culture is.
                sIFactor.DefaultSaveData = true;
                sIFactor.SetValue(((double)1.0).ToString());
                deviceFactor.DefaultSaveData = true;
                deviceFactor.SetValue(((int)1).ToString());

                // Fixed is set only after both members are added.
                Fixed = true;
            }

            /// <summary>
            /// After the base copy, the private fields are still null, because this constructor
            /// body is the first code in this class to assign them. SetFields fills them from the
            /// copied Members.
            /// </summary>
            public TypeSystemOfMeasurementFactorT(TypeSystemOfMeasurementFactorT source)
                : base(source)
            {
                SetFields();
            }


            protected TypeSystemOfMeasurementFactorT(TypeSystemOfMeasurementFactorT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }


            // Protected Methods

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                // Only forwards to the base, so this composite adds no validator of its own.
                base.DoInit(calcFactory);
            }


            // Private Methods

            private void SetFields()
            {
                // Looks each member up by the same name used in the named constructor and casts it
                // to the expected type. If a name or type changes in one place, it must change in
                // both, or the cast here fails.
                deviceFactor = (Zallevia.EditorSDK.Data.IntVar)Members["DeviceFactor"];
                sIFactor = (Zallevia.EditorSDK.Data.DoubleVar)Members["SIFactor"];
            }


            // Interface ITypeSystemOfMeasurementFactorT Members &  Implementation

            Zallevia.EditorSDK.Data.IntVar ITypeSystemOfMeasurementFactorT.DeviceFactor
            {
                // Explicit interface implementation, so DeviceFactor and SIFactor can be reached
                // only through an ITypeSystemOfMeasurementFactorT reference. Each getter returns
                // the cached member field.
                get
                {
                    return deviceFactor;
                }
            }

            Zallevia.EditorSDK.Data.DoubleVar ITypeSystemOfMeasurementFactorT.SIFactor
            {
                get
                {
                    return sIFactor;
                }
            }

            /// <summary>
            /// Returns this instance as its concrete type, letting interface users get back to the
            /// full composite.
            /// </summary>
            TypeSystemOfMeasurementFactorT ITypeSystemOfMeasurementFactorT.GetVar()
            {
                return this;
            }
        }

        public partial class TypeSystemOfMeasurementT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeSystemOfMeasurementT
        {
            // Members

            private TypeSystemOfUnitsT systemOfUnits;
            /// <summary>
            /// Each field caches one of the fourteen named members added in the constructor. The
            /// field types are the nested classes and the unit-table types used there.
            /// </summary>
            private TypeSystemOfUnitsTableT systemOfUnitsTable;
            private PositionT position;
            private LengthT length;
            private DiameterT diameter;
            private ForceT force;
            private PressureT pressure;
            private VelocityT velocity;
            private AccelerationT acceleration;
            private ForceRampT forceRamp;
            private MassT mass;
            private FittingPositionT fittingPosition;
            private TimeT time;
            private AmplificationT amplification;


            // Constructors

            public TypeSystemOfMeasurementT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                base.DefaultSaveData = true;

                // Each member is created with its fixed name and the same varFactory, then added
                // to this composite while the field keeps a reference to it. The names given here
                // are the keys SetFields looks up after a copy.
                Add((systemOfUnits = new TypeSystemOfUnitsT("SystemOfUnits", varFactory)));
                Add((systemOfUnitsTable = new TypeSystemOfUnitsTableT("SystemOfUnitsTable", varFactory)));
                Add((position = new PositionT("Position", varFactory)));
                Add((length = new LengthT("Length", varFactory)));
                Add((diameter = new DiameterT("Diameter", varFactory)));
                Add((force = new ForceT("Force", varFactory)));
                Add((pressure = new PressureT("Pressure", varFactory)));
                Add((velocity = new VelocityT("Velocity", varFactory)));
                Add((acceleration = new AccelerationT("Acceleration", varFactory)));
                Add((forceRamp = new ForceRampT("ForceRamp", varFactory)));
                Add((mass = new MassT("Mass", varFactory)));
                Add((fittingPosition = new FittingPositionT("FittingPosition", varFactory)));
                Add((time = new TimeT("Time", varFactory)));
                Add((amplification = new AmplificationT("Amplification", varFactory)));

                // Fixed is set after all fourteen members have been added.
                Fixed = true;
            }

            /// <summary>
            /// Both copy constructors call SetFields, because after base(source) the private fields
            /// have not yet been assigned in this class.
            /// </summary>
            public TypeSystemOfMeasurementT(TypeSystemOfMeasurementT source)
                : base(source)
            {
                SetFields();
            }


            protected TypeSystemOfMeasurementT(TypeSystemOfMeasurementT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }


            // Private Methods

            private void SetFields()
            {
                // Rebinds every cached field from Members by name, using the same fourteen names
                // and casts as the constructor. Any member added to the constructor also needs a
                // line here, or its field stays null in copies.
                systemOfUnits = (TypeSystemOfUnitsT)Members["SystemOfUnits"];
                systemOfUnitsTable = (TypeSystemOfUnitsTableT)Members["SystemOfUnitsTable"];
                position = (PositionT)Members["Position"];
                length = (LengthT)Members["Length"];
                diameter = (DiameterT)Members["Diameter"];
                force = (ForceT)Members["Force"];
                pressure = (PressureT)Members["Pressure"];
                velocity = (VelocityT)Members["Velocity"];
                acceleration = (AccelerationT)Members["Acceleration"];
                forceRamp = (ForceRampT)Members["ForceRamp"];
                mass = (MassT)Members["Mass"];
                fittingPosition = (FittingPositionT)Members["FittingPosition"];
                time = (TimeT)Members["Time"];
                amplification = (AmplificationT)Members["Amplification"];

            }


            //Interface ITypeSystemOfMeasurementT Members & Implementation

            TypeSystemOfUnitsT ITypeSystemOfMeasurementT.SystemOfUnits
            {
                // Explicit interface getters. Each returns the cached field, which after a copy is
                // the member that SetFields rebound from Members.
                get
                {
                    return systemOfUnits;
                }
            }

            TypeSystemOfUnitsTableT ITypeSystemOfMeasurementT.SystemOfUnitsTable
            {
                get
                {
                    return systemOfUnitsTable;
                }
            }

            /// <summary>
            /// The member is returned through the nested interface type IPositionT, which PositionT
            /// is assigned to, so callers see only that interface.
            /// </summary>
            TypeSystemOfMeasurementT.IPositionT ITypeSystemOfMeasurementT.Position
            {
                get
                {
                    return position;
                }
            }

            TypeSystemOfMeasurementT.ILengthT ITypeSystemOfMeasurementT.Length
            {
                get
                {
                    return length;
                }
            }

            TypeSystemOfMeasurementT.IDiameterT ITypeSystemOfMeasurementT.Diameter
            {
                get
                {
                    return diameter;
                }
            }

            TypeSystemOfMeasurementT.IForceT ITypeSystemOfMeasurementT.Force
            {
                get
                {
                    return force;
                }
            }

            TypeSystemOfMeasurementT.IPressureT ITypeSystemOfMeasurementT.Pressure
            {
                get
                {
                    return pressure;
                }
            }

            TypeSystemOfMeasurementT.IVelocityT ITypeSystemOfMeasurementT.Velocity
            {
                get
                {
                    return velocity;
                }
            }

            TypeSystemOfMeasurementT.IAccelerationT ITypeSystemOfMeasurementT.Acceleration
            {
                get
                {
                    return acceleration;
                }
            }

            TypeSystemOfMeasurementT.IForceRampT ITypeSystemOfMeasurementT.ForceRamp
            {
                get
                {
                    return forceRamp;
                }
            }

            TypeSystemOfMeasurementT.IMassT ITypeSystemOfMeasurementT.Mass
            {
                get
                {
                    return mass;
                }
            }

            TypeSystemOfMeasurementT.IFittingPositionT ITypeSystemOfMeasurementT.FittingPosition
            {
                get
                {
                    return fittingPosition;
                }
            }

            TypeSystemOfMeasurementT.ITimeT ITypeSystemOfMeasurementT.Time
            {
                get
                {
                    return time;
                }
            }

            TypeSystemOfMeasurementT.IAmplificationT ITypeSystemOfMeasurementT.Amplification
            {
                get
                {
                    return amplification;
                }
            }

            /// <summary>
            /// Gives interface callers the concrete composite instance itself.
            /// </summary>
            TypeSystemOfMeasurementT ITypeSystemOfMeasurementT.GetVar()
            {
                return this;
            }

            
            // Integrated Classes

            public partial class AccelerationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAccelerationT
            {
                #region  Members

                /// <summary>
                /// AccelerationT is partial, and here it declares only fields: two of type
                /// TypeSystemOfMeasurementAccelerationT named index and oldIndex, a
                /// TypeSystemOfMeasurementFactorT, and a ConfigurationT. No constructor or method
                /// in this class assigns them.
                /// </summary>
                private TypeSystemOfMeasurementAccelerationT index;
                private TypeSystemOfMeasurementAccelerationT oldIndex;
                private TypeSystemOfMeasurementFactorT factor;
                private ConfigurationT configuration;
                #endregion // Members

            }


        }
    }
    #endregion // Variable Type Classes Definition
}
