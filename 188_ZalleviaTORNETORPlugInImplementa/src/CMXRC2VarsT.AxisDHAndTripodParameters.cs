/*
 * Defines composite variables nested in CMXRC2VarsT that group axis, simple axis, DH, tripod and
 * SdoList entry settings as named child variables. Each type builds its children in its name-based
 * constructor, registers them with base.Add and keeps typed fields pointing at them. Its copy
 * constructors instead rebind those fields by looking the children up in base.Members under the
 * same names, so the names passed to the child constructors and the lookup keys must stay
 * identical. Explicit interface properties hand out the child variables, and GetVar returns the
 * concrete object. Of the DoInit overrides here, only the full axis parameter type's adds
 * validation rules.
 */
using System.Runtime.CompilerServices;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Information;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Memory;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInBase.Watch;



namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
    {
        #region class CMXRC2VarsT.TypeAxisParametersT
        /// <summary>
        /// Contains the axis parameters.
        /// </summary>
        public partial class TypeAxisParametersT : GenBaseComplexVar, CMXRC2VarsT.ITypeAxisParametersT
        {
            /// <summary>
            /// Builds the full axis parameter set from thirteen child variables, flags the
            /// composite and ten of the children for DefaultSaveData, and sets Fixed only after
            /// every child is added and flagged. The child names given here are the keys that
            /// SetFields looks up and that the validator expressions in DoInit refer to; for
            /// example {PositionMinimum} resolves against the child created as "PositionMinimum".
            /// </summary>
            public TypeAxisParametersT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;

                // this.name is required because the constructor parameter is also called name; a
                // bare name = would assign the parameter and leave the field unset.
                base.Add (this.name = new StringVar("Name"));
                base.Add (canID = new IntVar("CanID"));
                base.Add (axisType = new TypeAxisTypeT("AxisType", varFactory));
                base.Add (simulated = new BoolVar("Simulated"));
                base.Add (controllerType = new TypeControllerTypeT("ControllerType", varFactory));
                base.Add (positionMinimum = new DoubleVar("PositionMinimum"));
                base.Add (positionMaximum = new DoubleVar("PositionMaximum"));
                base.Add (velocityMaximum = new DoubleVar("VelocityMaximum"));
                base.Add (accelerationMaximum = new DoubleVar("AccelerationMaximum"));
                base.Add (jerkMaximum = new DoubleVar("JerkMaximum"));
                base.Add (feedFactor = new DoubleVar("FeedFactor"));
                base.Add (gearRatio = new TypeGearRatioT("GearRatio", varFactory));
                base.Add (reducedVelocity = new DoubleVar("ReducedVelocity"));

                // Only the ten children holding plain values are flagged here; AxisType,
                // ControllerType and GearRatio get no DefaultSaveData assignment in this
                // constructor.
                this.accelerationMaximum.DefaultSaveData = true;
                this.velocityMaximum.DefaultSaveData = true;
                this.positionMaximum.DefaultSaveData = true;
                this.positionMinimum.DefaultSaveData = true;
                this.simulated.DefaultSaveData = true;
                this.canID.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                this.reducedVelocity.DefaultSaveData = true;
                this.feedFactor.DefaultSaveData = true;
                this.jerkMaximum.DefaultSaveData = true;
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor: the typed fields are assigned only by the name-based constructor,
            /// so SetFields must read the children back from base.Members here, or every interface
            /// property would return null.
            /// </summary>
            public TypeAxisParametersT(TypeAxisParametersT source) : base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Same rebinding for the protected copy path; beginInit and excludeExpressions go to
            /// the base constructor unchanged, and the fields are set after it returns.
            /// </summary>
            protected TypeAxisParametersT(TypeAxisParametersT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Runs the base initialisation first, then attaches validators built with the given
            /// calcFactory. Each Validator pairs an expression with a message key, and the
            /// expressions name sibling children in braces. Renaming a child in the constructor
            /// therefore means changing these strings as well.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // AccelerationMaximum, VelocityMaximum, ReducedVelocity, FeedFactor and
                // JerkMaximum all use the strict rule {this} > 0, so 0 is rejected as well as any
                // negative value.
                this.accelerationMaximum.AddValidator(new Validator("{this} > 0", "ValidationMessage_MustBeGreaterZero", null, true, calcFactory));
                this.velocityMaximum.AddValidator(new Validator("{this} > 0", "ValidationMessage_MustBeGreaterZero", null, true, calcFactory));
                // The position limits are checked from both sides. With PositionMinimum 10 and
                // PositionMaximum 5, the maximum fails {this} > {PositionMinimum} and the minimum
                // fails {this} < {PositionMaximum}. Equal limits such as 5 and 5 also fail both
                // checks because both comparisons are strict.
                this.positionMaximum.AddValidator(new Validator("{this} > {PositionMinimum}", "ValidationMessage_MustBeGreaterMinPosition", null, true, calcFactory));
                // Each limit is also passed, together with {parent}, to IsPositionWithinLimits.
                // The maximum and the minimum report through separate message keys, so a failure
                // shows which end is out of range.
                this.positionMaximum.AddValidator(new Validator("IsPositionWithinLimits({parent}, {PositionMaximum})", "ValidationMessage_AxisParameters_MaxValueTooBig", null, true, calcFactory));
                this.positionMinimum.AddValidator(new Validator("{this} < {PositionMaximum}", "ValidationMessage_MustBeLesserMaxPosition", null, true, calcFactory));
                this.positionMinimum.AddValidator(new Validator("IsPositionWithinLimits({parent}, {PositionMinimum})", "ValidationMessage_AxisParameters_MinValueTooSmall", null, true, calcFactory));
                // Three rules on the name: it must be non-empty, its characters must pass
                // IsValidTaltetoName, and it must not be reserved. An empty name fails on the length
                // check.
                this.name.AddValidator(new Validator("StrLen({this}) > 0", "ValidationMessage_InputNecessary", null, true, calcFactory));
                this.name.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                // The reserved-word list comes from {Runtime.ReservedIdentifiers}, and the leading
                // ! turns a match into a validation failure.
                this.name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));
                this.reducedVelocity.AddValidator(new Validator("{this} > 0", "ValidationMessage_MustBeGreaterZero", null, true, calcFactory));
                // ReducedVelocity may equal VelocityMaximum but not exceed it. With
                // VelocityMaximum 100, a value of 100 passes and 100.5 fails. Combined with the
                // rule above, the accepted range is greater than 0 up to and including
                // VelocityMaximum.
                this.reducedVelocity.AddValidator(new Validator("{this} <= {VelocityMaximum}", "ValidationMessage_ReducedVelocityAboveMaxVelocity", null, true, calcFactory));
                this.feedFactor.AddValidator(new Validator("{this} > 0", "ValidationMessage_MustBeGreaterZero", null, true, calcFactory));
                // This is the last rule added. CanID, Simulated, AxisType, ControllerType and
                // GearRatio get no validator here.
                this.jerkMaximum.AddValidator(new Validator("{this} > 0", "ValidationMessage_MustBeGreaterZero", null, true, calcFactory));
            }

            /// <summary>
            /// Rebinds each typed field to the child stored under the name used in the constructor.
            /// Each cast requires the stored child to have the type created there; a child of
            /// another type makes the cast throw InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                this.name = (StringVar) base.Members["Name"];
                this.canID = (IntVar) base.Members["CanID"];
                this.axisType = (TypeAxisTypeT) base.Members["AxisType"];
                this.simulated = (BoolVar) base.Members["Simulated"];
                this.controllerType = (TypeControllerTypeT) base.Members["ControllerType"];
                this.positionMinimum = (DoubleVar) base.Members["PositionMinimum"];
                this.positionMaximum = (DoubleVar) base.Members["PositionMaximum"];
                this.velocityMaximum = (DoubleVar) base.Members["VelocityMaximum"];
                this.accelerationMaximum = (DoubleVar) base.Members["AccelerationMaximum"];
                this.jerkMaximum = (DoubleVar) base.Members["JerkMaximum"];
                this.feedFactor = (DoubleVar) base.Members["FeedFactor"];
                this.gearRatio = (TypeGearRatioT) base.Members["GearRatio"];
                this.reducedVelocity = (DoubleVar) base.Members["ReducedVelocity"];
            }

            // ITypeAxisParametersT members
            StringVar CMXRC2VarsT.ITypeAxisParametersT.Name
            {
                // The interface properties are explicit, so they are reachable only through
                // ITypeAxisParametersT. Each one returns the child variable held in its field.
                get { return this.name; }
            }

            IntVar CMXRC2VarsT.ITypeAxisParametersT.CanID
            {
                get { return this.canID; }
            }

            TypeAxisTypeT CMXRC2VarsT.ITypeAxisParametersT.AxisType
            {
                get { return this.axisType; }
            }

            BoolVar CMXRC2VarsT.ITypeAxisParametersT.Simulated
            {
                get { return this.simulated; }
            }

            TypeControllerTypeT CMXRC2VarsT.ITypeAxisParametersT.ControllerType
            {
                get { return this.controllerType; }
            }
            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.PositionMinimum
            {
                get { return this.positionMinimum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.PositionMaximum
            {
                get { return this.positionMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.VelocityMaximum
            {
                get { return this.velocityMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.AccelerationMaximum
            {
                get { return this.accelerationMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.JerkMaximum
            {
                get { return this.jerkMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.FeedFactor
            {
                get { return this.feedFactor; }
            }

            /// <summary>
            /// GearRatio is handed out as the interface ITypeGearRatioT rather than the concrete
            /// TypeGearRatioT kept in the field.
            /// </summary>
            CMXRC2VarsT.ITypeGearRatioT CMXRC2VarsT.ITypeAxisParametersT.GearRatio
            {
                get { return this.gearRatio; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersT.ReducedVelocity
            {
                get { return this.reducedVelocity; }
            }

            /// <summary>
            /// Gives code that holds only the interface a way back to the concrete composite; it
            /// returns this instance.
            /// </summary>
            CMXRC2VarsT.TypeAxisParametersT CMXRC2VarsT.ITypeAxisParametersT.GetVar()
            {
                return this;
            }
        }
        #endregion

        #region class CMXRC2VarsT.TypeAxisParametersSimpleT
        /// <summary>
        /// Contains the simple axis parameters.
        /// </summary>
        public class TypeAxisParametersSimpleT : GenBaseComplexVar, CMXRC2VarsT.ITypeAxisParametersSimpleT
        {
            /// <summary>
            /// Typed shortcuts to the children, assigned either in the name-based constructor or by
            /// SetFields in the copy constructors.
            /// </summary>
            private StringVar name;
            private DoubleVar positionMaximum;
            private DoubleVar positionMinimum;
            private DoubleVar velocityMaximum;
            private DoubleVar accelerationMaximum;
            private DoubleVar jerkMaximum;
            private DoubleVar feedFactor;
            private TypeGearRatioSimpleT gearRatio;
            private DoubleVar reducedVelocity;

            /// <summary>
            /// Builds a reduced axis set of nine children. It has no CanID, AxisType, Simulated or
            /// ControllerType, and it uses TypeGearRatioSimpleT for GearRatio. Every child except
            /// GearRatio is flagged for DefaultSaveData before Fixed is set.
            /// </summary>
            public TypeAxisParametersSimpleT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;

                base.Add (this.name = new StringVar("Name"));
                // PositionMaximum is added before PositionMinimum here, the reverse of the full
                // type. SetFields looks the children up by name, so this order does not affect the
                // rebinding.
                base.Add (positionMaximum = new DoubleVar("PositionMaximum"));
                base.Add (positionMinimum = new DoubleVar("PositionMinimum"));
                base.Add (velocityMaximum = new DoubleVar("VelocityMaximum"));
                base.Add (accelerationMaximum = new DoubleVar("AccelerationMaximum"));
                base.Add (jerkMaximum = new DoubleVar("JerkMaximum"));
                base.Add (feedFactor = new DoubleVar("FeedFactor"));
                base.Add (gearRatio = new TypeGearRatioSimpleT("GearRatio", varFactory));
                base.Add (reducedVelocity = new DoubleVar("ReducedVelocity"));

                this.reducedVelocity.DefaultSaveData = true;
                this.feedFactor.DefaultSaveData = true;
                this.jerkMaximum.DefaultSaveData = true;
                this.accelerationMaximum.DefaultSaveData = true;
                this.velocityMaximum.DefaultSaveData = true;
                this.positionMinimum.DefaultSaveData = true;
                this.positionMaximum.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                this.Fixed = true;
            }


            /// <summary>
            /// Copy constructor. As in the full type, the private fields are not reachable from the
            /// base constructor, so SetFields rebinds them from base.Members.
            /// </summary>
            public TypeAxisParametersSimpleT(TypeAxisParametersSimpleT source) : base(source)
            {
                this.SetFields();
            }

            protected TypeAxisParametersSimpleT(TypeAxisParametersSimpleT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Only runs the base initialisation. Unlike TypeAxisParametersT, this type attaches no
            /// validators, so it sets no rules here on positions, velocities or the name.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Looks up the same nine names used in the constructor. GearRatio must hold a
            /// TypeGearRatioSimpleT for its cast to succeed.
            /// </summary>
            private void SetFields()
            {
                this.name = (StringVar) base.Members["Name"];
                this.positionMaximum = (DoubleVar) base.Members["PositionMaximum"];
                this.positionMinimum = (DoubleVar) base.Members["PositionMinimum"];
                this.velocityMaximum = (DoubleVar) base.Members["VelocityMaximum"];
                this.accelerationMaximum = (DoubleVar) base.Members["AccelerationMaximum"];
                this.jerkMaximum = (DoubleVar) base.Members["JerkMaximum"];
                this.feedFactor = (DoubleVar) base.Members["FeedFactor"];
                this.gearRatio = (TypeGearRatioSimpleT) base.Members["GearRatio"];
                this.reducedVelocity = (DoubleVar) base.Members["ReducedVelocity"];
            }

            // ITypeAxisParametersSimpleT members
            StringVar CMXRC2VarsT.ITypeAxisParametersSimpleT.Name
            {
                get { return this.name; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.PositionMaximum
            {
                get { return this.positionMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.PositionMinimum
            {
                get { return this.positionMinimum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.VelocityMaximum
            {
                get { return this.velocityMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.AccelerationMaximum
            {
                get { return this.accelerationMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.JerkMaximum
            {
                get { return this.jerkMaximum; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.FeedFactor
            {
                get { return this.feedFactor; }
            }

            /// <summary>
            /// GearRatio is exposed through ITypeGearRatioSimpleT, not through the interface used
            /// by the full axis type.
            /// </summary>
            CMXRC2VarsT.ITypeGearRatioSimpleT CMXRC2VarsT.ITypeAxisParametersSimpleT.GearRatio
            {
                get { return this.gearRatio; }
            }

            DoubleVar CMXRC2VarsT.ITypeAxisParametersSimpleT.ReducedVelocity
            {
                get { return this.reducedVelocity; }
            }

            /// <summary>
            /// Returns this instance as its concrete type for callers holding only the interface.
            /// </summary>
            CMXRC2VarsT.TypeAxisParametersSimpleT CMXRC2VarsT.ITypeAxisParametersSimpleT.GetVar()
            {
                return this;
            }
        }
        #endregion

        #region class CMXRC2VarsT.TypeDHParametersT
        /// <summary>
        /// Contains the DH parameters.
        /// </summary>
        public class TypeDHParametersT : GenBaseComplexVar, CMXRC2VarsT.ITypeDHParametersT
        {
            /// <summary>
            /// Typed references to the four children XOffset, XAngle, ZOffset and ZAngle, all plain
            /// DoubleVar values.
            /// </summary>
            private DoubleVar xOffset;
            private DoubleVar xAngle;
            private DoubleVar zOffset;
            private DoubleVar zAngle;

            /// <summary>
            /// Adds the four children and flags each of them, and the composite, for
            /// DefaultSaveData. No initial values are assigned, and DoInit adds no range rules, so
            /// any double is accepted by this type.
            /// </summary>
            public TypeDHParametersT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;

                base.Add (xOffset = new DoubleVar("XOffset"));
                base.Add (xAngle = new DoubleVar("XAngle"));
                base.Add (zOffset = new DoubleVar("ZOffset"));
                base.Add (zAngle = new DoubleVar("ZAngle"));

                this.zAngle.DefaultSaveData = true;
                this.zOffset.DefaultSaveData = true;
                this.xAngle.DefaultSaveData = true;
                this.xOffset.DefaultSaveData = true;
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor; the private fields are not reachable from the base constructor, so
            /// SetFields rebinds them from base.Members.
            /// </summary>
            public TypeDHParametersT(TypeDHParametersT source) : base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Protected copy variant that forwards beginInit and excludeExpressions unchanged and
            /// then rebinds the fields.
            /// </summary>
            protected TypeDHParametersT(TypeDHParametersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Uses the same four names as the constructor; each stored child must be a DoubleVar
            /// for its cast to succeed.
            /// </summary>
            private void SetFields()
            {
                this.xOffset = (DoubleVar) base.Members["XOffset"];
                this.xAngle = (DoubleVar) base.Members["XAngle"];
                this.zOffset = (DoubleVar) base.Members["ZOffset"];
                this.zAngle = (DoubleVar) base.Members["ZAngle"];
            }

            // ITypeDHParametersT members
            DoubleVar CMXRC2VarsT.ITypeDHParametersT.XOffset
            {
                get { return this.xOffset; }
            }

            DoubleVar CMXRC2VarsT.ITypeDHParametersT.XAngle
            {
                get { return this.xAngle; }
            }

            DoubleVar CMXRC2VarsT.ITypeDHParametersT.ZOffset
            {
                get { return this.zOffset; }
            }

            DoubleVar CMXRC2VarsT.ITypeDHParametersT.ZAngle
            {
                get { return this.zAngle; }
            }

            /// <summary>
            /// Returns this instance as its concrete type.
            /// </summary>
            CMXRC2VarsT.TypeDHParametersT CMXRC2VarsT.ITypeDHParametersT.GetVar()
            {
                return this;
            }
        }
        #endregion

        #region class CMXRC2VarsT.TypeTripodTransformationsT
        /// <summary>
        /// Contains the Tripod specific transformation parameters.
        /// </summary>
        public class TypeTripodTransformationsT : GenBaseComplexVar, CMXRC2VarsT.ITypeTripodTransformationsT
        {
            /// <summary>
            /// Ten DoubleVar children named F1 to F3, D1 to D3, P1 to P3 and LL. The field lL holds
            /// the child registered as "LL".
            /// </summary>
            private DoubleVar f1;
            private DoubleVar f2;
            private DoubleVar f3;
            private DoubleVar d1;
            private DoubleVar d2;
            private DoubleVar d3;
            private DoubleVar p1;
            private DoubleVar p2;
            private DoubleVar p3;
            private DoubleVar lL;

            /// <summary>
            /// Adds the ten children in F, D, P, LL order and flags every one of them, and the
            /// composite, for DefaultSaveData before setting Fixed. No initial values are assigned.
            /// </summary>
            public TypeTripodTransformationsT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;

                base.Add (f1 = new DoubleVar("F1"));
                base.Add (f2 = new DoubleVar("F2"));
                base.Add (f3 = new DoubleVar("F3"));
                base.Add (d1 = new DoubleVar("D1"));
                base.Add (d2 = new DoubleVar("D2"));
                base.Add (d3 = new DoubleVar("D3"));
                base.Add (p1 = new DoubleVar("P1"));
                base.Add (p2 = new DoubleVar("P2"));
                base.Add (p3 = new DoubleVar("P3"));
                base.Add (lL = new DoubleVar("LL"));

                this.p2.DefaultSaveData = true;
                this.p1.DefaultSaveData = true;
                this.d3.DefaultSaveData = true;
                this.d2.DefaultSaveData = true;
                this.d1.DefaultSaveData = true;
                this.f3.DefaultSaveData = true;
                this.f2.DefaultSaveData = true;
                this.f1.DefaultSaveData = true;
                this.lL.DefaultSaveData = true;
                this.p3.DefaultSaveData = true;
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor; SetFields rebinds the ten private fields, which the base
            /// constructor cannot assign.
            /// </summary>
            public TypeTripodTransformationsT(TypeTripodTransformationsT source) : base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Protected copy variant that forwards beginInit and excludeExpressions unchanged and
            /// then rebinds the fields.
            /// </summary>
            protected TypeTripodTransformationsT(TypeTripodTransformationsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// No validation is attached, so this type puts no restriction on any of the ten
            /// values.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// The key "LL" is read into lL. Every lookup string must match the name passed to the
            /// corresponding DoubleVar in the constructor.
            /// </summary>
            private void SetFields()
            {
                this.f1 = (DoubleVar) base.Members["F1"];
                this.f2 = (DoubleVar) base.Members["F2"];
                this.f3 = (DoubleVar) base.Members["F3"];
                this.d1 = (DoubleVar) base.Members["D1"];
                this.d2 = (DoubleVar) base.Members["D2"];
                this.d3 = (DoubleVar) base.Members["D3"];
                this.p1 = (DoubleVar) base.Members["P1"];
                this.p2 = (DoubleVar) base.Members["P2"];
                this.p3 = (DoubleVar) base.Members["P3"];
                this.lL = (DoubleVar) base.Members["LL"];
            }

            // ITypeTripodTransformationsT members
            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.F1
            {
                get { return this.f1; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.F2
            {
                get { return this.f2; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.F3
            {
                get { return this.f3; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.D1
            {
                get { return this.d1; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.D2
            {
                get { return this.d2; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.D3
            {
                get { return this.d3; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.P1
            {
                get { return this.p1; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.P2
            {
                get { return this.p2; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.P3
            {
                get { return this.p3; }
            }

            DoubleVar CMXRC2VarsT.ITypeTripodTransformationsT.LL
            {
                get { return this.lL; }
            }

            /// <summary>
            /// Returns this instance as its concrete type.
            /// </summary>
            CMXRC2VarsT.TypeTripodTransformationsT CMXRC2VarsT.ITypeTripodTransformationsT.GetVar()
            {
                return this;
            }
        }
        #endregion

        #region class CMXRC2VarsT.TypeSdoListEntryT
        /// <summary>
        /// Contains the SdoList definition for a CAN bus slave.
        /// </summary>
        public partial class TypeSdoListEntryT : GenBaseComplexVar, CMXRC2VarsT.ITypeSdoListEntryT
        {
            /// <summary>
            /// Children of one SdoList entry. ObjectID, Subindex, ObjectValue and Comment are held
            /// as strings, ObjectLength as an ObjectLengthT, and DisplayEnable as a BoolVar.
            /// </summary>
            private BoolVar displayEnable;
            private StringVar objectID;
            private StringVar subindex;
            private ObjectLengthT objectLength;
            private StringVar objectValue;
            private StringVar comment;

            /// <summary>
            /// Builds the six children and flags five of them for DefaultSaveData; ObjectLength is
            /// neither flagged nor given a value here. Subindex and ObjectValue start at "0", while
            /// ObjectID and Comment get no initial value.
            /// </summary>
            public TypeSdoListEntryT(string name, VariantFactory varFactory) : base(name)
            {
                this.DefaultSaveData = true;

                base.Add (displayEnable = new BoolVar("DisplayEnable"));
                base.Add (objectID = new StringVar("ObjectID"));
                base.Add (subindex = new StringVar("Subindex"));
                base.Add (objectLength = new ObjectLengthT("ObjectLength", varFactory));
                base.Add (objectValue = new StringVar("ObjectValue"));
                base.Add (comment = new StringVar("Comment"));

                this.comment.DefaultSaveData = true;
                this.objectValue.DefaultSaveData = true;
                // ObjectValue and Subindex are StringVar children, so their default is the text
                // "0" passed to SetValue with a null second argument.
                this.objectValue.SetValue("0", null);
                this.subindex.DefaultSaveData = true;
                this.subindex.SetValue("0", null);
                this.objectID.DefaultSaveData = true;
                this.displayEnable.DefaultSaveData = true;
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor. It relies on SetFields to assign the six typed fields, because
            /// they are private to this class and the base constructor cannot set them.
            /// </summary>
            public TypeSdoListEntryT(TypeSdoListEntryT source) : base(source)
            {
                this.SetFields();
            }
       }
        #endregion
    }
}
