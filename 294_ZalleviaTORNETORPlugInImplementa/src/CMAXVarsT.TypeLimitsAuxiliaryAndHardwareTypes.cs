/*
 * Declares, inside nested partial classes of CMAXVarsT, the variables for an axis's auxiliary
 * limit values and for its hardware selection fields. AuxiliaryT binds its members from Members
 * into typed fields in SetFields. Its DoInit then attaches calculator expressions that pull
 * cylinder, pressure and unit-factor data from the owning axis and derive maximum forces from
 * them. The fields must therefore be bound before DoInit runs. The interfaces give read-only views
 * of the application, auxiliary and technical limit groups, and every Type...T class is an IntVar
 * holding one enum selection, listing its entries in the constructor and adding validators in
 * DoInit.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, Zallevia.TORNETOR.PlugInBase.IPlugInVars
    {
        public partial class TypeLimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeLimitsT
        {
            public partial class AuxiliaryT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAuxiliaryT
            {
                /// <summary>
                /// Calls base.DoInit first so the base setup is done before any formula is
                /// attached, then gives each member a formula built with calcFactory. Every field
                /// used here is assigned in SetFields, so SetFields must already have run; a field
                /// still null at this point would throw NullReferenceException on its AddExpression
                /// call.
                /// </summary>
                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Converts the configured cylinder diameter of the axis chosen by
                    // GetAxisIndex(this) by dividing it by that axis's diameter SIFactor; for
                    // example, a configured 0.032 with an SIFactor of 0.001 yields 32.
                    this.cylinderDiameter.AddExpression("{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}/{CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.SIFactor}", calcFactory);
                    // The negative direction passes 1 as the last GetMaximumForce argument, where
                    // the other two force members pass 0. Its inputs are the sibling members
                    // {Pressure}, {CylinderDiameter}, {PistonRodDiameter}, {DoubleAxis} and
                    // {ThroughPistonRod}, which are filled by the other expressions here. The
                    // result is multiplied by the force SIFactor and rounded with Log10 of the
                    // force DeviceFactor as the second argument: a DeviceFactor of 100 passes 2
                    // and a DeviceFactor of 1 passes 0.
                    this.maximumForceNegativeDirection.AddExpression("Round(GetMaximumForce({Pressure},{CylinderDiameter},{PistonRodDiameter},{DoubleAxis},{ThroughPistonRod},1) * {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
                    // Mirrors the axis's configured through-piston-rod flag unchanged, so the
                    // force formulas can read it as the local {ThroughPistonRod}.
                    this.throughPistonRod.AddExpression("{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.ThroughPistonRod}", calcFactory);
                    // The same formula as the negative direction but with 0 as the last argument;
                    // its text is identical to the maximumForce expression below, so both evaluate
                    // to the same number from the same inputs.
                    this.maximumForcePositiveDirection.AddExpression("Round(GetMaximumForce({Pressure},{CylinderDiameter},{PistonRodDiameter},{DoubleAxis},{ThroughPistonRod},0) * {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
                    // Copies the axis's double-axis configuration flag so the force formulas read
                    // it as the local {DoubleAxis}.
                    this.doubleAxis.AddExpression("{CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}", calcFactory);
                    // The text matches the positive-direction expression exactly; editing one
                    // without the other makes the two members diverge.
                    this.maximumForce.AddExpression("Round(GetMaximumForce({Pressure},{CylinderDiameter},{PistonRodDiameter},{DoubleAxis},{ThroughPistonRod},0) * {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
                    // Divides the piston rod diameter by the same diameter SIFactor used for the
                    // cylinder diameter, so both diameters reach GetMaximumForce in one unit.
                    this.pistonRodDiameter.AddExpression("{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.PistonRodDiameter}/{CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.SIFactor}", calcFactory);
                    // Takes the supply pressure from the axis's application data and divides it by
                    // the pressure SIFactor; for example, 600000 with a factor of 100000 gives 6.
                    this.pressure.AddExpression("{CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}/{CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Pressure.Factor.SIFactor}", calcFactory);
                }
        
                /// <summary>
                /// Binds each typed field to the child variable stored in Members under the
                /// matching key. The casts are direct, so a member stored under one of these keys
                /// with a different type throws InvalidCastException here. A renamed member also
                /// needs its key string changed here.
                /// </summary>
                private void SetFields()
                {
                    this.pressure = ((Zallevia.EditorSDK.Data.DoubleVar)(this.Members["Pressure"]));
                    this.cylinderDiameter = ((Zallevia.EditorSDK.Data.DoubleVar)(this.Members["CylinderDiameter"]));
                    this.pistonRodDiameter = ((Zallevia.EditorSDK.Data.DoubleVar)(this.Members["PistonRodDiameter"]));
                    this.doubleAxis = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["DoubleAxis"]));
                    this.throughPistonRod = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ThroughPistonRod"]));
                    // The three force fields are TypeForceUnlimitedT, while pressure and the two
                    // diameters are plain DoubleVar and the two flags are BoolVar, matching the
                    // result types of the expressions DoInit gives them.
                    this.maximumForce = ((CMAXVarsT.TypeForceUnlimitedT)(this.Members["MaximumForce"]));
                    this.maximumForcePositiveDirection = ((CMAXVarsT.TypeForceUnlimitedT)(this.Members["MaximumForcePositiveDirection"]));
                    this.maximumForceNegativeDirection = ((CMAXVarsT.TypeForceUnlimitedT)(this.Members["MaximumForceNegativeDirection"]));
                }

                /// <summary>
                /// Explicit interface implementations like this one are reachable only through an
                /// IAuxiliaryT reference; they return the fields bound in SetFields, so they yield
                /// null until SetFields has run.
                /// </summary>
                Zallevia.EditorSDK.Data.DoubleVar IAuxiliaryT.Pressure
                {
                    get
                    {
                        return pressure;
                    }
                }

                /// <summary>
                /// Returns the same object reference that DoInit attached the diameter-conversion
                /// expression to.
                /// </summary>
                Zallevia.EditorSDK.Data.DoubleVar IAuxiliaryT.CylinderDiameter
                {
                    get
                    {
                        return cylinderDiameter;
                    }
                }

                Zallevia.EditorSDK.Data.DoubleVar IAuxiliaryT.PistonRodDiameter
                {
                    get
                    {
                        return pistonRodDiameter;
                    }
                }

                /// <summary>
                /// Both flag getters return the BoolVar fields whose expressions copy the axis
                /// configuration flags.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IAuxiliaryT.DoubleAxis
                {
                    get
                    {
                        return doubleAxis;
                    }
                }

                Zallevia.EditorSDK.Data.BoolVar IAuxiliaryT.ThroughPistonRod
                {
                    get
                    {
                        return throughPistonRod;
                    }
                }

                /// <summary>
                /// The three force getters return the same object references that carry the
                /// GetMaximumForce expressions, so a reader sees the values those expressions
                /// compute.
                /// </summary>
                CMAXVarsT.TypeForceUnlimitedT IAuxiliaryT.MaximumForce
                {
                    get
                    {
                        return maximumForce;
                    }
                }

                CMAXVarsT.TypeForceUnlimitedT IAuxiliaryT.MaximumForcePositiveDirection
                {
                    get
                    {
                        return maximumForcePositiveDirection;
                    }
                }

                CMAXVarsT.TypeForceUnlimitedT IAuxiliaryT.MaximumForceNegativeDirection
                {
                    get
                    {
                        return maximumForceNegativeDirection;
                    }
                }
                /// <summary>
                /// Returns this instance, so code holding only the IAuxiliaryT interface can get
                /// back the concrete AuxiliaryT.
                /// </summary>
                AuxiliaryT IAuxiliaryT.GetVar()
                {
                    return this;
                }
        
            }

            /// <summary>
            /// Read-only view of the application limit group. Each property exposes one nested
            /// ApplicationT limit type through its interface, and GetVar returns the concrete
            /// ApplicationT. Compared with ITechnicalT, it adds the jog, homing, crawling,
            /// tolerance and timing limits and splits amplification into position and force.
            /// </summary>
            public interface IApplicationT
            {
                CMAXVarsT.TypeLimitsT.ApplicationT.IPositionT Position { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IOffsetAxisZeroPointT OffsetAxisZeroPoint { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IStrokeLimitT StrokeLimit { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.ILengthT Length { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IDiameterT Diameter { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IPistonRodDiameterT PistonRodDiameter { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityT Velocity { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityJogCrawlingT VelocityJogCrawling { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityJogMaxT VelocityJogMax { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityHomingT VelocityHoming { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityMaxPermittedT VelocityMaxPermitted { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IAccelerationT Acceleration { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.ITolerancePositionT TolerancePosition { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityForceT VelocityForce { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IMassT Mass { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IMassWithoutWorkPieceT MassWithoutWorkPiece { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IPressureT Pressure { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IFittingPositionT FittingPosition { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IAmplificationPositionT AmplificationPosition { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IAmplificationForceT AmplificationForce { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.ITimeT Time { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.ISlowMovingTimeT SlowMovingTime { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IAttentionTimeT AttentionTime { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.ITimeOutT TimeOut { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IForceT Force { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IForceToleranceT ForceTolerance { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT.IForceRampT ForceRamp { get; }
                CMAXVarsT.TypeLimitsT.ApplicationT GetVar();
            }

            /// <summary>
            /// The contract AuxiliaryT implements explicitly above; its eight properties match, one
            /// for one, the fields SetFields binds.
            /// </summary>
            public interface IAuxiliaryT
            {
                Zallevia.EditorSDK.Data.DoubleVar Pressure { get; }
                Zallevia.EditorSDK.Data.DoubleVar CylinderDiameter { get; }
                Zallevia.EditorSDK.Data.DoubleVar PistonRodDiameter { get; }
                Zallevia.EditorSDK.Data.BoolVar DoubleAxis { get; }
                Zallevia.EditorSDK.Data.BoolVar ThroughPistonRod { get; }
                CMAXVarsT.TypeForceUnlimitedT MaximumForce { get; }
                CMAXVarsT.TypeForceUnlimitedT MaximumForcePositiveDirection { get; }
                CMAXVarsT.TypeForceUnlimitedT MaximumForceNegativeDirection { get; }
                CMAXVarsT.TypeLimitsT.AuxiliaryT GetVar();
            }

            /// <summary>
            /// Read-only view of the technical limit group. It has a single Amplification entry,
            /// and GetVar returns the concrete TechnicalT.
            /// </summary>
            public interface ITechnicalT
            {
                CMAXVarsT.TypeLimitsT.TechnicalT.IPositionT Position { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.ILengthT Length { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IDiameterT Diameter { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IVelocityT Velocity { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IAccelerationT Acceleration { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IMassT Mass { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IPressureT Pressure { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IFittingPositionT FittingPosition { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IAmplificationT Amplification { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.ITimeT Time { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IForceT Force { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT.IForceRampT ForceRamp { get; }
                CMAXVarsT.TypeLimitsT.TechnicalT GetVar();
            }
        }

        /// <summary>
        /// Integer variable whose stored value is read as a ControllerTypeEnum; OneAxis is the only
        /// entry it lists.
        /// </summary>
        public class TypeControllerTypeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Marks the variable to be saved by default. It then builds the permitted entries,
            /// each a text key paired with the integer of an enum member, and assigns them as
            /// EnumEntries.
            /// </summary>
            public TypeControllerTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Controller.ControllerType.OneAxis", ((int)(CMAXVarsT.ControllerTypeEnum.OneAxis)));
                this.EnumEntries = paraEnum;
                // The starting value is given as text and parsed by SetValue; which entry it
                // selects depends on the integer values of the enum members.
                this.SetValue("176", null);
            }
            
            /// <summary>
            /// Copy constructor that delegates to IntVar's; the protected overload below also
            /// forwards beginInit and excludeExpressions to the base copy.
            /// </summary>
            public TypeControllerTypeT(TypeControllerTypeT source)
                : base(source)
            {
            }

            protected TypeControllerTypeT(TypeControllerTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds a validator that evaluates IsEnumValue on this variable and reports under the
            /// key InvalidSelection, so an integer outside EnumEntries is flagged.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Casting an int to an enum in C# never throws, so a stored integer that matches no
            /// member comes back as an unnamed enum value; the validator added in DoInit is what
            /// reports it.
            /// </summary>
            public ControllerTypeEnum Value
            {
                get
                {
                    return ((ControllerTypeEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Raw integer access to the same stored value, for code that works with numbers rather
            /// than enum members.
            /// </summary>
            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable holding a ControllerLanguageEnum selection. Five languages are listed,
        /// and no starting value is set, so it keeps whatever the IntVar(name) constructor leaves.
        /// </summary>
        public class TypeControllerLanguageT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeControllerLanguageT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                // Each key names a controller language entry and is paired with the integer of the
                // matching enum member.
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnumDescriptions = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnumDescriptions.Add("Controller.Language.EN", ((int)(CMAXVarsT.ControllerLanguageEnum.EN)));
                paraEnumDescriptions.Add("Controller.Language.DE", ((int)(CMAXVarsT.ControllerLanguageEnum.DE)));
                paraEnumDescriptions.Add("Controller.Language.ES", ((int)(CMAXVarsT.ControllerLanguageEnum.ES)));
                paraEnumDescriptions.Add("Controller.Language.FR", ((int)(CMAXVarsT.ControllerLanguageEnum.FR)));
                paraEnumDescriptions.Add("Controller.Language.IT", ((int)(CMAXVarsT.ControllerLanguageEnum.IT)));
                this.EnumEntries = paraEnumDescriptions;
            }
            
            public TypeControllerLanguageT(TypeControllerLanguageT source)
                : base(source)
            {
            }

            protected TypeControllerLanguageT(TypeControllerLanguageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Runs base.DoInit before adding two validators; both pass true as their fourth
            /// argument, like every validator in this document.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                // The second check passes the device online status, the value at
                // CMAX.Configuration.ControllerLanguage and the runtime's supported-language list
                // to IsValidLanguage, and reports NotSupportedLanguage. It reads the configuration
                // path rather than {this}, so it checks the value stored at that path.
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsValidLanguage({Drives.Device.Status.Online}, {CMAX.Configuration.ControllerLanguage}, {Runtime.Device.SupportedLanguages})", "NotSupportedLanguage", null, true, calcFactory));
            }

            /// <summary>
            /// Like the other enum wrappers, a cast integer that matches no member is returned
            /// without error.
            /// </summary>
            public ControllerLanguageEnum Value
            {
                get
                {
                    return ((ControllerLanguageEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable holding a FirmwareVersionEnum selection; NotFixed is its only listed
        /// entry, and no starting value is set here.
        /// </summary>
        public class TypeFirmwareVersionT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeFirmwareVersionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Controller.Firmware.NotFixed", ((int)(CMAXVarsT.FirmwareVersionEnum.NotFixed)));
                this.EnumEntries = paraEnum;
            }
            
            public TypeFirmwareVersionT(TypeFirmwareVersionT source)
                : base(source)
            {
            }

            protected TypeFirmwareVersionT(TypeFirmwareVersionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                // Passes the device online status, the project's configured firmware, the raw
                // firmware reported under CMAX.Info and the plugin's available firmware versions
                // to IsValidNominalFirmware. Unlike the other validators, its message argument is
                // literal text rather than a key.
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsValidNominalFirmware({Drives.Device.Status.Online}, {CMAX.Configuration.ProjectFirmwareVersion}, {CMAX.Info.FirmwareVersionRaw}, {Runtime.Plugin.AvailableFirmwareVersions})", "Firmware nicht vorhanden!", null, true, calcFactory));
            }

            public FirmwareVersionEnum Value
            {
                get
                {
                    return ((FirmwareVersionEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for the cylinder type. Its eight entries include NotConfigured, and
        /// each key matches its enum member name.
        /// </summary>
        public class TypeCylinderTypeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// No SetValue call follows the entry list, so the starting value is whatever the
            /// IntVar(name) constructor leaves.
            /// </summary>
            public TypeCylinderTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnumDescriptionsCylinderType = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnumDescriptionsCylinderType.Add("NotConfigured", ((int)(CMAXVarsT.CylinderTypeEnum.NotConfigured)));
                paraEnumDescriptionsCylinderType.Add("KSL", ((int)(CMAXVarsT.CylinderTypeEnum.KSL)));
                paraEnumDescriptionsCylinderType.Add("KS", ((int)(CMAXVarsT.CylinderTypeEnum.KS)));
                paraEnumDescriptionsCylinderType.Add("DGCI", ((int)(CMAXVarsT.CylinderTypeEnum.DGCI)));
                paraEnumDescriptionsCylinderType.Add("DNCI", ((int)(CMAXVarsT.CylinderTypeEnum.DNCI)));
                paraEnumDescriptionsCylinderType.Add("DSMI", ((int)(CMAXVarsT.CylinderTypeEnum.DSMI)));
                paraEnumDescriptionsCylinderType.Add("DDPC", ((int)(CMAXVarsT.CylinderTypeEnum.DDPC)));
                paraEnumDescriptionsCylinderType.Add("DDLI", ((int)(CMAXVarsT.CylinderTypeEnum.DDLI)));
                this.EnumEntries = paraEnumDescriptionsCylinderType;
            }
            
            public TypeCylinderTypeT(TypeCylinderTypeT source)
                : base(source)
            {
            }

            protected TypeCylinderTypeT(TypeCylinderTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Only the IsEnumValue check is added, so any listed cylinder type passes.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the selection; an integer outside CylinderTypeEnum is returned as an
            /// unnamed value.
            /// </summary>
            public CylinderTypeEnum Value
            {
                get
                {
                    return ((CylinderTypeEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for choosing a cylinder diameter from a fixed list. The
        /// CylinderDiameterCustom entry stands beside the listed sizes.
        /// </summary>
        public class TypeCylinderDiameterFixedT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeCylinderDiameterFixedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("CylinderDiameter18", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter18)));
                paraEnum.Add("CylinderDiameter25", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter25)));
                paraEnum.Add("CylinderDiameter32", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter32)));
                paraEnum.Add("CylinderDiameter40", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter40)));
                paraEnum.Add("CylinderDiameter50", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter50)));
                paraEnum.Add("CylinderDiameter63", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter63)));
                paraEnum.Add("CylinderDiameter80", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter80)));
                paraEnum.Add("CylinderDiameter100", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter100)));
                paraEnum.Add("CylinderDiameter125", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameter125)));
                paraEnum.Add("CylinderDiameterCustom", ((int)(CMAXVarsT.CylinderDiameterFixedEnum.CylinderDiameterCustom)));
                this.EnumEntries = paraEnum;
                // The starting value is passed as the text "18" and parsed by SetValue; which
                // entry it selects depends on the integers behind CylinderDiameterFixedEnum.
                this.SetValue("18", null);
            }
            
            public TypeCylinderDiameterFixedT(TypeCylinderDiameterFixedT source)
                : base(source)
            {
            }

            protected TypeCylinderDiameterFixedT(TypeCylinderDiameterFixedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds only the IsEnumValue check, reported as InvalidSelection.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the diameter selection.
            /// </summary>
            public CylinderDiameterFixedEnum Value
            {
                get
                {
                    return ((CylinderDiameterFixedEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for a cylinder length picked from a fixed list. The keys use the prefix
        /// Length while the enum members use Stroke, so the key text and the member names change
        /// independently.
        /// </summary>
        public class TypeCylinderLengthFixedT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeCylinderLengthFixedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Length100", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke100)));
                paraEnum.Add("Length160", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke160)));
                paraEnum.Add("Length225", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke225)));
                paraEnum.Add("Length300", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke300)));
                paraEnum.Add("Length360", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke360)));
                paraEnum.Add("Length450", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke450)));
                paraEnum.Add("Length500", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke500)));
                paraEnum.Add("Length600", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke600)));
                paraEnum.Add("Length750", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke750)));
                paraEnum.Add("Length850", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke850)));
                paraEnum.Add("Length1000", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke1000)));
                paraEnum.Add("Length1250", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke1250)));
                paraEnum.Add("Length1500", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke1500)));
                paraEnum.Add("Length1750", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke1750)));
                paraEnum.Add("Length2000", ((int)(CMAXVarsT.CylinderLengthFixedEnum.Stroke2000)));
                paraEnum.Add("LengthCustom", ((int)(CMAXVarsT.CylinderLengthFixedEnum.StrokeCustom)));
                this.EnumEntries = paraEnum;
                // The starting value is parsed from the text "100"; the entry it selects depends
                // on the integers behind CylinderLengthFixedEnum.
                this.SetValue("100", null);
            }
            
            public TypeCylinderLengthFixedT(TypeCylinderLengthFixedT source)
                : base(source)
            {
            }

            protected TypeCylinderLengthFixedT(TypeCylinderLengthFixedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds only the IsEnumValue check against the length entries listed above.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the length selection; an unlisted integer is returned as an unnamed
            /// member.
            /// </summary>
            public CylinderLengthFixedEnum Value
            {
                get
                {
                    return ((CylinderLengthFixedEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for the sensor type, with NotConfigured as one of its five entries and
        /// no starting value set in the constructor.
        /// </summary>
        public class TypeSensorTypeT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeSensorTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("NotConfigured", ((int)(CMAXVarsT.SensorTypeEnum.NotConfigured)));
                paraEnum.Add("DigitalSensorDGCI", ((int)(CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI)));
                paraEnum.Add("DigitalSensorExternal", ((int)(CMAXVarsT.SensorTypeEnum.DigitalSensorExternal)));
                paraEnum.Add("Potentiometer", ((int)(CMAXVarsT.SensorTypeEnum.Potentiometer)));
                paraEnum.Add("Encoder", ((int)(CMAXVarsT.SensorTypeEnum.Encoder)));
                this.EnumEntries = paraEnum;
            }
            
            public TypeSensorTypeT(TypeSensorTypeT source)
                : base(source)
            {
            }

            protected TypeSensorTypeT(TypeSensorTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds the IsEnumValue check reported as InvalidSelection.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the sensor selection.
            /// </summary>
            public SensorTypeEnum Value
            {
                get
                {
                    return ((SensorTypeEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for a sensor length picked from a fixed list. Its entries differ from
        /// the cylinder length list: it has 150 where that list has 160, and it has no 850, so the
        /// two enums are not interchangeable.
        /// </summary>
        public class TypeSensorLengthFixedT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeSensorLengthFixedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Length100", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke100)));
                paraEnum.Add("Length150", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke150)));
                paraEnum.Add("Length225", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke225)));
                paraEnum.Add("Length300", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke300)));
                paraEnum.Add("Length360", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke360)));
                paraEnum.Add("Length450", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke450)));
                paraEnum.Add("Length500", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke500)));
                paraEnum.Add("Length600", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke600)));
                paraEnum.Add("Length750", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke750)));
                paraEnum.Add("Length1000", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke1000)));
                paraEnum.Add("Length1250", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke1250)));
                paraEnum.Add("Length1500", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke1500)));
                paraEnum.Add("Length1750", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke1750)));
                paraEnum.Add("Length2000", ((int)(CMAXVarsT.SensorLengthFixedEnum.Stroke2000)));
                paraEnum.Add("LengthCustom", ((int)(CMAXVarsT.SensorLengthFixedEnum.StrokeCustom)));
                this.EnumEntries = paraEnum;
                // The starting value is parsed from the text "100"; the entry it selects depends
                // on the integers behind SensorLengthFixedEnum.
                this.SetValue("100", null);
            }
            
            public TypeSensorLengthFixedT(TypeSensorLengthFixedT source)
                : base(source)
            {
            }

            protected TypeSensorLengthFixedT(TypeSensorLengthFixedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds only the IsEnumValue check against the sensor length entries.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the sensor length selection.
            /// </summary>
            public SensorLengthFixedEnum Value
            {
                get
                {
                    return ((SensorLengthFixedEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        /// <summary>
        /// Integer variable for the valve type. NotConfigured is one of its six entries, and no
        /// starting value is set here.
        /// </summary>
        public class TypeValveTypeT : Zallevia.EditorSDK.Data.IntVar
        {
            public TypeValveTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("NotConfigured", ((int)(CMAXVarsT.ValveTypeEnum.NotConfigured)));
                paraEnum.Add("VPWPSPM5", ((int)(CMAXVarsT.ValveTypeEnum.VPWPSPM5)));
                paraEnum.Add("VPWPSP18LF", ((int)(CMAXVarsT.ValveTypeEnum.VPWPSP18LF)));
                paraEnum.Add("VPWPSP18HF", ((int)(CMAXVarsT.ValveTypeEnum.VPWPSP18HF)));
                paraEnum.Add("VPWPSP14", ((int)(CMAXVarsT.ValveTypeEnum.VPWPSP14)));
                paraEnum.Add("VPWPSP38", ((int)(CMAXVarsT.ValveTypeEnum.VPWPSP38)));
                this.EnumEntries = paraEnum;
            }
            
            public TypeValveTypeT(TypeValveTypeT source)
                : base(source)
            {
            }

            protected TypeValveTypeT(TypeValveTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            
            /// <summary>
            /// Adds the IsEnumValue check reported as InvalidSelection.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.AddValidator(new Zallevia.EditorSDK.Data.Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
            }

            /// <summary>
            /// Enum view of the valve selection; an integer outside ValveTypeEnum is returned as an
            /// unnamed value.
            /// </summary>
            public ValveTypeEnum Value
            {
                get
                {
                    return ((ValveTypeEnum)(base.Value));
                }
                set
                {
                    base.Value = ((int)(value));
                }
            }

            public Int32 IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = ((Int32)(value));
                }
            }
        }
        
        public partial class TypeConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeConfigurationT
        {
            /// <summary>
            /// Backing field for the nested cylinder configuration group, typed as the concrete
            /// CylinderT rather than an interface.
            /// </summary>
            CMAXVarsT.TypeConfigurationT.CylinderT cylinder;

            /// <summary>
            /// Backing field for the nested sensor configuration group.
            /// </summary>
            CMAXVarsT.TypeConfigurationT.SensorT sensor;

            /// <summary>
            /// Backing field for the nested valve configuration group.
            /// </summary>
            CMAXVarsT.TypeConfigurationT.ValveT valve;

            /// <summary>
            /// Flag variable whose value, read at CMAX.Axis[...].Configuration.DoubleAxis, is what
            /// AuxiliaryT's doubleAxis expression copies.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar doubleAxis;

            /// <summary>
            /// The boolean fields from here on each hold one configuration option as a BoolVar.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar installedClampingUnit;

            Zallevia.EditorSDK.Data.BoolVar integratedClampingUnit;

            Zallevia.EditorSDK.Data.BoolVar additionalSlideOnLeft;

            Zallevia.EditorSDK.Data.BoolVar additionalSlideOnRight;

            Zallevia.EditorSDK.Data.BoolVar lubricationAdapter;

            Zallevia.EditorSDK.Data.BoolVar protectedRecirculatingBallBearingGuide;

            /// <summary>
            /// Integer-valued configuration variable held as a plain IntVar rather than one of the
            /// enum wrapper types above.
            /// </summary>
            Zallevia.EditorSDK.Data.IntVar constructionPictureIndex;
        }
    }
}
