/*
 * Builds the CMAX drive's variable trees for direct-mode parameters and controller settings. Each
 * complex variable adds its named child variables, its copy constructors point the private fields
 * back at the copied children by looking them up by name, and DoInit then attaches calculator
 * expressions. In the force and position modes, DirectModeParameterControl drives per-parameter
 * IsDefault flags. Each parameter resolves to either an axis default or its own value, and
 * MassInfo is derived from axis data and the resolved auxiliary mass. The controller data turns
 * three position-control booleans into long settings values.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeDirectDataT : GenBaseComplexVar, ITypeDirectDataT
        {
            /// <summary>
            /// DirectModeParameterControl mode variable.
            /// </summary>
            public interface IForceModeT
            {
                /// <summary>
                /// The single value from which every IsDefault flag and every default-or-own
                /// selection in this mode is computed.
                /// </summary>
                LongVar DirectModeParameterControl { get; }
                TypeVelocityForceT Velocity { get; }
                TypeMassT AuxiliaryMass { get; }
                TypeForceToleranceT Tolerance { get; }
                TypeForceRampT ForceRamp { get; }
                TypeMassInfoT MassInfo { get; }
                BoolVar IsDefaultForceRamp { get; }
                BoolVar IsDefaultAuxiliaryMass { get; }
                BoolVar IsDefaultTolerance { get; }
                BoolVar IsDefaultVelocity { get; }
                /// <summary>
                /// Returns the concrete ForceModeT behind the interface, so callers holding only
                /// IForceModeT can reach members the interface does not expose.
                /// </summary>
                ForceModeT GetVar();
            }

            /// <exclude />
            public partial class ForceModeT : GenBaseComplexVar, IForceModeT
            {
                /// <summary>
                /// Calls the base initialisation first and then attaches one expression per derived
                /// member. Braced names such as {AuxiliaryMass} refer to sibling members by the
                /// names they were added under. CMAX.Axis[GetAxisIndex(this)] reaches the owning
                /// axis, so renaming a member means editing these strings too.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // The mass info is computed from the axis unit system, cylinder diameter,
                    // fitting position, mass without workpiece, this mode's effective
                    // AuxiliaryMass and default flag, the double-axis setting and the supply
                    // pressure. Every input, the supply pressure included, is read from the axis
                    // at GetAxisIndex(this).
                    massInfo.AddExpression("GetMassInfoDefault({CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece}, {AuxiliaryMass}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}, {IsDefaultAuxiliaryMass})", calcFactory);
                    // Picks between the axis default workpiece mass and the entered value. With
                    // ToInt giving 1 for true and 0 for false, a default flag of true gives 1 ×
                    // ValidWorkPieceMass + 0 × this, and false gives 0 × default + 1 × this. The
                    // two terms are complementary, so only one contributes.
                    auxiliaryMass.AddExpression("ToInt(IsDefaultAuxiliaryMass({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ValidWorkPieceMass} + ToInt(!IsDefaultAuxiliaryMass({DirectModeParameterControl})) * this", calcFactory);
                    // Mirrors the IsDefaultForceRamp test on DirectModeParameterControl, so the
                    // flag always matches the choice the ForceRamp expression makes.
                    isDefaultForceRamp.AddExpression("IsDefaultForceRamp({DirectModeParameterControl})", calcFactory);
                    // Uses the same IsDefaultAuxiliaryMass test as the AuxiliaryMass expression.
                    // MassInfo reads this flag next to the resolved mass.
                    isDefaultAuxiliaryMass.AddExpression("IsDefaultAuxiliaryMass({DirectModeParameterControl})", calcFactory);
                    // Force mode takes its velocity default from
                    // Defaults.ForceControl.ValidVelocity and tests it with
                    // IsDefaultVelocityForce, unlike position mode, which uses the PositionControl
                    // group and the Position test.
                    velocity.AddExpression("ToInt(IsDefaultVelocityForce({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ForceControl.ValidVelocity} + ToInt(!IsDefaultVelocityForce({DirectModeParameterControl})) * this", calcFactory);
                    isDefaultTolerance.AddExpression("IsDefaultToleranceForce({DirectModeParameterControl})", calcFactory);
                    // Same default-or-own selection as AuxiliaryMass, with
                    // Defaults.ForceControl.ValidForceRamp as the default. For example, a true
                    // flag returns that default and leaves the entered ramp unused.
                    forceRamp.AddExpression("ToInt(IsDefaultForceRamp({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ForceControl.ValidForceRamp} + ToInt(!IsDefaultForceRamp({DirectModeParameterControl})) * this", calcFactory);
                    // Tolerance uses the force-specific test and default. The IsDefaultTolerance
                    // flag below is computed with the same IsDefaultToleranceForce call.
                    tolerance.AddExpression("ToInt(IsDefaultToleranceForce({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ForceControl.ValidTolerance} + ToInt(!IsDefaultToleranceForce({DirectModeParameterControl})) * this", calcFactory);
                    // Must use the same test as the Velocity expression above, or the flag and the
                    // effective velocity could disagree.
                    isDefaultVelocity.AddExpression("IsDefaultVelocityForce({DirectModeParameterControl})", calcFactory);
                }

                /// <summary>
                /// Reconnects the private fields to the children held in Members after a copy,
                /// which has its own child instances. The keys and casts must match the names and
                /// types the children were added under.
                /// </summary>
                private void SetFields()
                {
                    directModeParameterControl = (LongVar)Members["DirectModeParameterControl"];
                    velocity = (TypeVelocityForceT)Members["Velocity"];
                    auxiliaryMass = (TypeMassT)Members["AuxiliaryMass"];
                    tolerance = (TypeForceToleranceT)Members["Tolerance"];
                    forceRamp = (TypeForceRampT)Members["ForceRamp"];
                    massInfo = (TypeMassInfoT)Members["MassInfo"];
                    isDefaultForceRamp = (BoolVar)Members["IsDefaultForceRamp"];
                    isDefaultAuxiliaryMass = (BoolVar)Members["IsDefaultAuxiliaryMass"];
                    isDefaultTolerance = (BoolVar)Members["IsDefaultTolerance"];
                    isDefaultVelocity = (BoolVar)Members["IsDefaultVelocity"];
                }

                /// <summary>
                /// The explicit interface properties return whatever the private fields hold. On a
                /// copy, they yield the copy's own children only because SetFields rebound the
                /// fields.
                /// </summary>
                LongVar IForceModeT.DirectModeParameterControl
                {
                    get { return directModeParameterControl; }
                }

                TypeVelocityForceT IForceModeT.Velocity
                {
                    get { return velocity; }
                }

                TypeMassT IForceModeT.AuxiliaryMass
                {
                    get { return auxiliaryMass; }
                }

                TypeForceToleranceT IForceModeT.Tolerance
                {
                    get { return tolerance; }
                }

                TypeForceRampT IForceModeT.ForceRamp
                {
                    get { return forceRamp; }
                }

                TypeMassInfoT IForceModeT.MassInfo
                {
                    get { return massInfo; }
                }

                BoolVar IForceModeT.IsDefaultForceRamp
                {
                    get { return isDefaultForceRamp; }
                }

                BoolVar IForceModeT.IsDefaultAuxiliaryMass
                {
                    get { return isDefaultAuxiliaryMass; }
                }

                BoolVar IForceModeT.IsDefaultTolerance
                {
                    get { return isDefaultTolerance; }
                }

                BoolVar IForceModeT.IsDefaultVelocity
                {
                    get { return isDefaultVelocity; }
                }

                /// <summary>
                /// Returns the same instance, typed as the concrete class.
                /// </summary>
                ForceModeT IForceModeT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// DirectModeParameterControl mode variable.
            /// </summary>
            public interface IPositionModeT
            {
                LongVar DirectModeParameterControl { get; }
                TypeVelocityT Velocity { get; }
                TypeAccelerationT Acceleration { get; }
                TypeAccelerationT Deceleration { get; }
                TypeMassT AuxiliaryMass { get; }
                TypePositionToleranceT Tolerance { get; }
                TypeMassInfoT MassInfo { get; }
                BoolVar IsDefaultVelocity { get; }
                BoolVar IsDefaultAcceleration { get; }
                BoolVar IsDefaultDeceleration { get; }
                BoolVar IsDefaultAuxiliaryMass { get; }
                BoolVar IsDefaultTolerance { get; }
                PositionModeT GetVar();
            }

            /// <exclude />
            public class PositionModeT : GenBaseComplexVar, IPositionModeT
            {
                /// <summary>
                /// References to the child variables added in the name constructor or found again
                /// by SetFields. The expressions in DoInit work on these same instances.
                /// </summary>
                private LongVar directModeParameterControl;
                private TypeVelocityT velocity;
                private TypeAccelerationT acceleration;
                private TypeAccelerationT deceleration;
                private TypeMassT auxiliaryMass;
                private TypePositionToleranceT tolerance;
                private TypeMassInfoT massInfo;
                private BoolVar isDefaultVelocity;
                private BoolVar isDefaultAcceleration;
                private BoolVar isDefaultDeceleration;
                private BoolVar isDefaultAuxiliaryMass;
                private BoolVar isDefaultTolerance;

                /// <summary>
                /// Creates and adds every child under a fixed name, marks the save defaults and
                /// initial flag values, and sets Fixed after the last child is added.
                /// </summary>
                public PositionModeT(string name, VariantFactory varFactory) : base(name)
                {
                    // Applies the DefaultSaveData setting to the whole position-mode variable.
                    // Several children below also set it individually.
                    DefaultSaveData = true;
                    // The names passed here are the keys that SetFields and the braced references
                    // in DoInit rely on.
                    Add(this.directModeParameterControl = new LongVar("DirectModeParameterControl"));
                    Add(this.velocity = new TypeVelocityT("Velocity", varFactory));
                    Add(this.acceleration = new TypeAccelerationT("Acceleration", varFactory));
                    Add(this.deceleration = new TypeAccelerationT("Deceleration", varFactory));
                    Add(this.auxiliaryMass = new TypeMassT("AuxiliaryMass", varFactory));
                    Add(this.tolerance = new TypePositionToleranceT("Tolerance", varFactory));
                    Add(this.massInfo = new TypeMassInfoT("MassInfo", varFactory));
                    Add(this.isDefaultVelocity = new BoolVar("IsDefaultVelocity"));
                    Add(this.isDefaultAcceleration = new BoolVar("IsDefaultAcceleration"));
                    Add(this.isDefaultDeceleration = new BoolVar("IsDefaultDeceleration"));
                    Add(this.isDefaultAuxiliaryMass = new BoolVar("IsDefaultAuxiliaryMass"));
                    Add(this.isDefaultTolerance = new BoolVar("IsDefaultTolerance"));
                    directModeParameterControl.DefaultSaveData = true;
                    isDefaultAuxiliaryMass.DefaultSaveData = true;
                    // Every IsDefault flag starts as true, so before DoInit's expressions take
                    // over, each parameter is treated as using its axis default.
                    isDefaultAuxiliaryMass.SetValue("true", null);
                    isDefaultVelocity.DefaultSaveData = true;
                    isDefaultVelocity.SetValue("true", null);
                    isDefaultDeceleration.DefaultSaveData = true;
                    isDefaultDeceleration.SetValue("true", null);
                    isDefaultTolerance.DefaultSaveData = true;
                    isDefaultTolerance.SetValue("true", null);
                    isDefaultAcceleration.DefaultSaveData = true;
                    isDefaultAcceleration.SetValue("true", null);
                    // MassInfo is saved in its evaluated form. Its value comes entirely from the
                    // GetMassInfoDefault expression rather than from user entry.
                    massInfo.SaveMode = Variable.SaveModes.Evaluated;
                    Fixed = true;
                }

                /// <exclude />
                public PositionModeT(PositionModeT source) : base(source)
                {
                    // The base copy does not run the field assignments of the name constructor, so
                    // the fields would still be null without this call.
                    SetFields();
                }

                /// <exclude />
                protected PositionModeT(PositionModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    // Also used when a copy is made without expressions. The fields are rebound
                    // either way, and DoInit's expressions are what reattach the calculations.
                    SetFields();
                }

                /// <summary>
                /// Attaches the position-mode expressions after the base initialisation. Each
                /// selecting expression reads DirectModeParameterControl, and so does the IsDefault
                /// flag beside it.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Acceleration falls back to Defaults.PositionControl.ValidAcceleration when
                    // IsDefaultAcceleration is true. Otherwise it keeps its own value, computed as
                    // 1 × default + 0 × this or 0 × default + 1 × this.
                    acceleration.AddExpression("ToInt(IsDefaultAcceleration({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.PositionControl.ValidAcceleration} + ToInt(!IsDefaultAcceleration({DirectModeParameterControl})) * this", calcFactory);
                    // Position mode tests velocity with IsDefaultVelocityPosition and takes the
                    // PositionControl default, unlike the force-mode version.
                    velocity.AddExpression("ToInt(IsDefaultVelocityPosition({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.PositionControl.ValidVelocity} + ToInt(!IsDefaultVelocityPosition({DirectModeParameterControl})) * this", calcFactory);
                    isDefaultAuxiliaryMass.AddExpression("IsDefaultAuxiliaryMass({DirectModeParameterControl})", calcFactory);
                    // Matches the test in the Velocity expression, so the stored flag mirrors the
                    // selection actually made.
                    isDefaultVelocity.AddExpression("IsDefaultVelocityPosition({DirectModeParameterControl})", calcFactory);
                    isDefaultDeceleration.AddExpression("IsDefaultDeceleration({DirectModeParameterControl})", calcFactory);
                    // Deceleration shares the TypeAccelerationT type with Acceleration but has its
                    // own test and its own default, ValidDeceleration, so the two can differ.
                    deceleration.AddExpression("ToInt(IsDefaultDeceleration({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.PositionControl.ValidDeceleration} + ToInt(!IsDefaultDeceleration({DirectModeParameterControl})) * this", calcFactory);
                    isDefaultTolerance.AddExpression("IsDefaultTolerancePosition({DirectModeParameterControl})", calcFactory);
                    // The auxiliary mass default is the same axis-level ValidWorkPieceMass that
                    // force mode uses, not a PositionControl value.
                    auxiliaryMass.AddExpression("ToInt(IsDefaultAuxiliaryMass({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ValidWorkPieceMass} + ToInt(!IsDefaultAuxiliaryMass({DirectModeParameterControl})) * this", calcFactory);
                    // Uses the position-specific tolerance test and default. The
                    // IsDefaultTolerance flag above is computed with the same
                    // IsDefaultTolerancePosition call.
                    tolerance.AddExpression("ToInt(IsDefaultTolerancePosition({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.PositionControl.ValidTolerance} + ToInt(!IsDefaultTolerancePosition({DirectModeParameterControl})) * this", calcFactory);
                    isDefaultAcceleration.AddExpression("IsDefaultAcceleration({DirectModeParameterControl})", calcFactory);
                    // Identical to the force-mode MassInfo expression. It depends on the resolved
                    // AuxiliaryMass, so it follows whichever value that selection produces.
                    massInfo.AddExpression("GetMassInfoDefault({CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece}, {AuxiliaryMass}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}, {IsDefaultAuxiliaryMass})", calcFactory);
                }

                private void SetFields()
                {
                    directModeParameterControl = (LongVar)Members["DirectModeParameterControl"];
                    velocity = (TypeVelocityT)Members["Velocity"];
                    acceleration = (TypeAccelerationT)Members["Acceleration"];
                    deceleration = (TypeAccelerationT)Members["Deceleration"];
                    auxiliaryMass = (TypeMassT)Members["AuxiliaryMass"];
                    tolerance = (TypePositionToleranceT)Members["Tolerance"];
                    massInfo = (TypeMassInfoT)Members["MassInfo"];
                    isDefaultVelocity = (BoolVar)Members["IsDefaultVelocity"];
                    isDefaultAcceleration = (BoolVar)Members["IsDefaultAcceleration"];
                    isDefaultDeceleration = (BoolVar)Members["IsDefaultDeceleration"];
                    isDefaultAuxiliaryMass = (BoolVar)Members["IsDefaultAuxiliaryMass"];
                    isDefaultTolerance = (BoolVar)Members["IsDefaultTolerance"];
                }

                LongVar IPositionModeT.DirectModeParameterControl
                {
                    get { return directModeParameterControl; }
                }

                TypeVelocityT IPositionModeT.Velocity
                {
                    get { return velocity; }
                }

                TypeAccelerationT IPositionModeT.Acceleration
                {
                    get { return acceleration; }
                }

                TypeAccelerationT IPositionModeT.Deceleration
                {
                    get { return deceleration; }
                }

                TypeMassT IPositionModeT.AuxiliaryMass
                {
                    get { return auxiliaryMass; }
                }

                TypePositionToleranceT IPositionModeT.Tolerance
                {
                    get { return tolerance; }
                }

                TypeMassInfoT IPositionModeT.MassInfo
                {
                    get { return massInfo; }
                }

                BoolVar IPositionModeT.IsDefaultVelocity
                {
                    get { return isDefaultVelocity; }
                }

                BoolVar IPositionModeT.IsDefaultAcceleration
                {
                    get { return isDefaultAcceleration; }
                }

                BoolVar IPositionModeT.IsDefaultDeceleration
                {
                    get { return isDefaultDeceleration; }
                }

                BoolVar IPositionModeT.IsDefaultAuxiliaryMass
                {
                    get { return isDefaultAuxiliaryMass; }
                }

                BoolVar IPositionModeT.IsDefaultTolerance
                {
                    get { return isDefaultTolerance; }
                }

                PositionModeT IPositionModeT.GetVar()
                {
                    return this;
                }
            }
        }

        public partial class TypeControllerDataT : GenBaseComplexVar, ITypeControllerDataT
        {
            #region Fields

            /// <summary>
            /// Child variables for controller tuning. The three LongVar settings are calculated
            /// from PositionControl flags in DoInit.
            /// </summary>
            private PositionControlT positionControl;
            private ForceControlT forceControl;
            private LongVar identificationSettings;
            private LongVar adaptionSettings;
            private LongVar deactivateStandstillControlSettings;

            #endregion

            #region Construction and Destruction

            /// <summary>
            /// Adds the position and force controller groups and the three settings values, and
            /// marks the settings for saving by default.
            /// </summary>
            public TypeControllerDataT(string name, VariantFactory varFactory) :
                base(name)
            {
                DefaultSaveData = true;
                Add(this.positionControl = new PositionControlT("PositionControl", varFactory));
                Add(this.forceControl = new ForceControlT("ForceControl", varFactory));
                Add(this.identificationSettings = new LongVar("IdentificationSettings"));
                Add(this.adaptionSettings = new LongVar("AdaptionSettings"));
                Add(this.deactivateStandstillControlSettings = new LongVar("DeactivateStandstillControlSettings"));
                // The settings values are saved even though DoInit computes them from
                // PositionControl.
                adaptionSettings.DefaultSaveData = true;
                identificationSettings.DefaultSaveData = true;
                deactivateStandstillControlSettings.DefaultSaveData = true;
                Fixed = true;
            }

            /// <exclude />
            public TypeControllerDataT(TypeControllerDataT source) :
                base(source)
            {
                // Points the fields at the copied children. Without this, the properties and
                // DoInit would see null fields.
                SetFields();
            }

            /// <exclude />
            protected TypeControllerDataT(TypeControllerDataT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            #endregion

            /// <summary>
            /// Turns position-control booleans into numeric settings values. Each result places its
            /// flag in the lowest bit.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With ToInt giving 1 for true, Adaption true gives 1 × 0x1 = 1 and false gives 0,
                // so AdaptionSettings is always 0 or 1.
                adaptionSettings.AddExpression("(ToInt({PositionControl.Adaption}) * 0x1)", calcFactory);
                // Only the OnlyStatic flag of PositionControl.Identification feeds this value.
                // Identification true gives 1 and false gives 0.
                identificationSettings.AddExpression("ToInt({PositionControl.Identification.OnlyStatic}) * 0x1", calcFactory);
                // DeactivateStandstillControl maps to 1 when true and to 0 when false.
                deactivateStandstillControlSettings.AddExpression("(ToInt({PositionControl.DeactivateStandstillControl}) * 0x1)", calcFactory);
            }

            /// <summary>
            /// The lookup keys must equal the names used in the constructor's Add calls, and the
            /// casts must match the types added.
            /// </summary>
            private void SetFields()
            {
                positionControl = (PositionControlT)Members["PositionControl"];
                forceControl = (ForceControlT)Members["ForceControl"];
                identificationSettings = (LongVar)Members["IdentificationSettings"];
                adaptionSettings = (LongVar)Members["AdaptionSettings"];
                deactivateStandstillControlSettings = (LongVar)Members["DeactivateStandstillControlSettings"];
            }

            IPositionControlT ITypeControllerDataT.PositionControl
            {
                get { return positionControl; }
            }

            IForceControlT ITypeControllerDataT.ForceControl
            {
                get { return forceControl; }
            }

            LongVar ITypeControllerDataT.IdentificationSettings
            {
                get { return identificationSettings; }
            }

            LongVar ITypeControllerDataT.AdaptionSettings
            {
                get { return adaptionSettings; }
            }

            LongVar ITypeControllerDataT.DeactivateStandstillControlSettings
            {
                get { return deactivateStandstillControlSettings; }
            }

            /// <summary>
            /// Gives interface holders access to the concrete TypeControllerDataT instance.
            /// </summary>
            TypeControllerDataT ITypeControllerDataT.GetVar()
            {
                return this;
            }
            public partial class ForceControlT : GenBaseComplexVar, IForceControlT
            {
                #region Fields

                /// <summary>
                /// Gain, dynamic amplification and filter factor share the TypeAmplificationForceT
                /// type but are separate children with their own names.
                /// </summary>
                private TypeAmplificationForceT gainFactor;
                private TypeAmplificationForceT dynamicAmplification;
                private TypeAmplificationForceT filterFactor;
                private TypeAttentionTimeT attentionTime;
                private TypeTimeOutT timeOut;
                private TypeStrokeLimitT strokeLimit;
                private TypeVelocityMaxPermittedT maxPermittedVelocity;
                private BoolVar expertMode;

                #endregion

                #region Construction and Destruction

                /// <exclude />
                public ForceControlT(string name, VariantFactory varFactory) :
                    base(name)
                {
                    // Adds the force-controller children, marks ExpertMode for saving in evaluated
                    // form and then sets Fixed.
                    DefaultSaveData = true;
                    Add(this.gainFactor = new TypeAmplificationForceT("GainFactor", varFactory));
                    Add(this.dynamicAmplification = new TypeAmplificationForceT("DynamicAmplification", varFactory));
                    Add(this.filterFactor = new TypeAmplificationForceT("FilterFactor", varFactory));
                    Add(this.attentionTime = new TypeAttentionTimeT("AttentionTime", varFactory));
                    Add(this.timeOut = new TypeTimeOutT("TimeOut", varFactory));
                    Add(this.strokeLimit = new TypeStrokeLimitT("StrokeLimit", varFactory));
                    Add(this.maxPermittedVelocity = new TypeVelocityMaxPermittedT("MaxPermittedVelocity", varFactory));
                    Add(this.expertMode = new BoolVar("ExpertMode"));
                    expertMode.DefaultSaveData = true;
                    // ExpertMode is stored as its evaluated value rather than in any other save
                    // form.
                    expertMode.SaveMode = Variable.SaveModes.Evaluated;
                    Fixed = true;
                }


                /// <exclude />
                public ForceControlT(ForceControlT source) :
                    base(source)
                {
                    SetFields();
                }

                /// <exclude />
                protected ForceControlT(ForceControlT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                #endregion

                /// <summary>
                /// Adds no expressions of its own, so each force-controller value comes only from
                /// what the base initialisation sets up.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Restores the field references after a copy, keyed by the same names as the
                /// constructor.
                /// </summary>
                private void SetFields()
                {
                    gainFactor = (TypeAmplificationForceT)Members["GainFactor"];
                    dynamicAmplification = (TypeAmplificationForceT)Members["DynamicAmplification"];
                    filterFactor = (TypeAmplificationForceT)Members["FilterFactor"];
                    attentionTime = (TypeAttentionTimeT)Members["AttentionTime"];
                    timeOut = (TypeTimeOutT)Members["TimeOut"];
                    strokeLimit = (TypeStrokeLimitT)Members["StrokeLimit"];
                    maxPermittedVelocity = (TypeVelocityMaxPermittedT)Members["MaxPermittedVelocity"];
                    expertMode = (BoolVar)Members["ExpertMode"];
                }

                #region Properties

                /// <summary>
                /// Returns the member currently bound to the gainFactor field, which is a copy's
                /// own child after SetFields has run.
                /// </summary>
                TypeAmplificationForceT IForceControlT.GainFactor
                {
                    get { return gainFactor; }
                }

                TypeAmplificationForceT IForceControlT.DynamicAmplification
                {
                    get { return dynamicAmplification; }
                }

                TypeAmplificationForceT IForceControlT.FilterFactor
                {
                    get { return filterFactor; }
                }

                TypeAttentionTimeT IForceControlT.AttentionTime
                {
                    get { return attentionTime; }
                }

                #endregion
            }

        }
    }
}
