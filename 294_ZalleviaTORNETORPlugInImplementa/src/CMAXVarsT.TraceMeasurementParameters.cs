/*
 * Defines the CMAX trace parameter trees as nested variable classes: analog and digital
 * measurement channels, trace variables and several enumeration-backed integer settings. Each
 * complex type builds its child variables in its name-based constructor, registers them with Add,
 * sets DefaultSaveData on itself and most of its children, and sets Fixed last. The copy
 * constructors let the base class copy the members and then rebind the private fields to those
 * copies by member name, so field names and registered member names must stay in step. DoInit
 * attaches calculator expressions and validators through the supplied CalculatorFactory, and typed
 * Value properties give an enumeration view of a stored integer.
 */
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Helper;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        //---------------------------------------------

        public class AnalogMeasurementParameterT : GenBaseComplexVar, IAnalogMeasurementParameterT
        {
            /// <summary>
            /// Each private field caches one child variable that also lives in the base member
            /// collection; it is assigned either inside the Add call of the name-based constructor
            /// or by SetFields after a copy, and stays null until then.
            /// </summary>
            private IntVar reference = null;
            private StringVar longName = null;
            private StringVar shortName = null;
            private BoolVar isChecked = null;
            private LinearT linear = null;
            private RotativeT rotative = null;
            private BoolVar displayEnable = null;

            //-----------------------------------------

            public AnalogMeasurementParameterT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The container itself is flagged here; the plain children get the same flag
                // below, while Linear and Rotative set it on themselves in their own constructors.
                DefaultSaveData = true;

                // Each child is created, assigned to its field and registered in one expression,
                // so the field and the registered member are the same object; the string given
                // here is the key SetFields later looks up.
                Add(reference = new IntVar("Reference"));
                Add(longName = new StringVar("LongName"));
                Add(shortName = new StringVar("ShortName"));
                Add(isChecked = new BoolVar("IsChecked"));
                Add(linear = new LinearT("Linear", varFactory));
                Add(rotative = new RotativeT("Rotative", varFactory));
                Add(displayEnable = new BoolVar("DisplayEnable"));

                // Only the five simple variables are flagged here, because the two nested groups
                // already flag themselves.
                reference.DefaultSaveData = true;
                longName.DefaultSaveData = true;
                shortName.DefaultSaveData = true;
                isChecked.DefaultSaveData = true;
                displayEnable.DefaultSaveData = true;

                // Fixed is set last, after all seven members are in place.
                Fixed = true;
            }

            //-----------------------------------------

            public AnalogMeasurementParameterT(AnalogMeasurementParameterT source)
                : base(source)
            {
                // Nothing in the base copy assigns these derived private fields, so SetFields must
                // run here to point them at the copied children; without it every interface
                // property of the copy would return null.
                SetFields();
            }

            //-----------------------------------------

            protected AnalogMeasurementParameterT(AnalogMeasurementParameterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                // Same rebinding as the public copy constructor; beginInit and excludeExpressions
                // are only passed through to the base.
                SetFields();
            }

            //-----------------------------------------

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then expressions are attached; for a copy,
                // SetFields has already run, so the fields refer to this instance's own children
                // and not to the source's.
                base.DoInit(calcFactory);

                // The expression combines the global CMAX.DeveloperMode flag with the variable's
                // own value, referenced as this.
                displayEnable.AddExpression("{CMAX.DeveloperMode} | this", calcFactory);
                // This second expression finds the axis belonging to this parameter through
                // GetAxisIndex(this), reads that axis's DisableForce flag and compares
                // Linear.PairKey with the literal "ForceLinear" in both branches, so changing that
                // pair key text elsewhere changes the result here.
                displayEnable.AddExpression("(!{CMAX.Axis[GetAxisIndex(this)].DisableForce} & (Linear.PairKey == \"ForceLinear\"))| this & (Linear.PairKey != \"ForceLinear\")", calcFactory);  // hard coded: Wenn SERVPROP3 nicht "Keine Kraft" und PairKey == Kraft oder PairKey != Kraft
                // IsChecked refers to the DisplayEnable member by its registered name, so renaming
                // that member requires changing this expression text too.
                isChecked.AddExpression("{DisplayEnable} & this", calcFactory);
            }

            //-----------------------------------------

            private void SetFields()
            {
                // Looks up each child by the name it was registered under and casts it to its
                // concrete type; a member of a different type under one of these keys throws
                // InvalidCastException.
                reference = (IntVar)Members["Reference"];
                longName = (StringVar)Members["LongName"];
                shortName = (StringVar)Members["ShortName"];
                isChecked = (BoolVar)Members["IsChecked"];
                linear = (LinearT)Members["Linear"];
                rotative = (RotativeT)Members["Rotative"];
                displayEnable = (BoolVar)Members["DisplayEnable"];
            }

            //-----------------------------------------

            IntVar IAnalogMeasurementParameterT.Reference
            {
                // Explicit interface implementations: these accessors are reachable only through
                // an IAnalogMeasurementParameterT reference, not through the class type.
                get { return reference; }
            }

            StringVar IAnalogMeasurementParameterT.LongName
            {
                get { return longName; }
            }

            StringVar IAnalogMeasurementParameterT.ShortName
            {
                get { return shortName; }
            }

            BoolVar IAnalogMeasurementParameterT.IsChecked
            {
                get { return isChecked; }
            }

            /// <summary>
            /// Returned as ILinearT; callers that need the concrete LinearT go through
            /// ILinearT.GetVar.
            /// </summary>
            ILinearT IAnalogMeasurementParameterT.Linear
            {
                get { return linear; }
            }

            IRotativeT IAnalogMeasurementParameterT.Rotative
            {
                get { return rotative; }
            }

            BoolVar IAnalogMeasurementParameterT.DisplayEnable
            {
                get { return displayEnable; }
            }

            //-----------------------------------------

            public interface ILinearT
            {
                StringVar PhysicalValue { get; }

                StringVar PhysicalType { get; }

                StringVar PhysicalUnit { get; }

                StringVar PairKey { get; }

                /// <summary>
                /// Gives the concrete LinearT back from an interface reference, for code that needs
                /// the variable object rather than its four string members.
                /// </summary>
                LinearT GetVar();
            }

            /// <summary>
            /// Holds the four string children for the linear physical quantity of an analog
            /// channel; RotativeT below uses the same member names and the same construction and
            /// copy steps.
            /// </summary>
            public class LinearT : GenBaseComplexVar, ILinearT
            {
                private StringVar physicalValue = null;
                private StringVar physicalType = null;
                private StringVar physicalUnit = null;
                private StringVar pairKey = null;

                public LinearT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Container and all four children are flagged for default saving.
                    DefaultSaveData = true;

                    Add(physicalValue = new StringVar("PhysicalValue"));
                    Add(physicalType = new StringVar("PhysicalType"));
                    Add(physicalUnit = new StringVar("PhysicalUnit"));
                    Add(pairKey = new StringVar("PairKey"));

                    physicalValue.DefaultSaveData = true;
                    physicalType.DefaultSaveData = true;
                    physicalUnit.DefaultSaveData = true;
                    pairKey.DefaultSaveData = true;

                    // Fixed is set after the four members exist.
                    Fixed = true;
                }

                //-----------------------------------------

                public LinearT(LinearT source)
                    : base(source)
                {
                    // Rebinds the four fields to the copied members, as the enclosing class does.
                    SetFields();
                }

                //-----------------------------------------

                protected LinearT(LinearT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                //-----------------------------------------

                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // Only the base initialisation runs; no expressions are attached to the linear
                    // members.
                    base.DoInit(calcFactory);
                }

                //-----------------------------------------

                private void SetFields()
                {
                    physicalValue = (StringVar)Members["PhysicalValue"];
                    physicalType = (StringVar)Members["PhysicalType"];
                    physicalUnit = (StringVar)Members["PhysicalUnit"];
                    pairKey = (StringVar)Members["PairKey"];
                }

                //-----------------------------------------

                StringVar ILinearT.PhysicalValue
                {
                    get { return physicalValue; }
                }

                StringVar ILinearT.PhysicalType
                {
                    get { return physicalType; }
                }

                StringVar ILinearT.PhysicalUnit
                {
                    get { return physicalUnit; }
                }

                StringVar ILinearT.PairKey
                {
                    get { return pairKey; }
                }

                LinearT ILinearT.GetVar()
                {
                    // Returns this same instance, so no copy is made.
                    return this;
                }
            }

            /// <summary>
            /// Same members as ILinearT but typed to RotativeT; the interfaces are separate types,
            /// so a LinearT cannot be passed where an IRotativeT is expected.
            /// </summary>
            public interface IRotativeT
            {
                StringVar PhysicalValue { get; }

                StringVar PhysicalType { get; }

                StringVar PhysicalUnit { get; }

                StringVar PairKey { get; }

                RotativeT GetVar();
            }

            /// <summary>
            /// Same four string children and the same steps as LinearT, registered under the same
            /// keys; only the DefaultSaveData assignments are listed in a different order.
            /// </summary>
            public class RotativeT : GenBaseComplexVar, IRotativeT
            {
                private StringVar physicalValue = null;
                private StringVar physicalType = null;
                private StringVar physicalUnit = null;
                private StringVar pairKey = null;

                public RotativeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(physicalValue = new StringVar("PhysicalValue"));
                    Add(physicalType = new StringVar("PhysicalType"));
                    Add(physicalUnit = new StringVar("PhysicalUnit"));
                    Add(pairKey = new StringVar("PairKey"));

                    physicalType.DefaultSaveData = true;
                    physicalUnit.DefaultSaveData = true;
                    pairKey.DefaultSaveData = true;
                    physicalValue.DefaultSaveData = true;

                    Fixed = true;
                }

                //-----------------------------------------

                public RotativeT(RotativeT source)
                    : base(source)
                {
                    // Rebinds the four fields after the base copy, since the name-based
                    // constructor does not run for copies.
                    SetFields();
                }

                //-----------------------------------------

                protected RotativeT(RotativeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                //-----------------------------------------

                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // No expressions are attached to the rotative members.
                    base.DoInit(calcFactory);
                }

                //-----------------------------------------

                private void SetFields()
                {
                    physicalValue = (StringVar)Members["PhysicalValue"];
                    physicalType = (StringVar)Members["PhysicalType"];
                    physicalUnit = (StringVar)Members["PhysicalUnit"];
                    pairKey = (StringVar)Members["PairKey"];
                }

                //-----------------------------------------

                StringVar IRotativeT.PhysicalValue
                {
                    get { return physicalValue; }
                }

                StringVar IRotativeT.PhysicalType
                {
                    get { return physicalType; }
                }

                StringVar IRotativeT.PhysicalUnit
                {
                    get { return physicalUnit; }
                }

                StringVar IRotativeT.PairKey
                {
                    get { return pairKey; }
                }

                RotativeT IRotativeT.GetVar()
                {
                    // Returns this instance typed as RotativeT.
                    return this;
                }
            }

            AnalogMeasurementParameterT IAnalogMeasurementParameterT.GetVar()
            {
                // Lets interface callers get the concrete AnalogMeasurementParameterT; it is the
                // same object, not a copy.
                return this;
            }
        }

        //---------------------------------------------

        public partial class DigitalMeasurementParameterT : GenBaseComplexVar, IDigitalMeasurementParameterT
        {
            /// <summary>
            /// Flat form of a measurement channel: physical value, type, unit and pair key are
            /// direct children here instead of sitting in Linear and Rotative groups, and a bit
            /// mask, an operation mode and two ULongVar masks are added.
            /// </summary>
            private IntVar reference = null;
            private StringVar longName = null;
            private StringVar shortName = null;
            private BoolVar isChecked = null;
            private StringVar physicalValue = null;
            private StringVar physicalType = null;
            private StringVar physicalUnit = null;
            private StringVar pairKey = null;
            private IntVar bitMask = null;
            private TraceOperationModesT operationModes = null;
            private ULongVar maskSpsInputData = null;
            private ULongVar maskSpsOutputData = null;
            private BoolVar displayEnable = null;

            //-----------------------------------------

            public DigitalMeasurementParameterT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Thirteen children are registered below, in the order that also fixes their
                // position in the member collection as far as Add appends.
                DefaultSaveData = true;

                Add(reference = new IntVar("Reference"));
                Add(longName = new StringVar("LongName"));
                Add(shortName = new StringVar("ShortName"));
                Add(isChecked = new BoolVar("IsChecked"));
                Add(physicalValue = new StringVar("PhysicalValue"));
                Add(physicalType = new StringVar("PhysicalType"));
                Add(physicalUnit = new StringVar("PhysicalUnit"));
                Add(pairKey = new StringVar("PairKey"));
                Add(bitMask = new IntVar("BitMask"));
                // OperationModes is the enumeration variable defined further down; its own
                // constructor sets DefaultSaveData, so it is flagged even though it is absent from
                // the list below.
                Add(operationModes = new TraceOperationModesT("OperationModes", varFactory));
                Add(maskSpsInputData = new ULongVar("MaskSpsInputData"));

                Add(maskSpsOutputData = new ULongVar("MaskSpsOutputData"));
                Add(displayEnable = new BoolVar("DisplayEnable"));

                //------------------------


                physicalValue.DefaultSaveData = true;
                // Together with PhysicalValue on the line above, twelve children are flagged here;
                // OperationModes is the thirteenth and is covered by its own constructor.
                physicalUnit.DefaultSaveData = true;
                bitMask.DefaultSaveData = true;
                isChecked.DefaultSaveData = true;
                pairKey.DefaultSaveData = true;
                longName.DefaultSaveData = true;
                maskSpsInputData.DefaultSaveData = true;
                physicalType.DefaultSaveData = true;
                displayEnable.DefaultSaveData = true;
                maskSpsOutputData.DefaultSaveData = true;
                reference.DefaultSaveData = true;
                shortName.DefaultSaveData = true;

                // Fixed is set last, after all thirteen members.
                Fixed = true;
            }

            //-----------------------------------------

            public DigitalMeasurementParameterT(DigitalMeasurementParameterT source)
                : base(source)
            {
                // Rebinds all thirteen fields after the base copy; without this the copy's fields
                // stay null.
                SetFields();
            }

            //-----------------------------------------

            protected DigitalMeasurementParameterT(DigitalMeasurementParameterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            //---------------------------------------------

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Only the developer-mode expression is attached here; unlike the analog channel
                // there is no axis force condition, and IsChecked gets no expression.
                displayEnable.AddExpression("{CMAX.DeveloperMode} | this", calcFactory);
            }

            //-----------------------------------------

            private void SetFields()
            {
                // The thirteen lookups must use the same names as the Add calls in the first
                // constructor, and each cast must match the type created there.
                reference = (IntVar)Members["Reference"];
                longName = (StringVar)Members["LongName"];
                shortName = (StringVar)Members["ShortName"];
                isChecked = (BoolVar)Members["IsChecked"];
                physicalValue = (StringVar)Members["PhysicalValue"];
                physicalType = (StringVar)Members["PhysicalType"];
                physicalUnit = (StringVar)Members["PhysicalUnit"];
                pairKey = (StringVar)Members["PairKey"];
                bitMask = (IntVar)Members["BitMask"];
                operationModes = (TraceOperationModesT)Members["OperationModes"];
                maskSpsInputData = (ULongVar)Members["MaskSpsInputData"];
                maskSpsOutputData = (ULongVar)Members["MaskSpsOutputData"];
                displayEnable = (BoolVar)Members["DisplayEnable"];
            }

            //-----------------------------------------

            IntVar IDigitalMeasurementParameterT.Reference
            {
                // Explicit interface implementations, reachable only through an
                // IDigitalMeasurementParameterT reference.
                get { return reference; }
            }

            StringVar IDigitalMeasurementParameterT.LongName
            {
                get { return longName; }
            }

            StringVar IDigitalMeasurementParameterT.ShortName
            {
                get { return shortName; }
            }

            BoolVar IDigitalMeasurementParameterT.IsChecked
            {
                get { return isChecked; }
            }

            StringVar IDigitalMeasurementParameterT.PhysicalValue
            {
                get { return physicalValue; }
            }

            StringVar IDigitalMeasurementParameterT.PhysicalType
            {
                get { return physicalType; }
            }

            StringVar IDigitalMeasurementParameterT.PhysicalUnit
            {
                get { return physicalUnit; }
            }

            StringVar IDigitalMeasurementParameterT.PairKey
            {
                get { return pairKey; }
            }

            IntVar IDigitalMeasurementParameterT.BitMask
            {
                get { return bitMask; }
            }

            TraceOperationModesT IDigitalMeasurementParameterT.OperationModes
            {
                get { return operationModes; }
            }

            ULongVar IDigitalMeasurementParameterT.MaskSpsInputData
            {
                get { return maskSpsInputData; }
            }

            ULongVar IDigitalMeasurementParameterT.MaskSpsOutputData
            {
                get { return maskSpsOutputData; }
            }
        }

        //-----------------------------------------

        public class TraceOperationModesT : IntVar
        {
            /// <summary>
            /// Builds four named entries from TraceOperationModesEnum and assigns them as
            /// EnumEntries; the integer stored in the variable is the numeric value of the chosen
            /// enum member.
            /// </summary>
            public TraceOperationModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumDCDS = new ParaEnum(true);

                enumDCDS.Add("SetSelection", (int)TraceOperationModesEnum.SetSelection);
                enumDCDS.Add("DirectMode", (int)TraceOperationModesEnum.DirectMode);
                enumDCDS.Add("Commissioning", (int)TraceOperationModesEnum.Commissioning);
                enumDCDS.Add("Parameterchannel", (int)TraceOperationModesEnum.Parameterchannel);

                EnumEntries = enumDCDS;
            }

            /// <summary>
            /// The copy constructors have nothing to rebind, because this type keeps no fields of
            /// its own.
            /// </summary>
            public TraceOperationModesT(TraceOperationModesT source)
                : base(source)
            {
            }

            protected TraceOperationModesT(TraceOperationModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Hides the base int Value with new: code holding a TraceOperationModesT sees the
            /// enum, code holding an IntVar reference still sees the int. The cast does not check
            /// the number, so a stored 7 with no matching member comes back as
            /// (TraceOperationModesEnum)7.
            /// </summary>
            public new TraceOperationModesEnum Value
            {
                get { return (TraceOperationModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            /// <summary>
            /// Raw integer access without the enum cast, available on a TraceOperationModesT
            /// reference where the base Value is hidden.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        //-----------------------------------------

        public class TraceVariableT : GenBaseComplexVar, ITraceVariableT
        {
            /// <summary>
            /// Cached children of a trace variable, assigned at construction or rebound by
            /// SetFields after a copy.
            /// </summary>
            private IntVar id = null;
            private StringVar name = null;
            private BoolVar isChecked = null;
            private TraceVariableTypeT recordDataType = null;

            //-----------------------------------------

            public TraceVariableT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Four children are registered; the first three get DefaultSaveData in this
                // constructor, RecordDataType does not.
                DefaultSaveData = true;

                Add(id = new IntVar("Id"));
                // this.name is needed because the constructor parameter name shadows the field:
                // the parameter is this variable's own name passed to the base, the field is the
                // child registered as Name.
                Add(this.name = new StringVar("Name"));
                Add(isChecked = new BoolVar("IsChecked"));
                // RecordDataType is the only child that receives varFactory.
                Add(recordDataType = new TraceVariableTypeT("RecordDataType", varFactory));

                id.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                isChecked.DefaultSaveData = true;

                Fixed = true;
            }

            //-----------------------------------------

            public TraceVariableT(TraceVariableT source)
                : base(source)
            {
                // Rebinds the four fields to the copied children.
                SetFields();
            }

            //-----------------------------------------

            protected TraceVariableT(TraceVariableT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            //-----------------------------------------

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            //-----------------------------------------

            private void SetFields()
            {
                id = (IntVar)Members["Id"];
                // No parameter shadows the field here, so name refers to the field directly.
                name = (StringVar)Members["Name"];
                isChecked = (BoolVar)Members["IsChecked"];
                recordDataType = (TraceVariableTypeT)Members["RecordDataType"];
            }

            //-----------------------------------------

            IntVar ITraceVariableT.Id
            {
                get { return id; }
            }

            StringVar ITraceVariableT.Name
            {
                get { return name; }
            }

            BoolVar ITraceVariableT.IsChecked
            {
                get { return isChecked; }
            }

            TraceVariableTypeT ITraceVariableT.RecordDataType
            {
                get { return recordDataType; }
            }

            TraceVariableT ITraceVariableT.GetVar()
            {
                // Returns this same instance typed as TraceVariableT.
                return this;
            }
        }

        //-----------------------------------------

        public class TypeMeasurementTypeT : IntVar
        {
            /// <summary>
            /// Integer variable with five MeasurementTypeEnum entries, each labelled with its enum
            /// member name; the stored integer is the enum member's numeric value.
            /// </summary>
            public TypeMeasurementTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumConditionType = new ParaEnum(false);
                enumConditionType.Add("CICommandoTT1", (int)MeasurementTypeEnum.CICommandoTT1);
                enumConditionType.Add("CICommandoTT1TillTT0", (int)MeasurementTypeEnum.CICommandoTT1TillTT0);
                enumConditionType.Add("ShoulderAtCPOSStartAndSetNN", (int)MeasurementTypeEnum.ShoulderAtCPOSStartAndSetNN);
                enumConditionType.Add("ShoulderAtCPOSStart", (int)MeasurementTypeEnum.ShoulderAtCPOSStart);
                enumConditionType.Add("ForthcomingFault", (int)MeasurementTypeEnum.ForthcomingFault);
                EnumEntries = enumConditionType;
            }

            public TypeMeasurementTypeT(TypeMeasurementTypeT source)
                : base(source)
            {
            }

            protected TypeMeasurementTypeT(TypeMeasurementTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MeasurementTypeEnum Value
            {
                // The cast is unchecked, so a number without a matching member still converts to
                // MeasurementTypeEnum.
                get { return (MeasurementTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        //-----------------------------------------

        public class TypeSampleResolutionT : IntVar
        {
            /// <summary>
            /// The entry labels here are dotted keys, unlike the plain member names used by the
            /// measurement-type and operation-mode variables.
            /// </summary>
            public TypeSampleResolutionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumSampleResolution = new ParaEnum(false);
                enumSampleResolution.Add("Trace.SampleResolution.VeryFine", (int)SampleResolutionEnum.VeryFine);
                enumSampleResolution.Add("Trace.SampleResolution.Fine", (int)SampleResolutionEnum.Fine);
                enumSampleResolution.Add("Trace.SampleResolution.Medium", (int)SampleResolutionEnum.Medium);
                enumSampleResolution.Add("Trace.SampleResolution.Crude", (int)SampleResolutionEnum.Crude);
                EnumEntries = enumSampleResolution;

                // Sets the initial value from the string "5" with a null second argument, after
                // EnumEntries has been assigned; only the name-based constructor does this.
                SetValue("5", null);
            }

            public TypeSampleResolutionT(TypeSampleResolutionT source)
                : base(source)
            {
            }

            protected TypeSampleResolutionT(TypeSampleResolutionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SampleResolutionEnum Value
            {
                // Casts the stored int to SampleResolutionEnum without checking that a matching
                // member exists.
                get { return (SampleResolutionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        //-----------------------------------------

        public class TypeTraceAutostartT : IntVar
        {
            /// <summary>
            /// Two entries only, both labelled with dotted keys like the sample-resolution
            /// variable.
            /// </summary>
            public TypeTraceAutostartT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumTriggerEvent = new ParaEnum(false);
                enumTriggerEvent.Add("Trace.Autostart.NoAutostart", (int)TraceAutostartEnum.NoAutostart);
                enumTriggerEvent.Add("Trace.Autostart.AutostartAtTurnOn", (int)TraceAutostartEnum.AutostartAtTurnOn);
                EnumEntries = enumTriggerEvent;
            }

            public TypeTraceAutostartT(TypeTraceAutostartT source)
                : base(source)
            {
            }

            protected TypeTraceAutostartT(TypeTraceAutostartT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs before the two validators are added.
                base.DoInit(calcFactory);

                // The first validator pairs the IsEnumValue({this}) check with the key
                // InvalidSelection and passes null as its third argument.
                this.AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                // The second validator pairs {this} == 0 with the key LimitAutostartNotSupported;
                // its third argument is an expression testing whether
                // Runtime.DeviceSupports.MaxTraceVersion is below 4, the one place where it
                // differs in form from the first validator.
                this.AddValidator(new Validator("{this} == 0", "LimitAutostartNotSupported", "{Runtime.DeviceSupports.MaxTraceVersion} < 4", true, calcFactory));
            }

            public new TraceAutostartEnum Value
            {
                // Hides the base int Value; a stored number outside the two entries still converts
                // to TraceAutostartEnum without error.
                get { return (TraceAutostartEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
    }
}
