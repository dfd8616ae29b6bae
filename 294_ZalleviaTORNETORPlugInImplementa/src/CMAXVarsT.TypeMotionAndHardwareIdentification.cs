/*
 * Builds the editor-side variable trees that describe a drive's current motion state and its
 * identified hardware, nested inside the larger CMAXVarsT partial class. Each complex type follows
 * the same life cycle: the named constructor creates and Adds its child variables, marks which of
 * them save by default, then sets Fixed; the copy constructors let the base class copy the tree
 * and then rebind the typed fields by looking the children up in Members by the same names;
 * DoInit, which receives a CalculatorFactory, attaches calculation expressions to derived children
 * after the base has initialised. Derived values such as the resolution display value, the
 * cylinder's linear flag and smoothed length, and the hardware option flags are computed from
 * sibling values through those expression strings. Callers reach the children through explicit
 * interface properties, and GetVar hands back the concrete object.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            /// <summary>
            /// View contract for the trace configuration: new and old data blocks, a flag for the
            /// old data, and the upload block, with GetVar returning the concrete ViewT behind the
            /// interface.
            /// </summary>
            public interface IViewT
            {
                NewDataTypeT NewData { get; }
                OldDataTypeT OldData { get; }
                BoolVar OldDataEnabled { get; }
                TraceUploadTypeT Upload { get; }

                ViewT GetVar();
            }
            /// <summary>
            /// Indexed, enumerable view of a trace variable list; GetCount gives the number of
            /// entries valid for the indexer, and GetVar returns the concrete list type.
            /// </summary>
            public interface ITraceVariableListT : System.Collections.IEnumerable
            {
                ITraceVariableT this[int index] { get; }
                int GetCount();

                TraceVariableListT GetVar();
            }

            /// <summary>
            /// Same list shape as the trace variable list, but its entries are exposed as
            /// ITraceTypeT.
            /// </summary>
            public interface ITraceTypeListT : System.Collections.IEnumerable
            {
                ITraceTypeT this[int index] { get; }
                int GetCount();

                TraceTypeListT GetVar();
            }

            /// <summary>
            /// Same list shape again, for parameter recording options, with entries exposed as
            /// IParameterRecordingOptionT.
            /// </summary>
            public interface IParameterRecordingOptionListT : System.Collections.IEnumerable
            {
                IParameterRecordingOptionT this[int index] { get; }
                int GetCount();

                ParameterRecordingOptionListT GetVar();
            }
        }

        #region TypeMotionMode
        /// <summary>
        /// Integer variable whose allowed values are the named entries of MotionModeEnum, so it can
        /// be read and written either as the enum or as its raw integer.
        /// </summary>
        public class TypeMotionModeT : IntVar
        {
            public TypeMotionModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The mode value is included when data is saved unless this default is changed.
                DefaultSaveData = true;

                // Each display name is paired with the integer of the matching MotionModeEnum
                // member, so the stored integer and the enum stay in step; a new enum member needs
                // its own entry here to appear in the list.
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("None",                 (int)MotionModeEnum.None);
                enumEntries.Add("Homing",               (int)MotionModeEnum.Homing);
                enumEntries.Add("Identifying",          (int)MotionModeEnum.Identifying);
                enumEntries.Add("Positioning",          (int)MotionModeEnum.Positioning);
                enumEntries.Add("MovingManual",         (int)MotionModeEnum.MovingManual);
                enumEntries.Add("DemoSequence",         (int)MotionModeEnum.DemoSequence);
                enumEntries.Add("MovementTest",         (int)MotionModeEnum.MovementTest);
                enumEntries.Add("Jogging",              (int)MotionModeEnum.Jogging);
                enumEntries.Add("ForceManual",          (int)MotionModeEnum.ForceManual);
                enumEntries.Add("IODirect",             (int)MotionModeEnum.IODirect);

                // The table is attached only after all ten entries are added, so the variable
                // never sees a partial list.
                this.EnumEntries = enumEntries;
            }
            /// <summary>
            /// Copy constructor; this type holds no fields of its own, so copying is left wholly to
            /// the base class.
            /// </summary>
            public TypeMotionModeT(TypeMotionModeT source)
                : base(source)
            { }
            /// <summary>
            /// Protected copy variant that passes the base class's init and expression-exclusion
            /// switches through unchanged.
            /// </summary>
            protected TypeMotionModeT(TypeMotionModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Casts the stored integer to MotionModeEnum; an integer with no matching member still
            /// casts, giving an unnamed enum value rather than an exception.
            /// </summary>
            public MotionModeEnum Value
            {
                get { return (MotionModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw integer access for callers that work with the number instead of the enum.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Complex variable grouping the current motion mode with a flag that says whether the axis
        /// is moving.
        /// </summary>
        public class TypeMotionT : GenBaseComplexVar, ITypeMotionT
        {
            private TypeMotionModeT mode;
            private BoolVar moving;

            public TypeMotionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Save mode is set to local only for this group.
                base.SaveMode = SaveModes.LocalOnly;
                // The child names given here, Mode and Moving, are the keys SetFields uses later,
                // so renaming one means changing both places.
                Add(mode = new TypeMotionModeT("Mode", varFactory));
                Add(moving = new BoolVar("Moving"));
                moving.DefaultSaveData = true;
                // Fixed is set only after both children are added, closing the member set of this
                // group.
                base.Fixed = true;
            }
            /// <summary>
            /// After the base class copies the children, SetFields points the private fields at the
            /// copies; without it the fields would stay null in the new object.
            /// </summary>
            public TypeMotionT(TypeMotionT source)
    
                : base(source)
            {
                SetFields();
            }
            protected TypeMotionT(TypeMotionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Adds no expressions of its own; both children are plain values set from outside.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }


            /// <summary>
            /// Looks each child up by the name used in the constructor and casts it to its expected
            /// type, so a child of a different type under that name fails at the cast.
            /// </summary>
            private void SetFields()
            {
                mode = (TypeMotionModeT)Members["Mode"];
                moving = (BoolVar)Members["Moving"];
            }

            #region ITypeMotionT Members

            /// <summary>
            /// Explicit interface members are reachable only through an ITypeMotionT reference, not
            /// through the class itself.
            /// </summary>
            TypeMotionModeT ITypeMotionT.Mode
            {
                get { return mode; }
            }

            BoolVar ITypeMotionT.Moving
            {
                get { return moving; }
            }

            /// <summary>
            /// Returns this object, giving interface holders access to the concrete type.
            /// </summary>
            TypeMotionT ITypeMotionT.GetVar()
            {
                return this;
            }

            #endregion
                }
        #endregion

        #region TypeHardwareIdentification
        public partial class TypeHardwareIdentificationT : GenBaseComplexVar, ITypeHardwareIdentificationT
        {
            /// <summary>
            /// Identification data read from the sensor: type, length, resolution, sampling time,
            /// serial number, an info code and firmware version.
            /// </summary>
            public class SensorT : GenBaseComplexVar, ISensorT
            {
                /// <summary>
                /// Resolution pair: the integer value as the device reports it and a double display
                /// value calculated from it.
                /// </summary>
                public class ResolutionT : GenBaseComplexVar, IResolutionT
                {
                    private IntVar deviceValue;
                    private DoubleVar displayValue;
                    /// <summary>
                    /// Both children save by default, and Fixed closes the pair once they are
                    /// added.
                    /// </summary>
                    public ResolutionT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        this.Add(deviceValue = new IntVar("DeviceValue"));
                        this.Add(displayValue = new DoubleVar("DisplayValue"));
                        deviceValue.DefaultSaveData = true;
                        displayValue.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    public ResolutionT(ResolutionT source) : base(source)
                    {
                        SetFields();
                    }
                    protected ResolutionT(ResolutionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// The base initialisation runs first, then the display value receives its
                    /// expression, so it follows DeviceValue instead of being set directly.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        
                        // The device value is converted to double and divided by one billion; for
                        // example a DeviceValue of 500000000 gives a DisplayValue of 0.5, and 0
                        // gives 0.0. The braces name the sibling DeviceValue, so renaming it
                        // breaks this expression.
                        displayValue.AddExpression("(ToDouble({DeviceValue}) / 1000000000.0)", calcFactory);
                    }
                    /// <summary>
                    /// Rebinds both fields by name after a copy, the same way as the other complex
                    /// types in this file.
                    /// </summary>
                    private void SetFields()
                    {
                        deviceValue = (IntVar)Members["DeviceValue"];
                        displayValue = (DoubleVar)Members["DisplayValue"];
                    }

                    #region IResolutionT Members

                    IntVar IResolutionT.DeviceValue
                    {
                        get { return deviceValue; }
                    }
                    DoubleVar IResolutionT.DisplayValue
                    {
                        get { return displayValue; }
                    }
                    ResolutionT IResolutionT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                /// <summary>
                /// Read contract for the resolution pair, with GetVar returning the concrete
                /// ResolutionT.
                /// </summary>
                public interface IResolutionT
                {
                    IntVar DeviceValue { get; }
                    DoubleVar DisplayValue { get; }

                    ResolutionT GetVar();
                }
                /// <summary>
                /// Fields mirror the seven children added in the constructor; each is set there or
                /// by SetFields after a copy.
                /// </summary>
                private TypeSensorTypeT type;
                private TypeLengthDeviceT length;
                private ResolutionT resolution;
                private LongVar samplingTime;
                private UIntVar serialNumber;
                private IntVar info;
                private IntVar firmwareVersion;

                /// <summary>
                /// Children are added in a fixed order under names that SetFields and the hardware
                /// expressions depend on, Info in particular.
                /// </summary>
                public SensorT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;
                    Add(type = new TypeSensorTypeT("Type", varFactory));
                    Add(length = new TypeLengthDeviceT("Length", varFactory));
                    Add(resolution = new ResolutionT("Resolution", varFactory));
                    Add(samplingTime = new LongVar("SamplingTime"));
                    Add(serialNumber = new UIntVar("SerialNumber"));
                    Add(info = new IntVar("Info"));
                    Add(firmwareVersion = new IntVar("FirmwareVersion"));
                    // Only the four simple children get DefaultSaveData here; Type, Length and
                    // Resolution are left to their own types, and ResolutionT sets it for itself
                    // in its constructor.
                    info.DefaultSaveData = true;
                    samplingTime.DefaultSaveData = true;
                    serialNumber.DefaultSaveData = true;
                    firmwareVersion.DefaultSaveData = true;
                    Fixed = true;
                }

                public SensorT(SensorT source) : base(source)
                {
                    SetFields();
                }
                protected SensorT(SensorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// No expressions at this level; only ResolutionT below calculates a value.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// All seven fields are rebound by name, so any child added in the constructor
                /// needs a matching line here.
                /// </summary>
                private void SetFields()
                {
                    type = (TypeSensorTypeT)Members["Type"];
                    length = (TypeLengthDeviceT)Members["Length"];
                    resolution = (ResolutionT)Members["Resolution"];
                    samplingTime = (LongVar)Members["SamplingTime"];
                    serialNumber = (UIntVar)Members["SerialNumber"];
                    info = (IntVar)Members["Info"];
                    firmwareVersion = (IntVar)Members["FirmwareVersion"];
                }

                #region ISensorT Members

                TypeSensorTypeT ISensorT.Type
                {
                    get { return type; }
                }

                TypeLengthDeviceT ISensorT.Length
                {
                    get { return length; }
                }

                /// <summary>
                /// Hands out the nested resolution object through its IResolutionT view.
                /// </summary>
                IResolutionT ISensorT.Resolution
                {
                    get { return resolution; }
                }

                LongVar ISensorT.SamplingTime
                {
                    get { return samplingTime; }
                }

                UIntVar ISensorT.SerialNumber
                {
                    get { return serialNumber; }
                }

                IntVar ISensorT.Info
                {
                    get { return info; }
                }

                IntVar ISensorT.FirmwareVersion
                {
                    get { return firmwareVersion; }
                }

                SensorT ISensorT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            /// <summary>
            /// Cylinder identification: type, bore and rod diameters, three lengths and a linear
            /// flag, of which the smoothed length and the flag are calculated.
            /// </summary>
            public class CylinderT : GenBaseComplexVar, ICylinderT
            {
                private TypeCylinderTypeT type;
                private TypeDiameterDeviceT diameter;
                private TypeLengthDeviceT nominalLength;
                private TypeLengthDeviceT usableLength;
                private TypeLengthDeviceT smoothedLength;
                private TypeDiameterDeviceT pistonRodDiameter;
                private BoolVar isLinear;

                public CylinderT(string name, VariantFactory varFactory) : base(name)
                {
                    this.DefaultSaveData = true;
                    this.Add(type = new TypeCylinderTypeT("Type", varFactory));
                    this.Add(diameter = new TypeDiameterDeviceT("Diameter", varFactory));
                    this.Add(nominalLength = new TypeLengthDeviceT("NominalLength", varFactory));
                    this.Add(usableLength = new TypeLengthDeviceT("UsableLength", varFactory));
                    this.Add(smoothedLength = new TypeLengthDeviceT("SmoothedLength", varFactory));
                    this.Add(pistonRodDiameter = new TypeDiameterDeviceT("PistonRodDiameter", varFactory));
                    // IsLinear is added last; its expression in DoInit reads the Type child added
                    // first.
                    this.Add(isLinear = new BoolVar("IsLinear"));
                    // Among the children, DefaultSaveData is set here only for IsLinear; the typed
                    // diameter and length variables are left to their own types.
                    this.isLinear.DefaultSaveData = true;
                    this.Fixed = true;
                }
                public CylinderT(CylinderT source) : base(source)
                {
                    SetFields();
                }
                protected CylinderT(CylinderT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Base initialisation comes first, then the two calculated children receive their
                /// expressions.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // IsLinear is true whenever the cylinder Type differs from 5; here Type is
                    // reached through parent, while the smoothed length expression below names it
                    // directly.
                    isLinear.AddExpression("{parent.Type} != 5", calcFactory);
                    // The smoothed length is calculated from the type, the nominal and usable
                    // lengths, and the runtime device-support value for DGCIOptions, so it changes
                    // when any of these change; renaming those children breaks the expression.
                    smoothedLength.AddExpression("GetSmoothedCylinderLength({Type}, {NominalLength}, {UsableLength}, (Runtime.DeviceSupports.DGCIOptions))", calcFactory);
                }
                /// <summary>
                /// Rebinds the seven cylinder fields by the names used in the constructor.
                /// </summary>
                private void SetFields()
                {
                    type = (TypeCylinderTypeT)Members["Type"];
                    diameter = (TypeDiameterDeviceT)Members["Diameter"];
                    nominalLength = (TypeLengthDeviceT)Members["NominalLength"];
                    usableLength = (TypeLengthDeviceT)Members["UsableLength"];
                    smoothedLength = (TypeLengthDeviceT)Members["SmoothedLength"];
                    pistonRodDiameter = (TypeDiameterDeviceT)Members["PistonRodDiameter"];
                    isLinear = (BoolVar)Members["IsLinear"];
                }

                #region ICylinderT Members

                TypeCylinderTypeT ICylinderT.Type
                {
                    get { return type; }
                }

                TypeDiameterDeviceT ICylinderT.Diameter
                {
                    get { return diameter; }
                }

                TypeLengthDeviceT ICylinderT.NominalLength
                {
                    get { return nominalLength; }
                }

                TypeLengthDeviceT ICylinderT.UsableLength
                {
                    get { return usableLength; }
                }

                TypeLengthDeviceT ICylinderT.SmoothedLength
                {
                    get { return smoothedLength; }
                }

                TypeDiameterDeviceT ICylinderT.PistonRodDiameter
                {
                    get { return pistonRodDiameter; }
                }

                BoolVar ICylinderT.IsLinear
                {
                    get { return isLinear; }
                }

                CylinderT ICylinderT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            /// <summary>
            /// Read contract for the cylinder data, with GetVar returning the concrete CylinderT.
            /// </summary>
            public interface ICylinderT
            {
                TypeCylinderTypeT Type { get; }
                TypeDiameterDeviceT Diameter { get; }
                TypeLengthDeviceT NominalLength { get; }
                TypeLengthDeviceT UsableLength { get; }
                TypeLengthDeviceT SmoothedLength { get; }
                TypeDiameterDeviceT PistonRodDiameter { get; }
                BoolVar IsLinear { get; }

                CylinderT GetVar();
            }

            /// <summary>
            /// Valve identification: type, serial number, firmware version and hardware version,
            /// all plain values with no expressions.
            /// </summary>
            public class ValveT : GenBaseComplexVar, IValveT
            {
                private TypeValveTypeT type;
                private UIntVar serialNumber;
                private IntVar firmwareVersion;
                private IntVar hardwareVersion;

                public ValveT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;
                    Add(type = new TypeValveTypeT("Type", varFactory));
                    Add(serialNumber = new UIntVar("SerialNumber"));
                    Add(firmwareVersion = new IntVar("FirmwareVersion"));
                    Add(hardwareVersion = new IntVar("HardwareVersion"));
                    // The three numeric children save by default; the Type child is left to its
                    // own type.
                    serialNumber.DefaultSaveData = true;
                    hardwareVersion.DefaultSaveData = true;
                    firmwareVersion.DefaultSaveData = true;
                    Fixed = true;
                }

                public ValveT(ValveT source) : base(source)
                {
                    SetFields();
                }
                protected ValveT(ValveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds nothing beyond the base initialisation.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Rebinds the four valve fields by name after a copy.
                /// </summary>
                private void SetFields()
                {
                    type = (TypeValveTypeT)Members["Type"];
                    serialNumber = (UIntVar)Members["SerialNumber"];
                    firmwareVersion = (IntVar)Members["FirmwareVersion"];
                    hardwareVersion = (IntVar)Members["HardwareVersion"];
                }

                #region IValveT Members

                TypeValveTypeT IValveT.Type
                {
                    get { return type; }
                }

                UIntVar IValveT.SerialNumber
                {
                    get { return serialNumber; }
                }

                IntVar IValveT.FirmwareVersion
                {
                    get { return firmwareVersion; }
                }

                IntVar IValveT.HardwareVersion
                {
                    get { return hardwareVersion; }
                }

                ValveT IValveT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            /// <summary>
            /// The three nested groups plus six flags, five of which are calculated from the
            /// sensor's Info code in DoInit.
            /// </summary>
            private CylinderT cylinder;
            private SensorT sensor;
            private ValveT valve;
            private BoolVar additionalInfoIsProgrammed;
            private BoolVar integratedClampingUnit;
            private BoolVar additionalSlideOnLeft;
            private BoolVar additionalSlideOnRight;
            private BoolVar lubricationAdapter;
            private BoolVar protectedRecirculatingBallBearingGuide;
            
            /// <summary>
            /// The groups are added as Cylinder, Sensor and Valve; the expressions below depend on
            /// the names Sensor and Info.
            /// </summary>
            public TypeHardwareIdentificationT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;
                this.Add(cylinder = new CylinderT("Cylinder", varFactory));
                this.Add(sensor = new SensorT("Sensor", varFactory));
                this.Add(valve = new ValveT("Valve", varFactory));
                this.Add(additionalInfoIsProgrammed = new BoolVar("AdditionalInfoIsProgrammed"));
                this.Add(integratedClampingUnit = new BoolVar("IntegratedClampingUnit"));
                this.Add(additionalSlideOnLeft = new BoolVar("AdditionalSlideOnLeft"));
                this.Add(additionalSlideOnRight = new BoolVar("AdditionalSlideOnRight"));
                this.Add(lubricationAdapter = new BoolVar("LubricationAdapter"));
                this.Add(protectedRecirculatingBallBearingGuide = new BoolVar("ProtectedRecirculatingBallBearingGuide"));
                // Each of the six flags is set to save by default; the three groups already did
                // this for themselves in their constructors.
                this.additionalInfoIsProgrammed.DefaultSaveData = true;
                this.additionalSlideOnLeft.DefaultSaveData = true;
                this.lubricationAdapter.DefaultSaveData = true;
                this.integratedClampingUnit.DefaultSaveData = true;
                this.protectedRecirculatingBallBearingGuide.DefaultSaveData = true;
                this.additionalSlideOnRight.DefaultSaveData = true;
                // Fixed is set last, after all nine children are in place.
                this.Fixed = true;
            }
            /// <summary>
            /// After the base copy, SetFields rebinds all nine fields to the copied children.
            /// </summary>
            public TypeHardwareIdentificationT(TypeHardwareIdentificationT source) : base(source)
            {
                SetFields();
            }

            protected TypeHardwareIdentificationT(TypeHardwareIdentificationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            /// <summary>
            /// The base initialisation, including that of the nested groups, runs before these
            /// flags get their expressions.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // True only when the sensor's Info code is neither 0x00 nor 0xFF; for example Info
                // 0x12 gives true, while 0 or 0xFF gives false.
                additionalInfoIsProgrammed.AddExpression("({Sensor.Info} != 0x00 & {Sensor.Info} != 0xFF)", calcFactory);
                // The same expression text is used for all five option flags, so any difference
                // between their results has to come from what this resolves to for each flag.
                additionalSlideOnLeft.AddExpression("GetDgciOption(this, {Sensor.Info})", calcFactory);
                lubricationAdapter.AddExpression("GetDgciOption(this, {Sensor.Info})", calcFactory);
                integratedClampingUnit.AddExpression("GetDgciOption(this, {Sensor.Info})", calcFactory);
                protectedRecirculatingBallBearingGuide.AddExpression("GetDgciOption(this, {Sensor.Info})", calcFactory);
                additionalSlideOnRight.AddExpression("GetDgciOption(this, {Sensor.Info})", calcFactory);
            }
            /// <summary>
            /// Rebinds the groups and flags by the names used in the constructor; a renamed child
            /// must change in both places.
            /// </summary>
            private void SetFields()
            {
                cylinder = (CylinderT)Members["Cylinder"];
                sensor = (SensorT)Members["Sensor"];
                valve = (ValveT)Members["Valve"];
                additionalInfoIsProgrammed = (BoolVar)Members["AdditionalInfoIsProgrammed"];
                integratedClampingUnit = (BoolVar)Members["IntegratedClampingUnit"];
                additionalSlideOnLeft = (BoolVar)Members["AdditionalSlideOnLeft"];
                additionalSlideOnRight = (BoolVar)Members["AdditionalSlideOnRight"];
                lubricationAdapter = (BoolVar)Members["LubricationAdapter"];
                protectedRecirculatingBallBearingGuide = (BoolVar)Members["ProtectedRecirculatingBallBearingGuide"];
            }
            #region ITypeHardwareIdentificationT Members

            /// <summary>
            /// The nested groups are exposed through their interfaces, so callers need GetVar to
            /// reach the concrete types.
            /// </summary>
            ICylinderT ITypeHardwareIdentificationT.Cylinder
            {
                get { return cylinder; }
            }

            ISensorT ITypeHardwareIdentificationT.Sensor
            {
                get { return sensor; }
            }

            IValveT ITypeHardwareIdentificationT.Valve
            {
                get { return valve; }
            }

            BoolVar ITypeHardwareIdentificationT.AdditionalInfoIsProgrammed
            {
                get { return additionalInfoIsProgrammed; }
            }

            BoolVar ITypeHardwareIdentificationT.IntegratedClampingUnit
            {
                get { return integratedClampingUnit; }
            }

            BoolVar ITypeHardwareIdentificationT.AdditionalSlideOnLeft
            {
                get { return additionalSlideOnLeft; }
            }

            BoolVar ITypeHardwareIdentificationT.AdditionalSlideOnRight
            {
                get { return additionalSlideOnRight; }
            }

            BoolVar ITypeHardwareIdentificationT.LubricationAdapter
            {
                get { return lubricationAdapter; }
            }

            BoolVar ITypeHardwareIdentificationT.ProtectedRecirculatingBallBearingGuide
            {
                get { return protectedRecirculatingBallBearingGuide; }
            }
            /// <summary>
            /// Returns this object as its concrete type for holders of the interface.
            /// </summary>
            TypeHardwareIdentificationT ITypeHardwareIdentificationT.GetVar()
            {
                return this;
            }

            #endregion
        }
        #endregion
    }

}
