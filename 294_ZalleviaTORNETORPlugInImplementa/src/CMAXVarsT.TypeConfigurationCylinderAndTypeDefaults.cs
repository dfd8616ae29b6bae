/*
 * Builds the cylinder configuration and default motion parameters of a drive plug-in as trees of
 * named variables, and attaches the rules that check and derive their values. The constructors
 * shown create the child variables, register each under a string name with Add, and set Fixed once
 * the last child is added. The copy constructors instead call SetFields, which reads the children
 * back from Members by those same names. DoInit runs after the base init and attaches calculator
 * strings: validators test a child's value under conditions on the cylinder Type, and expressions
 * feed "Valid" mirror variables from their sources.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using Zallevia.Common;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;
    using System;

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
    {
        public partial class TypeConfigurationT : GenBaseComplexVar, CMAXVarsT.ITypeConfigurationT
        {
            public partial class CylinderT : GenBaseComplexVar, CMAXVarsT.TypeConfigurationT.ICylinderT
            {
                /// <summary>
                /// Runs the base init first and then attaches every cylinder rule through the same
                /// calcFactory. In each Validator the first string is the test (with {this}
                /// standing for the variable that owns the validator), the second is a message key,
                /// and the third is a condition over the cylinder's Type, or a runtime flag, that
                /// picks which cases the rule covers. Changing a type number here means updating
                /// every condition string below that mentions it.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Odd types 1, 3, 5 and 7 take no piston rod diameter, so the value must be
                    // exactly zero for them. The two rules after this one cover only the even
                    // types 2, 4 and 6.
                    this.pistonRodDiameter.AddValidator(new Validator("{this} == 0", "LimitCylinderPistonRodDiameterNull", "({Type} == 1)|({Type} == 3)|({Type} == 5)|({Type} == 7)", true, calcFactory));
                    // The lower bound is not a constant. It is read from the application limits of
                    // the axis that GetAxisIndex returns for this variable, so cylinders on
                    // different axes can have different minimums.
                    this.pistonRodDiameter.AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.PistonRodDiameter.Minimum}", "LimitPistonRodDiameterMinMaxAbsolute", "({Type} == 2)|({Type} == 4)|({Type} == 6)", true, calcFactory));
                    // The upper bound keeps the rod strictly below the cylinder diameter, mirrored
                    // in ValidDiameter. For example, if ValidDiameter is 32, a rod of 31.99 passes
                    // and a rod of 32 fails. This rule reuses the message key of the minimum
                    // check, so both limits report under LimitPistonRodDiameterMinMaxAbsolute.
                    this.pistonRodDiameter.AddValidator(new Validator("{this} <= ({ValidDiameter} - 0.01)", "LimitPistonRodDiameterMinMaxAbsolute", "({Type} == 2)|({Type} == 4)|({Type} == 6)", true, calcFactory));
                    // Type 0 is rejected. This rule passes null as its condition, while every
                    // other validator here passes a condition string.
                    this.type.AddValidator(new Validator("{this} != 0", "InvalidCylinderType", null, true, calcFactory));
                    // The test passes when the device reports DDPC support or the type is not 6.
                    // It is only checked while Runtime.CheckFirmwareCompatibility holds, so type 6
                    // on an unsupporting device fails only with that check switched on.
                    this.type.AddValidator(new Validator("{Runtime.DeviceSupports.CylinderDDPC} | ({this} != 6)", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                    // Same pattern as the rule above, for type 7 and the DDLI support flag.
                    this.type.AddValidator(new Validator("{Runtime.DeviceSupports.CylinderDDLI} | ({this} != 7)", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                    // The measure picture is computed by GetMeasurePictureIndex from four inputs:
                    // the type, the two additional-slide flags and the integrated clamping unit
                    // flag. A change to any of the four feeds into this value.
                    this.measurePictureIndex.AddExpression("GetMeasurePictureIndex({Type}, {AdditionalSlideOnLeft}, {AdditionalSlideOnRight}, {IntegratedClampingUnit})", calcFactory);
                    // For every type except 5, the length must lie between the Minimum and Maximum
                    // of the owning axis's Length limits. This line is the minimum half.
                    this.length.AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Minimum}", "LimitLengthMinMaxAbsolute", "({Type} != 5)", true, calcFactory));
                    this.length.AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Maximum}", "LimitLengthMinMaxAbsolute", "({Type} != 5)", true, calcFactory));
                    // Type 5 ignores the axis limits and accepts only the closed range 270.0 to
                    // 275.0. For example, 272.5 passes and both ends pass, but 276 fails.
                    this.length.AddValidator(new Validator("({this} >= 270.0) & ({this} <= 275.0)", "LimitCylinderLengthDSMI", "({Type} == 5)", true, calcFactory));
                    // All six diameter rules evaluate the same IsValidDiameter(Type, value,
                    // DoubleAxis) call. They differ only in the message key and the type
                    // condition. This one applies when DoubleAxis is set and the type is neither 3
                    // nor 7.
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterDoubleAxis", "({Type} != 3) & ({Type} != 7) & ({DoubleAxis})", true, calcFactory));
                    // The general min/max message covers every type except 3, 4, 6 and 7, which
                    // get their own keys below. For example, types 1, 2 and 5 land here. With
                    // DoubleAxis also set, such a type matches the rule above as well.
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterMinMaxAbsolute", "({Type} != 3) & ({Type} != 4) & ({Type} != 6) & ({Type} != 7)", true, calcFactory));
                    // Type 3 uses the DGCI message, type 4 the DNCI message, type 6 the DDPC
                    // message and type 7 the DDLI message, one rule each.
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterDGCI", "({Type} == 3)", true, calcFactory));
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterDNCI", "({Type} == 4)", true, calcFactory));
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterDDPC", "({Type} == 6)", true, calcFactory));
                    this.diameter.AddValidator(new Validator("IsValidDiameter({Type}, {this}, {DoubleAxis})", "LimitDiameterDDLI", "({Type} == 7)", true, calcFactory));
                    // A diameter of 63 is allowed only when the device reports
                    // CylinderDiameterDSMI63 support. The rule is gated to type 5 and to firmware
                    // compatibility checking. Any other diameter passes it.
                    this.diameter.AddValidator(new Validator("{Runtime.DeviceSupports.CylinderDiameterDSMI63} | ({this} != 63)", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility} & Type == 5", true, calcFactory));
                    // The picture index is simply the type number. For example, type 4 shows
                    // picture 4.
                    this.pictureIndex.AddExpression("{Type}", calcFactory);
                    // Validlength and ValidDiameter mirror Length and Diameter through
                    // expressions. The piston rod rule above reads ValidDiameter, not Diameter
                    // directly.
                    this.validlength.AddExpression("{Length}", calcFactory);
                    this.validDiameter.AddExpression("{Diameter}", calcFactory);
                    // DiameterFixed gets the same firmware check for the value 63 as Diameter.
                    this.diameterFixed.AddValidator(new Validator("{Runtime.DeviceSupports.CylinderDiameterDSMI63} | ({this} != 63)", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility} & Type == 5", true, calcFactory));
                    // Reads the type through {parent.Type}, while the other rules write {Type}.
                    // IsLinear is true for every type except 5, the type that the length rules
                    // also single out with a fixed 270 to 275 range.
                    this.isLinear.AddExpression("{parent.Type} != 5", calcFactory);
                }

                /// <summary>
                /// Rebinds the private fields from Members after a copy, so the explicit interface
                /// properties return this instance's children. Each key must match the name the
                /// child was registered under. Each cast fails if the stored member has a different
                /// runtime type.
                /// </summary>
                private void SetFields()
                {
                    this.pictureIndex = (IntVar) base.Members["PictureIndex"];
                    this.measurePictureIndex = (IntVar) base.Members["MeasurePictureIndex"];
                    this.type = (TypeCylinderTypeT) base.Members["Type"];
                    this.diameter = (TypeDiameterBaseT) base.Members["Diameter"];
                    this.validDiameter = (TypeDiameterBaseT) base.Members["ValidDiameter"];
                    this.diameterFixed = (TypeCylinderDiameterFixedT) base.Members["DiameterFixed"];
                    this.length = (TypeLengthBaseT) base.Members["Length"];
                    this.validlength = (TypeLengthDeviceT) base.Members["Validlength"];
                    this.lengthFixed = (TypeCylinderLengthFixedT) base.Members["LengthFixed"];
                    this.isLinear = (BoolVar) base.Members["IsLinear"];
                    this.pistonRodDiameter = (TypeDiameterBaseT) base.Members["PistonRodDiameter"];
                    this.throughPistonRod = (BoolVar) base.Members["ThroughPistonRod"];
                }

                /// <summary>
                /// The members are exposed only through explicit ICylinderT implementations, so
                /// callers must hold the interface to reach them. Each property returns the field
                /// that SetFields or the init code bound.
                /// </summary>
                IntVar CMAXVarsT.TypeConfigurationT.ICylinderT.PictureIndex => 
                    this.pictureIndex;

                IntVar CMAXVarsT.TypeConfigurationT.ICylinderT.MeasurePictureIndex => 
                    this.measurePictureIndex;

                TypeCylinderTypeT CMAXVarsT.TypeConfigurationT.ICylinderT.Type => 
                    this.type;

                TypeDiameterBaseT CMAXVarsT.TypeConfigurationT.ICylinderT.Diameter => 
                    this.diameter;

                TypeDiameterBaseT CMAXVarsT.TypeConfigurationT.ICylinderT.ValidDiameter => 
                    this.validDiameter;

                TypeCylinderDiameterFixedT CMAXVarsT.TypeConfigurationT.ICylinderT.DiameterFixed => 
                    this.diameterFixed;

                TypeLengthBaseT CMAXVarsT.TypeConfigurationT.ICylinderT.Length => 
                    this.length;

                TypeLengthDeviceT CMAXVarsT.TypeConfigurationT.ICylinderT.Validlength => 
                    this.validlength;

                TypeCylinderLengthFixedT CMAXVarsT.TypeConfigurationT.ICylinderT.LengthFixed => 
                    this.lengthFixed;

                BoolVar CMAXVarsT.TypeConfigurationT.ICylinderT.IsLinear => 
                    this.isLinear;

                TypeDiameterBaseT CMAXVarsT.TypeConfigurationT.ICylinderT.PistonRodDiameter => 
                    this.pistonRodDiameter;

                BoolVar CMAXVarsT.TypeConfigurationT.ICylinderT.ThroughPistonRod => 
                    this.throughPistonRod;

                /// <summary>
                /// Returns this same instance, typed as the concrete CylinderT, so interface
                /// holders can reach class-only members.
                /// </summary>
                CMAXVarsT.TypeConfigurationT.CylinderT CMAXVarsT.TypeConfigurationT.ICylinderT.GetVar() => 
                    this;
            }

            /// <summary>
            /// Read-only view of a cylinder's child variables, plus GetVar to get back to the
            /// concrete CylinderT.
            /// </summary>
            public interface ICylinderT
            {
                IntVar PictureIndex { get; }

                IntVar MeasurePictureIndex { get; }

                TypeCylinderTypeT Type { get; }

                TypeDiameterBaseT Diameter { get; }

                TypeDiameterBaseT ValidDiameter { get; }

                TypeCylinderDiameterFixedT DiameterFixed { get; }

                TypeLengthBaseT Length { get; }

                TypeLengthDeviceT Validlength { get; }

                TypeCylinderLengthFixedT LengthFixed { get; }

                BoolVar IsLinear { get; }

                TypeDiameterBaseT PistonRodDiameter { get; }

                BoolVar ThroughPistonRod { get; }

                CMAXVarsT.TypeConfigurationT.CylinderT GetVar();
            }

            /// <summary>
            /// Read-only view of a sensor's type, length, fixed length, internal length and serial
            /// number. GetVar returns the concrete SensorT.
            /// </summary>
            public interface ISensorT
            {
                TypeSensorTypeT Type { get; }

                TypeLengthBaseT Length { get; }

                TypeSensorLengthFixedT LengthFixed { get; }

                DoubleVar LengthInternal { get; }

                UIntVar SerialNumber { get; }

                CMAXVarsT.TypeConfigurationT.SensorT GetVar();
            }

            /// <summary>
            /// Read-only view of a valve's type and serial number. GetVar returns the concrete
            /// ValveT.
            /// </summary>
            public interface IValveT
            {
                TypeValveTypeT Type { get; }

                UIntVar SerialNumber { get; }

                CMAXVarsT.TypeConfigurationT.ValveT GetVar();
            }
        }

        /// <summary>
        /// Groups the default work piece mass with default position-control and force-control
        /// parameter sets. Each value sits beside a "Valid" twin that DoInit fills from it.
        /// </summary>
        public class TypeDefaultsT : GenBaseComplexVar, CMAXVarsT.ITypeDefaultsT
        {
            private TypeMassT workPieceMass;
            private TypeMassT validWorkPieceMass;
            private PositionControlT positionControl;
            private ForceControlT forceControl;

            /// <summary>
            /// Creates the four children and registers them under the names SetFields later reads.
            /// Those names must stay in step. DefaultSaveData is set before any child is added, and
            /// Fixed only after the last one.
            /// </summary>
            public TypeDefaultsT(string name, VariantFactory varFactory) : base(name)
            {
                base.DefaultSaveData = true;
                this.workPieceMass = new TypeMassT("WorkPieceMass", varFactory);
                base.Add(this.workPieceMass);
                this.validWorkPieceMass = new TypeMassT("ValidWorkPieceMass", varFactory);
                base.Add(this.validWorkPieceMass);
                this.positionControl = new PositionControlT("PositionControl", varFactory);
                base.Add(this.positionControl);
                this.forceControl = new ForceControlT("ForceControl", varFactory);
                base.Add(this.forceControl);
                base.Fixed = true;
            }

            /// <summary>
            /// The fields of a fresh object start as null, so SetFields must fill them from the
            /// Members set up by the base copy constructor. Without it, the interface properties
            /// would return null.
            /// </summary>
            public TypeDefaultsT(TypeDefaultsT source) : base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Passes beginInit and excludeExpressions through to the base copy and then rebinds
            /// the fields the same way. It is protected, so only this class and derived classes can
            /// use it.
            /// </summary>
            protected TypeDefaultsT(TypeDefaultsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// ValidWorkPieceMass follows WorkPieceMass through an expression, so the valid mass is
            /// derived rather than set on its own.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                this.validWorkPieceMass.AddExpression("{WorkPieceMass}", calcFactory);
            }

            /// <summary>
            /// Same name-based rebinding as in the cylinder. The keys match the names used in the
            /// name/factory constructor.
            /// </summary>
            private void SetFields()
            {
                this.workPieceMass = (TypeMassT) base.Members["WorkPieceMass"];
                this.validWorkPieceMass = (TypeMassT) base.Members["ValidWorkPieceMass"];
                this.positionControl = (PositionControlT) base.Members["PositionControl"];
                this.forceControl = (ForceControlT) base.Members["ForceControl"];
            }

            /// <summary>
            /// PositionControl and ForceControl are returned as their interface types, so callers
            /// see only the read-only views.
            /// </summary>
            TypeMassT CMAXVarsT.ITypeDefaultsT.WorkPieceMass =>
                this.workPieceMass;

            TypeMassT CMAXVarsT.ITypeDefaultsT.ValidWorkPieceMass =>
                this.validWorkPieceMass;

            IPositionControlT CMAXVarsT.ITypeDefaultsT.PositionControl =>
                this.positionControl;

            IForceControlT CMAXVarsT.ITypeDefaultsT.ForceControl =>
                this.forceControl;

            TypeDefaultsT CMAXVarsT.ITypeDefaultsT.GetVar() =>
                this;

            /// <summary>
            /// Holds three force-control defaults, velocity, tolerance and force ramp. Each has a
            /// Valid twin of the same variable type.
            /// </summary>
            public class ForceControlT : GenBaseComplexVar, TypeDefaultsT.IForceControlT
            {
                private TypeVelocityForceT velocity;
                private TypeVelocityForceT validVelocity;
                private TypeForceToleranceT tolerance;
                private TypeForceToleranceT validTolerance;
                private TypeForceRampT forceRamp;
                private TypeForceRampT validForceRamp;

                /// <summary>
                /// Builds the six children in value/Valid pairs. Set DefaultSaveData before the
                /// first Add and Fixed after the last, as in TypeDefaultsT.
                /// </summary>
                public ForceControlT(string name, VariantFactory varFactory) : base(name)
                {
                    base.DefaultSaveData = true;
                    this.velocity = new TypeVelocityForceT("Velocity", varFactory);
                    base.Add(this.velocity);
                    this.validVelocity = new TypeVelocityForceT("ValidVelocity", varFactory);
                    base.Add(this.validVelocity);
                    this.tolerance = new TypeForceToleranceT("Tolerance", varFactory);
                    base.Add(this.tolerance);
                    this.validTolerance = new TypeForceToleranceT("ValidTolerance", varFactory);
                    base.Add(this.validTolerance);
                    this.forceRamp = new TypeForceRampT("ForceRamp", varFactory);
                    base.Add(this.forceRamp);
                    this.validForceRamp = new TypeForceRampT("ValidForceRamp", varFactory);
                    base.Add(this.validForceRamp);
                    base.Fixed = true;
                }

                /// <summary>
                /// Rebinds the fields from the copied Members. Otherwise every field of the new
                /// object would stay null.
                /// </summary>
                public ForceControlT(ForceControlT source) : base(source)
                {
                    this.SetFields();
                }

                protected ForceControlT(ForceControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Each Valid twin takes its value from its own source: velocity, tolerance and
                /// force ramp. The source variables get no expressions here.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    this.validVelocity.AddExpression("{Velocity}", calcFactory);
                    this.validTolerance.AddExpression("{Tolerance}", calcFactory);
                    this.validForceRamp.AddExpression("{ForceRamp}", calcFactory);
                }

                /// <summary>
                /// Keys must match the names registered in the name/factory constructor.
                /// </summary>
                private void SetFields()
                {
                    this.velocity = (TypeVelocityForceT) base.Members["Velocity"];
                    this.validVelocity = (TypeVelocityForceT) base.Members["ValidVelocity"];
                    this.tolerance = (TypeForceToleranceT) base.Members["Tolerance"];
                    this.validTolerance = (TypeForceToleranceT) base.Members["ValidTolerance"];
                    this.forceRamp = (TypeForceRampT) base.Members["ForceRamp"];
                    this.validForceRamp = (TypeForceRampT) base.Members["ValidForceRamp"];
                }

                TypeVelocityForceT TypeDefaultsT.IForceControlT.Velocity =>
                    this.velocity;

                TypeVelocityForceT TypeDefaultsT.IForceControlT.ValidVelocity =>
                    this.validVelocity;

                TypeForceToleranceT TypeDefaultsT.IForceControlT.Tolerance =>
                    this.tolerance;

                TypeForceToleranceT TypeDefaultsT.IForceControlT.ValidTolerance =>
                    this.validTolerance;

                TypeForceRampT TypeDefaultsT.IForceControlT.ForceRamp =>
                    this.forceRamp;

                TypeForceRampT TypeDefaultsT.IForceControlT.ValidForceRamp =>
                    this.validForceRamp;

                TypeDefaultsT.ForceControlT TypeDefaultsT.IForceControlT.GetVar() =>
                    this;
            }

            /// <summary>
            /// Read-only view of the force-control defaults. GetVar returns the concrete
            /// ForceControlT.
            /// </summary>
            public interface IForceControlT
            {
                TypeVelocityForceT Velocity { get; }

                TypeVelocityForceT ValidVelocity { get; }

                TypeForceToleranceT Tolerance { get; }

                TypeForceToleranceT ValidTolerance { get; }

                TypeForceRampT ForceRamp { get; }

                TypeForceRampT ValidForceRamp { get; }

                CMAXVarsT.TypeDefaultsT.ForceControlT GetVar();
            }

            /// <summary>
            /// Holds four position-control defaults, velocity, acceleration, deceleration and
            /// tolerance. Each has a Valid twin, and deceleration reuses the acceleration variable
            /// type.
            /// </summary>
            public class PositionControlT : GenBaseComplexVar, TypeDefaultsT.IPositionControlT
            {
                private TypeVelocityT velocity;
                private TypeVelocityT validVelocity;
                private TypeAccelerationT acceleration;
                private TypeAccelerationT validAcceleration;
                private TypeAccelerationT deceleration;
                private TypeAccelerationT validDeceleration;
                private TypePositionToleranceT tolerance;
                private TypePositionToleranceT validTolerance;

                /// <summary>
                /// Builds the eight children in value/Valid pairs under the names SetFields reads
                /// back, then sets Fixed.
                /// </summary>
                public PositionControlT(string name, VariantFactory varFactory) : base(name)
                {
                    base.DefaultSaveData = true;
                    this.velocity = new TypeVelocityT("Velocity", varFactory);
                    base.Add(this.velocity);
                    this.validVelocity = new TypeVelocityT("ValidVelocity", varFactory);
                    base.Add(this.validVelocity);
                    this.acceleration = new TypeAccelerationT("Acceleration", varFactory);
                    base.Add(this.acceleration);
                    this.validAcceleration = new TypeAccelerationT("ValidAcceleration", varFactory);
                    base.Add(this.validAcceleration);
                    this.deceleration = new TypeAccelerationT("Deceleration", varFactory);
                    base.Add(this.deceleration);
                    this.validDeceleration = new TypeAccelerationT("ValidDeceleration", varFactory);
                    base.Add(this.validDeceleration);
                    this.tolerance = new TypePositionToleranceT("Tolerance", varFactory);
                    base.Add(this.tolerance);
                    this.validTolerance = new TypePositionToleranceT("ValidTolerance", varFactory);
                    base.Add(this.validTolerance);
                    base.Fixed = true;
                }

                /// <summary>
                /// Rebinds the fields from the copied Members so the interface properties do not
                /// return null.
                /// </summary>
                public PositionControlT(PositionControlT source) : base(source)
                {
                    this.SetFields();
                }

                protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Four expressions, one per Valid twin. Each copies only its own source value, for
                /// example ValidDeceleration from Deceleration.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    this.validTolerance.AddExpression("{Tolerance}", calcFactory);
                    this.validVelocity.AddExpression("{Velocity}", calcFactory);
                    this.validAcceleration.AddExpression("{Acceleration}", calcFactory);
                    this.validDeceleration.AddExpression("{Deceleration}", calcFactory);
                }

                /// <summary>
                /// Keys must match the names registered in the name/factory constructor. A stored
                /// member of another type fails its cast.
                /// </summary>
                private void SetFields()
                {
                    this.velocity = (TypeVelocityT) base.Members["Velocity"];
                    this.validVelocity = (TypeVelocityT) base.Members["ValidVelocity"];
                    this.acceleration = (TypeAccelerationT) base.Members["Acceleration"];
                    this.validAcceleration = (TypeAccelerationT) base.Members["ValidAcceleration"];
                    this.deceleration = (TypeAccelerationT) base.Members["Deceleration"];
                    this.validDeceleration = (TypeAccelerationT) base.Members["ValidDeceleration"];
                    this.tolerance = (TypePositionToleranceT) base.Members["Tolerance"];
                    this.validTolerance = (TypePositionToleranceT) base.Members["ValidTolerance"];
                }

                TypeVelocityT TypeDefaultsT.IPositionControlT.Velocity =>
                    this.velocity;

                TypeVelocityT TypeDefaultsT.IPositionControlT.ValidVelocity =>
                    this.validVelocity;

                TypeAccelerationT TypeDefaultsT.IPositionControlT.Acceleration =>
                    this.acceleration;

                TypeAccelerationT TypeDefaultsT.IPositionControlT.ValidAcceleration =>
                    this.validAcceleration;

                TypeAccelerationT TypeDefaultsT.IPositionControlT.Deceleration =>
                    this.deceleration;

                TypeAccelerationT TypeDefaultsT.IPositionControlT.ValidDeceleration =>
                    this.validDeceleration;

                TypePositionToleranceT TypeDefaultsT.IPositionControlT.Tolerance =>
                    this.tolerance;

                TypePositionToleranceT TypeDefaultsT.IPositionControlT.ValidTolerance =>
                    this.validTolerance;

                TypeDefaultsT.PositionControlT TypeDefaultsT.IPositionControlT.GetVar() =>
                    this;
            }

            /// <summary>
            /// Read-only view of the position-control defaults. GetVar returns the concrete
            /// PositionControlT.
            /// </summary>
            public interface IPositionControlT
            {
                TypeVelocityT Velocity { get; }

                TypeVelocityT ValidVelocity { get; }

                TypeAccelerationT Acceleration { get; }

                TypeAccelerationT ValidAcceleration { get; }

                TypeAccelerationT Deceleration { get; }

                TypeAccelerationT ValidDeceleration { get; }

                TypePositionToleranceT Tolerance { get; }

                TypePositionToleranceT ValidTolerance { get; }

                CMAXVarsT.TypeDefaultsT.PositionControlT GetVar();
            }
        }

        public partial class TypeApplicationDataT : GenBaseComplexVar, CMAXVarsT.ITypeApplicationDataT
        {
            /// <summary>
            /// The application data fields follow the same value/Valid pairing: mass without work
            /// piece, supply pressure and fitting position.
            /// </summary>
            private TypeMassWithoutWorkPieceT massWithoutWorkPiece;
            private TypeMassWithoutWorkPieceT validMassWithoutWorkPiece;
            private TypePressureT supplyPressure;
            private TypePressureT validSupplyPressure;
            private TypeFittingPositionT fittingPosition;
            private TypeFittingPositionT validFittingPosition;
            private BoolVar workPieceLoadedAtPowerOn;
            private TypeAccelerationT stopRamp;
            /// <summary>
            /// Holds a TypeDefaultsT, so application data carries the default mass and motion
            /// parameter set defined above.
            /// </summary>
            private TypeDefaultsT defaults;
            private TypeMassInfoT massInfo;
        }
    }
}
