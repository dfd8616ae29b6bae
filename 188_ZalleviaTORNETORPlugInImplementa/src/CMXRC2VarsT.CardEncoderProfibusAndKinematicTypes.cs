/*
 * Defines the editable parameter model for card configuration and kinematic settings: interfaces
 * for the card sub-types, an encoder configuration list of validated entries, a Profibus block
 * with an address range check, integer variables restricted to fixed enumerations, and composite
 * plugin-value and sub-plugin records. Each composite follows one pattern. The name-based
 * constructor creates its members, adds them under fixed names and sets save and default values.
 * The copy constructors pass the work to the base class and then call SetFields, which re-reads
 * the private fields from Members by those same names. DoInit runs later with a CalculatorFactory
 * and attaches the calculator-based validators, which cannot be built in the constructor because
 * the factory is not available there.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Zallevia.ObjectModel;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {

        #region TypeCard

        public partial class TypeCardT : GenBaseComplexVar, ITypeCardT
        {
            #region ITypeCardT

            /// <summary>
            /// Each card sub-type interface exposes its members as typed, read-only properties, so
            /// callers need not touch the concrete class; GetVar hands back the concrete object
            /// when they need the full variable API.
            /// </summary>
            public interface IEncoderT
            {
                TypeEncoderLatchInputTypeT LatchInputType { get; }
                EncoderT.IEncoderListT EncoderList { get; }
                EncoderT GetVar();
            }

            /// <summary>
            /// Same shape as IEncoderT: a mode selector, a list and GetVar.
            /// </summary>
            public interface ITemperatureT
            {
                TypeTemperatureOperatingModeT OperationMode { get; }
                TemperatureT.IChannelListT ChannelList { get; }
                TemperatureT GetVar();
            }

            /// <summary>
            /// Unlike the interfaces above, this one carries only a name list and no mode selector.
            /// </summary>
            public interface IIoT
            {
                IoT.INameListT NameList { get; }
                IoT GetVar();
            }

            /// <summary>
            /// IAnalogVoltageT and IAnalogCurrentT have the same shape, a config list plus GetVar,
            /// but each returns its own concrete type.
            /// </summary>
            public interface IAnalogVoltageT
            {
                AnalogVoltageT.IConfigListT ConfigList { get; }
                AnalogVoltageT GetVar();
            }

            public interface IAnalogCurrentT
            {
                AnalogCurrentT.IConfigListT ConfigList { get; }
                AnalogCurrentT GetVar();
            }

            public interface IEncoder2T
            {
                Encoder2T.IConfigListT ConfigList { get; }
                Encoder2T GetVar();
            }

            /// <summary>
            /// Matches the three members that ProfibusT builds in its constructor, under the names
            /// Address, InterfaceType and PosResolution.
            /// </summary>
            public interface IProfibusT
            {
                IntVar Address { get; }
                TypeProfibusInterfaceT InterfaceType { get; }
                IntVar PosResolution { get; }
                ProfibusT GetVar();
            }

            #endregion

            #region Encoder

            public partial class EncoderT : GenBaseComplexVar, IEncoderT
            {
                #region IEncoderT

                /// <summary>
                /// Explicit interface implementation, so EncoderList is reachable only through an
                /// IEncoderT reference and not as a public member of EncoderT.
                /// </summary>
                IEncoderListT IEncoderT.EncoderList { get { return encoderList; } }

                /// <summary>
                /// Returns the same instance, not a copy, so changes made through the returned
                /// object also show through the interface.
                /// </summary>
                EncoderT IEncoderT.GetVar()
                {
                    return this;
                }

                #endregion

                #region EncoderList

                /// <summary>
                /// Registers the list under the type name "EncoderConfigList", with "Entry" as the
                /// name of its element type.
                /// </summary>
                [ArrayVar("EncoderConfigList", "Entry")]
                public class EncoderListT : GenBaseArrayVar, IEncoderListT
                {
                    #region Constructor / Destructor

                    /// <summary>
                    /// The base class receives one EntryT built here as the template for the list's
                    /// elements; the same varFactory is handed to that entry so its enum-typed
                    /// members can be created.
                    /// </summary>
                    public EncoderListT(string name, VariantFactory varFactory)
                        : base(name, new EntryT("Entry", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit is called on the template entry right after the base
                        // constructor has stored it, so it is in the init state before any element
                        // is derived from it.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy constructor; EncoderListT keeps no fields of its own, so nothing needs
                    /// rebinding after base(source).
                    /// </summary>
                    public EncoderListT(EncoderListT source)
                      : base(source)
                    { }

                    /// <summary>
                    /// The two flags go straight to the base copy; this class adds no handling of
                    /// its own for them.
                    /// </summary>
                    protected EncoderListT(EncoderListT source, bool beginInit, bool excludeExpressions)
                      : base(source, beginInit, excludeExpressions)
                    { }

                    #endregion

                    #region IEncoderListT

                    /// <summary>
                    /// The cast assumes every element in Members is an EntryT; an element of any
                    /// other type would throw InvalidCastException here.
                    /// </summary>
                    IEntryT IEncoderListT.this[int i] { get { return (EncoderListT.IEntryT)Members[i]; } }

                    /// <summary>
                    /// Exposed as a method rather than a property so the interface can stay
                    /// separate from the base class's Count.
                    /// </summary>
                    int IEncoderListT.GetCount()
                    {
                        return Count;
                    }

                    EncoderListT IEncoderListT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    #region Entry

                    /// <summary>
                    /// Marks the entry as a fixed complex type named "Entry", which matches the
                    /// second name given to ArrayVar on EncoderListT.
                    /// </summary>
                    [ComplexVar("Entry", typeof(EncoderListT.EntryT), Fixed = true)]
                    public class EntryT : GenBaseComplexVar, IEntryT
                    {
                        #region IEntryT

                        /// <summary>
                        /// These fields cache the members created in the constructor; they stay
                        /// valid only because SetFields rebinds them after every copy.
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar name;

                        TypeEncoderTypeT type;

                        TypeEncoderEvaluationT evaluation;

                        TypeLatchEdgeT latchEdge;

                        IntVar increments;
                        DoubleVar factor;
                        DoubleVar offset;

                        BoolVar suppressSensorError;

                        #endregion

                        #region Constructor / Destructor

                        /// <summary>
                        /// Builds the eight members in a fixed order under fixed names; SetFields
                        /// looks up exactly these names, so a rename here must be made there as
                        /// well.
                        /// </summary>
                        public EntryT(string name, VariantFactory varFactory)
                          : base(name)
                        {
                            DefaultSaveData = true;

                            // this.name is needed because the constructor parameter name hides the
                            // field of the same name.
                            this.Add(this.name = new StringVar("Name"));
                            this.Add(type = new TypeEncoderTypeT("Type", varFactory));
                            this.Add(evaluation = new TypeEncoderEvaluationT("Evaluation", varFactory));
                            this.Add(latchEdge = new TypeLatchEdgeT("LatchEdge", varFactory));
                            this.Add(increments = new IntVar("Increments"));
                            this.Add(factor = new DoubleVar("Factor"));
                            this.Add(offset = new DoubleVar("Offset"));
                            this.Add(suppressSensorError = new BoolVar("SuppressSensorError"));

                            // Only five of the eight members get DefaultSaveData here; Type,
                            // Evaluation and LatchEdge are left to whatever their own constructors
                            // set.
                            suppressSensorError.DefaultSaveData = true;
                            offset.DefaultSaveData = true;
                            // Factor starts at 1.0, set through SetValue as a string, so a new
                            // entry has that value before the user edits anything; Increments and
                            // Offset get no explicit start value.
                            factor.DefaultSaveData = true; factor.SetValue("1.0");
                            increments.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            // Fixed is set only after all eight Add calls have been made.
                            Fixed = true;
                        }

                        /// <summary>
                        /// The base copy constructor fills Members; SetFields then points the
                        /// private fields at the copied members so the interface properties do not
                        /// return the source's members.
                        /// </summary>
                        public EntryT(EntryT source)
                          : base(source)
                        {
                            SetFields();
                        }

                        protected EntryT(EntryT source, bool beginInit, bool excludeExpressions)
                          : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        #endregion

                        #region Initialization

                        /// <summary>
                        /// Validators are added here, not in the constructor, because they need the
                        /// CalculatorFactory, which is only passed to DoInit.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // The base initialization runs first, before this class adds its
                            // validators.
                            base.DoInit(calcFactory);

                            // Three name rules, all evaluated by the calculator: the name must be
                            // non-empty, must pass IsValidTaltetoName, and must not appear in the
                            // runtime list of reserved identifiers.
                            name.AddValidator(new Validator("StrLen({this}) > 0",
                              "ValidationMessage_InputNecessary", null,
                              true, calcFactory));
                            name.AddValidator(new Validator("IsValidTaltetoName({this})",
                              "ValidationMessage_NameContainsIncorrectCharacters", null,
                              true, calcFactory));
                            name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
                              "ValidationMessage_NameIsReservedIdentifier", null,
                              true, calcFactory));
                        }

                        #endregion

                        #region Setzt Properties nach einem Clone()

                        /// <summary>
                        /// Rebinds each cached field to the member stored under its name; a missing
                        /// name or a member of another type makes this lookup or cast fail, so
                        /// names and types must stay in step with the name-based constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            name = (StringVar)Members["Name"];
                            type = (TypeEncoderTypeT)Members["Type"];
                            evaluation = (TypeEncoderEvaluationT)Members["Evaluation"];
                            latchEdge = (TypeLatchEdgeT)Members["LatchEdge"];
                            increments = (IntVar)Members["Increments"];
                            factor = (DoubleVar)Members["Factor"];
                            offset = (DoubleVar)Members["Offset"];
                            suppressSensorError = (BoolVar)Members["SuppressSensorError"];
                        }

                        #endregion

                        #region IEntryT

                        /// <summary>
                        /// All IEntryT members are explicit implementations that return the cached
                        /// fields, so they are correct only after either constructor path has run.
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar IEntryT.Name { get { return name; } }

                        TypeEncoderTypeT IEntryT.Type { get { return type; } }

                        TypeEncoderEvaluationT IEntryT.Evaluation { get { return evaluation; } }

                        TypeLatchEdgeT IEntryT.LatchEdge { get { return latchEdge; } }

                        IntVar IEntryT.Increments { get { return increments; } }
                        DoubleVar IEntryT.Factor { get { return factor; } }
                        DoubleVar IEntryT.Offset { get { return offset; } }

                        BoolVar IEntryT.SuppressSensorError { get { return suppressSensorError; } }

                        EntryT IEntryT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    /// <summary>
                    /// The interface members mirror the eight entry members one to one, plus GetVar
                    /// for the concrete entry.
                    /// </summary>
                    public interface IEntryT
                    {
                        Zallevia.EditorSDK.Data.StringVar Name { get; }
                        TypeEncoderTypeT Type { get; }
                        TypeEncoderEvaluationT Evaluation { get; }
                        TypeLatchEdgeT LatchEdge { get; }
                        IntVar Increments { get; }
                        DoubleVar Factor { get; }
                        DoubleVar Offset { get; }
                        BoolVar SuppressSensorError { get; }
                        EntryT GetVar();
                    }

                    #endregion
                }

                /// <summary>
                /// Extends IEnumerable, so callers can loop over the entries as well as index them
                /// from 0 to GetCount() - 1.
                /// </summary>
                public interface IEncoderListT : System.Collections.IEnumerable
                {
                    EncoderListT.IEntryT this[int index] { get; }
                    int GetCount();
                    EncoderListT GetVar();
                }

                #endregion
            }

            #endregion

            #region Profibus

            /// <summary>
            /// Registers the block as a fixed complex type named "Profibus"; the attribute's second
            /// name is "Interface".
            /// </summary>
            [ComplexVar("Profibus", "Interface", Fixed = true)]
            public class ProfibusT : GenBaseComplexVar, IProfibusT
            {
                #region IProfibusT

                /// <summary>
                /// Cached members, set in the name-based constructor and rebound by SetFields after
                /// a copy.
                /// </summary>
                private IntVar address;
                private TypeProfibusInterfaceT interfaceType;
                private IntVar posResolution;

                IntVar IProfibusT.Address { get { return address; } }
                TypeProfibusInterfaceT IProfibusT.InterfaceType { get { return interfaceType; } }
                IntVar IProfibusT.PosResolution { get { return posResolution; } }

                ProfibusT IProfibusT.GetVar()
                {
                    return this;
                }

                #endregion
                #region Constructor / Destructor

                /// <summary>
                /// Creates Address, InterfaceType and PosResolution under the names that SetFields
                /// later reads back.
                /// </summary>
                public ProfibusT(string name, VariantFactory varFactory)
                  : base(name)
                {
                    DefaultSaveData = true;

                    this.Add(address = new IntVar("Address"));
                    this.Add(interfaceType = new TypeProfibusInterfaceT("InterfaceType", varFactory));
                    this.Add(posResolution = new IntVar("PosResolution"));

                    // PosResolution is saved by default and starts at 100.
                    posResolution.DefaultSaveData = true;
                    posResolution.SetValue("100");
                    // Address is saved by default but gets no start value, so it keeps the IntVar
                    // default until edited; the range validators from DoInit apply to it.
                    address.DefaultSaveData = true;
                    // As in the other composites, Fixed is set after all members have been added.
                    Fixed = true;
                }

                public ProfibusT(ProfibusT source)
                  : base(source)
                {
                    SetFields();
                }

                protected ProfibusT(ProfibusT source, bool beginInit, bool excludeExpressions)
                  : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                #endregion

                #region Initialization

                /// <summary>
                /// Adds the two Address range validators once the calculator factory is available.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // Lower bound: the expression is true for 3 and above, so an address of 2
                    // fails this validator. Both validators carry the same third expression,
                    // "{Type} == 0".
                    address.AddValidator(new Validator("{this} >= 3",
                      "ValidationMessage_ProfibusAddress", 
                      "{Type} == 0",
                      true, calcFactory));
                    // Upper bound: with the rule above, the valid range is 3 to 125 inclusive; 126
                    // fails here. Both bounds use the same message key, so the user sees one
                    // message whichever bound is broken.
                    address.AddValidator(new Validator("{this} <= 125",
                      "ValidationMessage_ProfibusAddress", 
                      "{Type} == 0",
                      true, calcFactory));
                }

                #endregion

                #region Setzt Properties nach einem Clone()

                /// <summary>
                /// Reads the three members back by name after a copy; the names must match those
                /// used in the constructor.
                /// </summary>
                private void SetFields()
                {
                    address = (IntVar)Members["Address"];
                    interfaceType = (TypeProfibusInterfaceT)Members["InterfaceType"];
                    posResolution = (IntVar)Members["PosResolution"];
                }

                #endregion
            }

            #endregion
        }
        #endregion

        #region HandlingType

        /// <summary>
        /// An IntVar limited to the HandlingTypeEnum values, registered under the type name
        /// "HandlingTypeEnum".
        /// </summary>
        [VarType("HandlingTypeEnum")]
        public class TypeHandlingTypeT : IntVar
        {
            #region Constructor / Destructor

            /// <summary>
            /// The constructor builds the table of allowed values and attaches it to the variable;
            /// varFactory is not used.
            /// </summary>
            public TypeHandlingTypeT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                // Each entry pairs a text key with the integer value of one enum member, and the
                // table lists nine handling types.
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Handling_HandlingType_TwoAxesLinesXZ", (Int32)HandlingTypeEnum.TwoAxesLinesXZ);
                enumEntries.Add("Handling_HandlingType_TwoAxesLinesYZ", (Int32)HandlingTypeEnum.TwoAxesLinesYZ);
                enumEntries.Add("Handling_HandlingType_TwoAxesPlaneXY", (Int32)HandlingTypeEnum.TwoAxesPlaneXY);
                enumEntries.Add("Handling_HandlingType_ThreeAxesCube", (Int32)HandlingTypeEnum.ThreeAxesCube);
                enumEntries.Add("Handling_HandlingType_HgantryWithoutZAxis", (Int32)HandlingTypeEnum.HgantryWithoutZAxis);
                enumEntries.Add("Handling_HandlingType_HgantryWithZAxis", (Int32)HandlingTypeEnum.HgantryWithZAxis);
                enumEntries.Add("Handling_HandlingType_Tgantry", (Int32)HandlingTypeEnum.Tgantry);
                enumEntries.Add("Handling_HandlingType_Tripod", (Int32)HandlingTypeEnum.Tripod);
                enumEntries.Add("Handling_HandlingType_Interpolated", (Int32)HandlingTypeEnum.Interpolated);

                // The table is built in full and then assigned in one step, so EnumEntries never
                // holds a partly filled table.
                EnumEntries = enumEntries;
            }

            /// <summary>
            /// Copy constructors add nothing; the base copy is all this type needs because it
            /// caches no members.
            /// </summary>
            public TypeHandlingTypeT(TypeHandlingTypeT source)
              : base(source)
            {
            }

            protected TypeHandlingTypeT(TypeHandlingTypeT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion

            #region TypedAccessors

            /// <summary>
            /// Hides the int Value of IntVar with a typed one; code that holds the object as IntVar
            /// still sees the int version, because new does not override.
            /// </summary>
            public new HandlingTypeEnum Value
            {
                // C# enum casts do not check range, so a stored int that is not in the table still
                // comes back as a HandlingTypeEnum value without an exception.
                get { return (HandlingTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            /// <summary>
            /// Raw integer access alongside the typed Value, for callers that work with plain
            /// numbers.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion
        }

        #endregion
        #region TripodSize

        /// <summary>
        /// Same pattern as TypeHandlingTypeT, limited to the five TripodSizeEnum values, one of
        /// which is Userdefined.
        /// </summary>
        [VarType("TripodSizeEnum")]
        public class TypeTripodSizeT : IntVar
        {
            #region Constructor / Destructor

            public TypeTripodSizeT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Handling_TripodSize_expt45", (Int32)TripodSizeEnum.expt45);
                enumEntries.Add("Handling_TripodSize_expt70", (Int32)TripodSizeEnum.expt70);
                enumEntries.Add("Handling_TripodSize_expt95", (Int32)TripodSizeEnum.expt95);
                enumEntries.Add("Handling_TripodSize_expt120", (Int32)TripodSizeEnum.expt120);
                enumEntries.Add("Handling_TripodSize_Userdefined", (Int32)TripodSizeEnum.Userdefined);
                EnumEntries = enumEntries;
            }

            public TypeTripodSizeT(TypeTripodSizeT source)
              : base(source)
            {
            }

            protected TypeTripodSizeT(TypeTripodSizeT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion

            #region TypedAccessors

            /// <summary>
            /// Typed view over the stored int; the cast does not check that the number is one of
            /// the five listed values.
            /// </summary>
            public new TripodSizeEnum Value
            {
                get { return (TripodSizeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion
        }
        #endregion
        #region KinematicSizeExch
        /// <summary>
        /// Same pattern, limited to the three KinematicSizeExchEnum values.
        /// </summary>
        [VarType("KinematicSizeExchEnum")]
        public class TypeKinematicSizeExchT : IntVar
        {
            #region Constructor / Destructor

            public TypeKinematicSizeExchT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Handling_KinematicSize_exch40", (Int32)KinematicSizeExchEnum.exch40);
                enumEntries.Add("Handling_KinematicSize_exch60", (Int32)KinematicSizeExchEnum.exch60);
                // This text key is also used by the invalid entry of TypeKinematicSizeExctT, so
                // both tables show the same text for their invalid value.
                enumEntries.Add("Handling_KinematicSize_invalid", (Int32)KinematicSizeExchEnum.invalid);
                EnumEntries = enumEntries;
            }

            public TypeKinematicSizeExchT(TypeKinematicSizeExchT source)
              : base(source)
            {
            }

            protected TypeKinematicSizeExchT(TypeKinematicSizeExchT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion

            #region TypedAccessors

            /// <summary>
            /// Typed view over the stored int, with the same unchecked enum cast as the other
            /// types.
            /// </summary>
            public new KinematicSizeExchEnum Value
            {
                get { return (KinematicSizeExchEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion
        }
        #endregion
        #region KinematicSizeExct

        /// <summary>
        /// Same pattern, limited to the four KinematicSizeExctEnum values, including invalid.
        /// </summary>
        [VarType("KinematicSizeExctEnum")]
        public class TypeKinematicSizeExctT : IntVar
        {
            #region Constructor / Destructor

            public TypeKinematicSizeExctT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Handling_KinematicSize_exct15", (Int32)KinematicSizeExctEnum.exct15);
                enumEntries.Add("Handling_KinematicSize_exct30", (Int32)KinematicSizeExctEnum.exct30);
                enumEntries.Add("Handling_KinematicSize_exct100", (Int32)KinematicSizeExctEnum.exct100);
                enumEntries.Add("Handling_KinematicSize_invalid", (Int32)KinematicSizeExctEnum.invalid);
                EnumEntries = enumEntries;
            }

            public TypeKinematicSizeExctT(TypeKinematicSizeExctT source)
              : base(source)
            {
            }

            protected TypeKinematicSizeExctT(TypeKinematicSizeExctT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion

            #region TypedAccessors

            /// <summary>
            /// Typed view over the stored int, with the same unchecked enum cast as the other
            /// types.
            /// </summary>
            public new KinematicSizeExctEnum Value
            {
                get { return (KinematicSizeExctEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion
        }


        #endregion
        #region zMaxSize

        /// <summary>
        /// Same pattern, limited to the five zMaxSizeEnum values.
        /// </summary>
        [VarType("zMaxSizeEnum")]
        public class TypezMaxSizeT : IntVar
        {
            #region Constructor / Destructor

            public TypezMaxSizeT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumEntries = new ParaEnum(false);
                // The key suffix matches the number in the enum member name, for example "_100"
                // for Entry100, for each of the five entries.
                enumEntries.Add("Handling_TypezMaxSize_100", (Int32)zMaxSizeEnum.Entry100);
                enumEntries.Add("Handling_TypezMaxSize_200", (Int32)zMaxSizeEnum.Entry200);
                enumEntries.Add("Handling_TypezMaxSize_250", (Int32)zMaxSizeEnum.Entry250);
                enumEntries.Add("Handling_TypezMaxSize_500", (Int32)zMaxSizeEnum.Entry500);
                enumEntries.Add("Handling_TypezMaxSize_800", (Int32)zMaxSizeEnum.Entry800);
                EnumEntries = enumEntries;
            }

            public TypezMaxSizeT(TypezMaxSizeT source)
              : base(source)
            {
            }

            protected TypezMaxSizeT(TypezMaxSizeT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion

            #region TypedAccessors

            /// <summary>
            /// Typed view over the stored int; as with the other enum types, the cast does not
            /// limit the result to the five listed entries.
            /// </summary>
            public new zMaxSizeEnum Value
            {
                get { return (zMaxSizeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion
        }

        #endregion
        #region PluginValue

        /// <summary>
        /// A fixed record of three values registered as "PluginValue": Increments as a long, and
        /// Value and Unit as strings; TypeSubPluginDataT uses it for each of its seven limit and
        /// motion values.
        /// </summary>
        [VarType("PluginValue")]
        public class TypePluginValueT : GenBaseComplexVar, ITypePluginValueT
        {
            #region ICMXRC2VarsT.PluginValue

            #region
            /// <summary>
            /// Cached members, set in the constructor and rebound by SetFields after a copy; the
            /// field value is the StringVar member named "Value".
            /// </summary>
            private LongVar increments;
            private StringVar value;
            private StringVar unit;

            #endregion

            LongVar ITypePluginValueT.Increments { get { return increments; } }
            StringVar ITypePluginValueT.Value { get { return value; } }
            StringVar ITypePluginValueT.Unit { get { return unit; } }

            TypePluginValueT ITypePluginValueT.GetVar()
            {
                return this;
            }

            #endregion

            #region Constructor / Destructor

            /// <summary>
            /// Builds the three members under the names SetFields reads back; varFactory is not
            /// used.
            /// </summary>
            public TypePluginValueT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                this.Add(increments = new LongVar("Increments"));
                this.Add(value = new StringVar("Value"));
                this.Add(unit = new StringVar("Unit"));

                // All three members and the record itself are saved by default, so every field of
                // each plugin value is saved.
                unit.DefaultSaveData = true;
                value.DefaultSaveData = true;
                increments.DefaultSaveData = true;
                Fixed = true;
            }

            /// <summary>
            /// Both copy constructors depend on the base copy filling Members before SetFields
            /// runs.
            /// </summary>
            public TypePluginValueT(TypePluginValueT source)
              : base(source)
            {
                SetFields();
            }


            protected TypePluginValueT(TypePluginValueT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            #endregion
        
            #region Initialization

            /// <summary>
            /// Adds no validators of its own; only the base initialization runs, so Increments,
            /// Value and Unit have no checks at this level.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            #endregion

            #region Setzt Properties nach einem Clone()

            /// <summary>
            /// Casts must match the types created in the constructor: LongVar for Increments and
            /// StringVar for Value and Unit.
            /// </summary>
            private void SetFields()
            {
                increments = (LongVar)Members["Increments"];
                value = (StringVar)Members["Value"];
                unit = (StringVar)Members["Unit"];
            }

            #endregion
        }
        #endregion

        #region SubPluginData
        [VarType("SubPluginData")]

        public partial class TypeSubPluginDataT : GenBaseComplexVar, ITypeSubPluginDataT
        {
            #region ICMXRC2VarsT.SubPluginData

            #region
            /// <summary>
            /// Cached members: five scalar settings, one joint type and seven TypePluginValueT
            /// records.
            /// </summary>
            private StringVar name;
            private StringVar id;
            private IntVar busId;
            private DoubleVar d2DFactor;
            private BoolVar jointSignPositive;
            private JointTypeT jointType;
            private TypePluginValueT endPointPositive;
            private TypePluginValueT endPointNegative;
            private TypePluginValueT velocityMin;
            private TypePluginValueT velocityMax;
            private TypePluginValueT acceleration;
            private TypePluginValueT deceleration;
            private TypePluginValueT jerk;

            #endregion
            #endregion

            #region Constructor / Destructor

            /// <summary>
            /// Adds the thirteen members in a fixed order under fixed names; SetFields must use the
            /// same names to rebind the fields after a copy.
            /// </summary>
            public TypeSubPluginDataT(string name, VariantFactory varFactory)
              : base(name)
            {
                DefaultSaveData = true;

                // this.name is needed because the constructor parameter name hides the field.
                this.Add(this.name = new StringVar("Name"));
                this.Add(id = new StringVar("Id"));
                this.Add(busId = new IntVar("BusId"));
                this.Add(d2DFactor = new DoubleVar("D2DFactor"));
                this.Add(jointSignPositive = new BoolVar("JointSignPositive"));
                this.Add(jointType = new JointTypeT("JointType", varFactory));
                // Each of the seven TypePluginValueT members sets its own save flag and its three
                // inner members in its own constructor, so they need no flags here.
                this.Add(endPointPositive = new TypePluginValueT("EndPointPositive", varFactory));
                this.Add(endPointNegative = new TypePluginValueT("EndPointNegative", varFactory));
                this.Add(velocityMin = new TypePluginValueT("VelocityMin", varFactory));
                this.Add(velocityMax = new TypePluginValueT("VelocityMax", varFactory));
                this.Add(acceleration = new TypePluginValueT("Acceleration", varFactory));
                this.Add(deceleration = new TypePluginValueT("Deceleration", varFactory));
                this.Add(jerk = new TypePluginValueT("Jerk", varFactory));

                // DefaultSaveData is set here for the five scalar members only; JointType is left
                // to its own constructor.
                jointSignPositive.DefaultSaveData = true;
                d2DFactor.DefaultSaveData = true;
                busId.DefaultSaveData = true;
                id.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                Fixed = true;
            }

            /// <summary>
            /// Like the other composites, the copy relies on base(source) for Members and then on
            /// SetFields to rebind the thirteen cached fields.
            /// </summary>
            public TypeSubPluginDataT(TypeSubPluginDataT source)
              : base(source)
            {
                SetFields();
            }

            protected TypeSubPluginDataT(TypeSubPluginDataT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            #endregion
        
            #region Initialization

            /// <summary>
            /// Adds the name validators once the calculator factory is available; no other member
            /// of the record gets a validator here.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Only the character and reserved-identifier rules are added; unlike the encoder
                // entry name, no StrLen check is added for this name.
                name.AddValidator(new Validator("IsValidTaltetoName({this})",
                  "ValidationMessage_NameContainsIncorrectCharacters", null,
                  true, calcFactory));
                name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
                  "ValidationMessage_NameIsReservedIdentifier", null,
                  true, calcFactory));
            }

            #endregion

        }
        #endregion

    }
}
