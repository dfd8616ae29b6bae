/*
 * Builds nested composite variables for a CMAX drive axis: measured force and position data, jog
 * settings and direct-mode data. The main constructors add named members and then set Fixed. The
 * copy constructors add nothing and instead rebind the typed fields from Members through
 * SetFields, using the same names. DoInit first calls the base version, then attaches expressions
 * and validators that take values from sibling members or from the CMAX axis picked by
 * GetAxisIndex(this). Members are reached through explicit interface properties, and GetVar
 * returns the concrete instance.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.GUI.Project;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.EditorSDK.Communication.ServiceItemInfo;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
         #region ITypeMeasureDataT

        public partial class TypeMeasureDataT : GenBaseComplexVar, ITypeMeasureDataT
        {
            #region IForceT

            public partial class ForceT : GenBaseComplexVar, IForceT
            {
                #region IPositiveDirectionT

                public partial class PositiveDirectionT : GenBaseComplexVar, IPositiveDirectionT
                {
                    #region IPositiveDirectionT Members

                    /// <summary>
                    /// Sets the positive-direction rules after the base setup. PressurePart comes
                    /// from the axis Limits.Auxiliary.MaximumForcePositiveDirection; it is divided
                    /// by SIFactor and multiplied back, so numerically it is 0.9 times that limit,
                    /// and 1000 gives 900. MaximumForce is PressurePart minus MassPart, rounded to
                    /// Log10(DeviceFactor) places. With PressurePart 900, MassPart 120.456 and
                    /// DeviceFactor 100, it is Round(779.544, 2) = 779.54. A negative MaximumForce
                    /// fails the ForceOverloaded validator.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // call base implementation
                        base.DoInit(calcFactory);
                        // add validators for permissible force
                        permissibleForce.AddValidator(new Validator("(({this} == 0) | (({this} >= 0) & ({this} <= {parent.parent.PositiveDirection.MaximumForce})))", "LimitForcePositiveMinMax", "({parent.parent.PositiveDirection.MaximumForce} >= 0)", true, calcFactory));
                        // The two PermissibleForce validators carry opposite MaximumForce tests
                        // (>= 0 and < 0). While MaximumForce is 0 or more, the value must be 0 or
                        // lie between 0 and MaximumForce, and a failure reports
                        // LimitForcePositiveMinMax; with 779.54, a value of 500 passes and 800
                        // fails. Once MaximumForce is negative the upper bound no longer applies,
                        // and only a negative value fails, as LimitForcePositiveMin.
                        permissibleForce.AddValidator(new Validator("({this} >= 0)", "LimitForcePositiveMin", "({parent.parent.PositiveDirection.MaximumForce} < 0)", true, calcFactory));
                        // add calculator for PressurePart
                        pressurePart.AddExpression("(0.9 * {CMAX.Axis[GetAxisIndex(this)].Limits.Auxiliary.MaximumForcePositiveDirection} / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor}) * CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor", calcFactory);
                        // add calculator for MaximumForce
                        maximumForce.AddExpression("Round(({PressurePart} - {MassPart}), Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
                        // add validator for MaximumForce
                        maximumForce.AddValidator(new Validator("(({this} >= 0))",
                            "ForceOverloaded", null, true, calcFactory));
                    }

                    /// <summary>
                    /// Binds the typed fields to the entries in Members by the names the members
                    /// were added under. An entry of another type makes the cast throw
                    /// InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        pressurePart = (TypeForceUnlimitedT)Members["PressurePart"];
                        maximumForce = (TypeForceUnlimitedT)Members["MaximumForce"];
                        permissibleForce = (TypeForceT)Members["PermissibleForce"];
                    }

                    /// <summary>
                    /// Explicit interface implementation: this value can be read only through an
                    /// IPositiveDirectionT reference, not through the class type.
                    /// </summary>
                    TypeForceUnlimitedT IPositiveDirectionT.PressurePart
                    {
                        get
                        {
                            return pressurePart;
                        }
                    }

                    TypeForceUnlimitedT IPositiveDirectionT.MaximumForce
                    {
                        get
                        {
                            return maximumForce;
                        }
                    }

                    /// <summary>
                    /// PermissibleForce is the value checked against MaximumForce by the two
                    /// validators added in DoInit.
                    /// </summary>
                    TypeForceT IPositiveDirectionT.PermissibleForce
                    {
                        get
                        {
                            return permissibleForce;
                        }
                    }

                    /// <summary>
                    /// Returns the concrete instance, so code that holds only the interface can
                    /// reach the full class.
                    /// </summary>
                    PositiveDirectionT IPositiveDirectionT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #endregion

                /// <summary>
                /// Matches IPositiveDirectionT member for member for the negative direction; only
                /// GetVar differs, returning NegativeDirectionT.
                /// </summary>
                public interface INegativeDirectionT
                {
                    TypeForceUnlimitedT PressurePart
                    {
                        get;
                    }

                    TypeForceUnlimitedT MaximumForce
                    {
                        get;
                    }

                    TypeForceT PermissibleForce
                    {
                        get;
                    }

                    NegativeDirectionT GetVar();
                }

                /// <summary>
                /// Read-only view of the positive direction. PressurePart and MaximumForce are
                /// derived by expressions, and PermissibleForce is validated against MaximumForce.
                /// </summary>
                public interface IPositiveDirectionT
                {
                    TypeForceUnlimitedT PressurePart
                    {
                        get;
                    }

                    TypeForceUnlimitedT MaximumForce
                    {
                        get;
                    }

                    TypeForceT PermissibleForce
                    {
                        get;
                    }

                    PositiveDirectionT GetVar();
                }
            }

            #endregion

            #region IPositionT

            /// <summary>
            /// Groups the axis stroke, the zero points, the hardware and software limits and the
            /// extra-slide distances. Most members are typed position values; UsableStroke is a
            /// plain DoubleVar whose value is computed.
            /// </summary>
            public class PositionT : GenBaseComplexVar, IPositionT
            {
                private TypePositionBaseT m_WorkingStroke;
                /// <summary>
                /// Its value is computed in DoInit from HomingData.OffsetAxisZeroPoint.
                /// </summary>
                private TypeOffsetAxisZeroPointT m_OffsetAxisZeroPoint;
                private TypePositionT m_ProjectZeroPoint;
                private TypePositionUnlimitedT m_HardwareLimitPositive;
                private TypePositionUnlimitedT m_HardwareLimitNegative;
                private TypePositionBaseT m_SoftwareLimitPositive;
                private TypePositionBaseT m_SoftwareLimitNegative;
                /// <summary>
                /// Derived as ToInt(Configuration.AdditionalSlideOnRight) times its own value. With
                /// the flag off it reads 0; with it on it keeps the entered distance, so 35 stays
                /// 35.
                /// </summary>
                private TypeDistanceKRT m_DistanceKR;
                /// <summary>
                /// Same pattern as DistanceKR, but gated by Configuration.AdditionalSlideOnLeft.
                /// </summary>
                private TypeDistanceKLT m_DistanceKL;
                /// <summary>
                /// When SoftwareLimitPositive is 0 this is HardwareLimitPositive minus
                /// HardwareLimitNegative; otherwise it is SoftwareLimitPositive minus
                /// SoftwareLimitNegative. With software limits 0 and 0 and hardware limits 500 and
                /// -10, it is 510. With software limits 400 and 20, it is 380. Only the positive
                /// software limit picks the case, so with SoftwareLimitPositive 0 a
                /// SoftwareLimitNegative of 20 is ignored.
                /// </summary>
                private DoubleVar m_usableStroke;

                #region IPositionT Members

                /// <summary>
                /// Adds the members under fixed names, which SetFields later relies on when a copy
                /// is made. DefaultSaveData is set for the group before the members are added, and
                /// Fixed is set only after the last Add.
                /// </summary>
                public PositionT(String name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(m_WorkingStroke = new TypePositionBaseT("WorkingStroke", varFactory));
                    Add(m_OffsetAxisZeroPoint = new TypeOffsetAxisZeroPointT("OffsetAxisZeroPoint", varFactory));
                    // project zero point
                    Add(m_ProjectZeroPoint = new TypePositionT("ProjectZeroPoint", varFactory));
                    // The hardware limits use the unlimited position type, while the software
                    // limits use the base position type; both pairs feed the UsableStroke
                    // expression.
                    Add(m_HardwareLimitPositive = new TypePositionUnlimitedT("HardwareLimitPositive", varFactory));
					Add(m_HardwareLimitNegative = new TypePositionUnlimitedT("HardwareLimitNegative", varFactory));
                    Add(m_SoftwareLimitPositive = new TypePositionBaseT("SoftwareLimitPositive", varFactory));
					Add(m_SoftwareLimitNegative = new TypePositionBaseT("SoftwareLimitNegative", varFactory));
                    Add(m_DistanceKR = new TypeDistanceKRT("DistanceKR", varFactory));
                    Add(m_DistanceKL = new TypeDistanceKLT("DistanceKL", varFactory));
                    Add(m_usableStroke = new DoubleVar("UsableStroke"));
                    m_usableStroke.DefaultSaveData = true;
                    // NoSave keeps UsableStroke out of saved data; its value comes from the
                    // expression added in DoInit.
                    m_usableStroke.SaveMode = Variable.SaveModes.NoSave;

                    Fixed = true;
                }

                /// <summary>
                /// Copy path: no Add calls run here, so SetFields binds the typed fields by name to
                /// whatever Members holds after the base constructor.
                /// </summary>
                public PositionT(PositionT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Works like the public copy constructor; beginInit and excludeExpressions go to
                /// the base unchanged.
                /// </summary>
                protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds the calculators of the members
                /// </summary>
                /// <param name="calcFactory">Factory for all calculators</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // call base implementation
                    base.DoInit(calcFactory);
                    // add calculator for DistanceKR
                    m_DistanceKR.AddExpression("(ToInt({CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnRight}) * (this))", calcFactory);
                    // add calculator for DistanceKL
                    m_DistanceKL.AddExpression("(ToInt({CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnLeft}) * (this))", calcFactory);
                    // calculator for UsableStroke
                    m_usableStroke.AddExpression("(ToDouble({SoftwareLimitPositive}==0)*({HardwareLimitPositive}-{HardwareLimitNegative})) + ((1-ToDouble({SoftwareLimitPositive}==0))*({SoftwareLimitPositive}-{SoftwareLimitNegative})) ", calcFactory);

                    // OffsetAxisZeroPoint
					m_OffsetAxisZeroPoint.AddExpression("{HomingData.OffsetAxisZeroPoint}", calcFactory);
                }

                /// <summary>
                /// The names here must match those passed to Add in the main constructor. Renaming
                /// a member in only one place makes a copy fail at the lookup or the cast.
                /// </summary>
                private void SetFields()
                {
                    m_WorkingStroke = (TypePositionBaseT)Members["WorkingStroke"];
                    m_OffsetAxisZeroPoint = (TypeOffsetAxisZeroPointT)Members["OffsetAxisZeroPoint"];
                    // project zero point
                    m_ProjectZeroPoint = (TypePositionT)Members["ProjectZeroPoint"];
                    m_HardwareLimitPositive = (TypePositionUnlimitedT)Members["HardwareLimitPositive"];
                    m_HardwareLimitNegative = (TypePositionUnlimitedT)Members["HardwareLimitNegative"];
                    m_SoftwareLimitPositive = (TypePositionBaseT)Members["SoftwareLimitPositive"];
                    m_SoftwareLimitNegative = (TypePositionBaseT)Members["SoftwareLimitNegative"];
                    m_DistanceKR = (TypeDistanceKRT)Members["DistanceKR"];
                    m_DistanceKL = (TypeDistanceKLT)Members["DistanceKL"];
                    m_usableStroke = (DoubleVar)Members["UsableStroke"];
                }

                /// <summary>
                /// The explicit IPositionT members return the bound fields; after a copy they point
                /// at the right members only because SetFields ran.
                /// </summary>
                TypePositionBaseT IPositionT.WorkingStroke
                {
                    get
                    {
                        return m_WorkingStroke;
                    }
                }

                TypeOffsetAxisZeroPointT IPositionT.OffsetAxisZeroPoint
                {
                    get
                    {
                        return m_OffsetAxisZeroPoint;
                    }
                }

                TypePositionT IPositionT.ProjectZeroPoint
                {
                    get
                    {
                        return m_ProjectZeroPoint;
                    }
                }

                TypePositionUnlimitedT IPositionT.HardwareLimitPositive
                {
                    get
                    {
                        return m_HardwareLimitPositive;
                    }
                }

                TypePositionUnlimitedT IPositionT.HardwareLimitNegative
                {
                    get
                    {
                        return m_HardwareLimitNegative;
                    }
                }

                TypePositionBaseT IPositionT.SoftwareLimitPositive
                {
                    get
                    {
                        return m_SoftwareLimitPositive;
                    }
                }

                TypePositionBaseT IPositionT.SoftwareLimitNegative
                {
                    get
                    {
                        return m_SoftwareLimitNegative;
                    }
                }

                TypeDistanceKRT IPositionT.DistanceKR
                {
                    get
                    {
                        return m_DistanceKR;
                    }
                }

                TypeDistanceKLT IPositionT.DistanceKL
                {
                    get
                    {
                        return m_DistanceKL;
                    }
                }

                DoubleVar IPositionT.UsableStroke
                {
                    get
                    {
                        return m_usableStroke;
                    }
                }


                /// <summary>
                /// Gives back the concrete PositionT for callers that hold only IPositionT.
                /// </summary>
                PositionT IPositionT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            #endregion

            /// <summary>
            /// Contract of the force group: the shared MassPart and FittingPositionInRad, plus one
            /// view for each direction. MassPart is the name that the positive direction's
            /// MaximumForce expression subtracts.
            /// </summary>
            public interface IForceT
            {
                DoubleVar FittingPositionInRad
                {
                    get;
                }

                TypeForceUnlimitedT MassPart
                {
                    get;
                }

                ForceT.IPositiveDirectionT PositiveDirection
                {
                    get;
                }

                ForceT.INegativeDirectionT NegativeDirection
                {
                    get;
                }

                ForceT GetVar();
            }

            /// <summary>
            /// Read-only contract of the position group; each property returns a member created in
            /// the PositionT constructor.
            /// </summary>
            public interface IPositionT
            {
                TypePositionBaseT WorkingStroke
                {
                    get;
                }

                TypeOffsetAxisZeroPointT OffsetAxisZeroPoint
                {
                    get;
                }

                TypePositionT ProjectZeroPoint
                {
                    get;
                }

                TypePositionUnlimitedT HardwareLimitPositive
                {
                    get;
                }

                TypePositionUnlimitedT HardwareLimitNegative
                {
                    get;
                }

                TypePositionBaseT SoftwareLimitPositive
                {
                    get;
                }

                TypePositionBaseT SoftwareLimitNegative
                {
                    get;
                }

                TypeDistanceKRT DistanceKR
                {
                    get;
                }

                TypeDistanceKLT DistanceKL
                {
                    get;
                }

                DoubleVar UsableStroke
                {
                    get;
                }

                PositionT GetVar();
            }
        }

        #endregion

        #region ITypeJogDataT

        /// <summary>
        /// Jog motion settings plus auxiliary mass handling. DirectModeParameterControl decides
        /// whether AuxiliaryMass uses the axis default, IsDefaultAuxiliaryMass follows that choice,
        /// and MassInfo is computed from the result together with the axis data.
        /// </summary>
        public class TypeJogDataT : GenBaseComplexVar, ITypeJogDataT
        {
            /// <summary>
            /// Saved with the data; it is the only input to the IsDefaultAuxiliaryMass(...) test
            /// used by both the mass expression and the flag expression.
            /// </summary>
            private LongVar m_DirectModeParameterControl;
            private TypeVelocityJogCrawlingT m_CrawlingVelocity;
            private TypeVelocityJogMaxT m_MaxVelocity;
            private TypeAccelerationT m_Acceleration;
            private TypeAccelerationT m_Deceleration;
            private TypeSlowMovingTimeT m_SlowMovingTime;
            private TypeMassT m_AuxiliaryMass;
            /// <summary>
            /// Saved flag that tells whether the default auxiliary mass is in use; MassInfo
            /// receives it as its last input.
            /// </summary>
            private BoolVar m_isDefaultAuxiliaryMass;
            /// <summary>
            /// Computed from the axis data and the local mass, and never saved.
            /// </summary>
            private TypeMassInfoT m_massInfo;

            /// <summary>
            /// The names passed to Add here are the keys SetFields uses on the copy path.
            /// </summary>
            public TypeJogDataT(String name, VariantFactory varFactory)
                : base(name)
            {
                // commanded data shall always be saved
                DefaultSaveData = true;

                Add(m_DirectModeParameterControl = new LongVar("DirectModeParameterControl"));
                Add(m_CrawlingVelocity = new TypeVelocityJogCrawlingT("CrawlingVelocity", varFactory));
                Add(m_MaxVelocity = new TypeVelocityJogMaxT("MaxVelocity", varFactory));
                Add(m_Acceleration = new TypeAccelerationT("Acceleration", varFactory));
                Add(m_Deceleration = new TypeAccelerationT("Deceleration", varFactory));
                Add(m_SlowMovingTime = new TypeSlowMovingTimeT("SlowMovingTime", varFactory));
                Add(m_AuxiliaryMass = new TypeMassT("AuxiliaryMass", varFactory));
                Add(m_isDefaultAuxiliaryMass = new BoolVar("IsDefaultAuxiliaryMass"));
                Add(m_massInfo = new TypeMassInfoT("MassInfo", varFactory));

                m_DirectModeParameterControl.DefaultSaveData = true;
                // do not save massInfo
                m_massInfo.SaveMode = Variable.SaveModes.NoSave;
                // save the parameter control for the auxiliary mass
                m_isDefaultAuxiliaryMass.DefaultSaveData = true;
                // The flag starts as true. Once DoInit has attached its expression, its value
                // follows IsDefaultAuxiliaryMass(DirectModeParameterControl).
                m_isDefaultAuxiliaryMass.SetValue("true");

                // Set only after all nine members are added.
                Fixed = true;
            }

            /// <summary>
            /// Copy path: SetFields binds the typed fields to the members held in Members after the
            /// base constructor.
            /// </summary>
            public TypeJogDataT(TypeJogDataT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Like the public copy constructor; beginInit and excludeExpressions go to the base
            /// unchanged.
            /// </summary>
            protected TypeJogDataT(TypeJogDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Exactly one of the two ToInt terms in the AuxiliaryMass expression is 1. The result
            /// is therefore either the axis default ValidWorkPieceMass or the commanded value
            /// itself, never a sum. IsDefaultAuxiliaryMass uses the same test, so the flag and the
            /// chosen mass stay consistent. MassInfo reads every input, SupplyPressure included,
            /// from the axis at GetAxisIndex(this).
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // call base implementation
                base.DoInit(calcFactory);

                // mass info
                m_massInfo.AddExpression("GetMassInfoDefault({CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece}, {AuxiliaryMass}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}, {IsDefaultAuxiliaryMass})", calcFactory);
                // auxiliary mass: default or commanded value
                m_AuxiliaryMass.AddExpression("ToInt(IsDefaultAuxiliaryMass({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ValidWorkPieceMass} + ToInt(!IsDefaultAuxiliaryMass({DirectModeParameterControl})) * this", calcFactory);
                // flag for the default auxiliary mass
                m_isDefaultAuxiliaryMass.AddExpression("IsDefaultAuxiliaryMass({DirectModeParameterControl})", calcFactory);

            }

            /// <summary>
            /// Every name and cast here must match the Add calls in the main constructor; a
            /// mismatch breaks copying of jog data.
            /// </summary>
            private void SetFields()
            {
                m_DirectModeParameterControl = (LongVar)Members["DirectModeParameterControl"];
                m_CrawlingVelocity = (TypeVelocityJogCrawlingT)Members["CrawlingVelocity"];
                m_MaxVelocity = (TypeVelocityJogMaxT)Members["MaxVelocity"];
                m_Acceleration = (TypeAccelerationT)Members["Acceleration"];
                m_Deceleration = (TypeAccelerationT)Members["Deceleration"];
                m_SlowMovingTime = (TypeSlowMovingTimeT)Members["SlowMovingTime"];
                m_AuxiliaryMass = (TypeMassT)Members["AuxiliaryMass"];
                m_isDefaultAuxiliaryMass = (BoolVar)Members["IsDefaultAuxiliaryMass"];
                m_massInfo = (TypeMassInfoT)Members["MassInfo"];
            }
            /// <summary>
            /// Explicit ITypeJogDataT members return the fields bound either by the main
            /// constructor or by SetFields.
            /// </summary>
            LongVar ITypeJogDataT.DirectModeParameterControl
            {
                get
                {
                    return m_DirectModeParameterControl;
                }
            }
            TypeVelocityJogCrawlingT ITypeJogDataT.CrawlingVelocity
            {
                get
                {
                    return m_CrawlingVelocity;
                }
            }

            TypeVelocityJogMaxT ITypeJogDataT.MaxVelocity
            {
                get
                {
                    return m_MaxVelocity;
                }
            }

            TypeAccelerationT ITypeJogDataT.Acceleration
            {
                get
                {
                    return m_Acceleration;
                }
            }

            TypeAccelerationT ITypeJogDataT.Deceleration
            {
                get
                {
                    return m_Deceleration;
                }
            }

            TypeSlowMovingTimeT ITypeJogDataT.SlowMovingTime
            {
                get
                {
                    return m_SlowMovingTime;
                }
            }

            TypeMassT ITypeJogDataT.AuxiliaryMass
            {
                get
                {
                    return m_AuxiliaryMass;
                }
            }

            BoolVar ITypeJogDataT.IsDefaultAuxiliaryMass
            {
                get
                {
                    return m_isDefaultAuxiliaryMass;
                }
            }

            /// <summary>
            /// MassInfo reads AuxiliaryMass and IsDefaultAuxiliaryMass, so it reflects whichever
            /// mass the AuxiliaryMass expression chose.
            /// </summary>
            TypeMassInfoT ITypeJogDataT.MassInfo
            {
                get
                {
                    return m_massInfo;
                }
            }

            /// <summary>
            /// Returns the concrete TypeJogDataT for callers that hold only the interface.
            /// </summary>
            TypeJogDataT ITypeJogDataT.GetVar()
            {
                return this;
            }
        }

        #endregion

        #region ITypeDirectDataT

        public partial class TypeDirectDataT : GenBaseComplexVar, ITypeDirectDataT
        {
            #region IForceModeT

            public partial class ForceModeT : GenBaseComplexVar, IForceModeT
            {
                /// <summary>
                /// Saved with the data; unlike the flags, it gets no initial value in the
                /// constructor.
                /// </summary>
                private LongVar directModeParameterControl;
                private TypeVelocityForceT velocity;
                private TypeMassT auxiliaryMass;
                private TypeForceToleranceT tolerance;
                private TypeForceRampT forceRamp;
                /// <summary>
                /// Excluded from saving by its SaveMode.
                /// </summary>
                private TypeMassInfoT massInfo;
                /// <summary>
                /// The four isDefault flags are saved, and each starts as true.
                /// </summary>
                private BoolVar isDefaultForceRamp;
                private BoolVar isDefaultAuxiliaryMass;
                private BoolVar isDefaultTolerance;
                private BoolVar isDefaultVelocity;


                /// <summary>
                /// Creates six value members and then four flags. The group and the flags are
                /// marked for default saving, while MassInfo is set to NoSave.
                /// </summary>
                public ForceModeT(String name, VariantFactory varFactory)
                    : base(name)
                {
                    // commanded data shall always be saved
                    DefaultSaveData = true;

                    Add(directModeParameterControl = new LongVar("DirectModeParameterControl"));
                    Add(velocity = new TypeVelocityForceT("Velocity", varFactory));
                    Add(auxiliaryMass = new TypeMassT("AuxiliaryMass", varFactory));
                    Add(tolerance = new TypeForceToleranceT("Tolerance", varFactory));
                    Add(forceRamp = new TypeForceRampT("ForceRamp", varFactory));
                    Add(massInfo = new TypeMassInfoT("MassInfo", varFactory));

                    Add(isDefaultForceRamp = new BoolVar("IsDefaultForceRamp"));
                    Add(isDefaultAuxiliaryMass = new BoolVar("IsDefaultAuxiliaryMass"));
                    Add(isDefaultTolerance = new BoolVar("IsDefaultTolerance"));
                    Add(isDefaultVelocity = new BoolVar("IsDefaultVelocity"));
                    // do not save massInfo
                    massInfo.SaveMode = Variable.SaveModes.NoSave;

                    // save the parameter control flags
                    isDefaultForceRamp.DefaultSaveData = true;
                    // Each of the four flags is marked for saving and set to true, so a new force
                    // mode starts with every parameter flagged as default.
                    isDefaultForceRamp.SetValue("true");
                    isDefaultAuxiliaryMass.DefaultSaveData = true;
                    isDefaultAuxiliaryMass.SetValue("true");
                    isDefaultTolerance.DefaultSaveData = true;
                    isDefaultTolerance.SetValue("true");
                    // The control word is marked for saving but gets no value here.
                    directModeParameterControl.DefaultSaveData = true;
                    isDefaultVelocity.DefaultSaveData = true;
                    isDefaultVelocity.SetValue("true");

                    // Set after all ten members are added.
                    Fixed = true;
                }

                /// <summary>
                /// Copy path: no members are added, so SetFields binds the typed fields from
                /// Members.
                /// </summary>
                public ForceModeT(ForceModeT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Passes beginInit and excludeExpressions to the base, then binds the fields as
                /// the public copy constructor does.
                /// </summary>
                protected ForceModeT(ForceModeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
            }
            #endregion

            /// <summary>
            /// Bound either by Add in the main constructor or by name in SetFields.
            /// </summary>
            private PositionModeT m_PositionMode;
            private ForceModeT m_ForceMode;

            /// <summary>
            /// Holds just two members, the position-mode and force-mode groups, both built with the
            /// same variant factory.
            /// </summary>
            public TypeDirectDataT(String name, VariantFactory varFactory)
                : base(name)
            {
                // commanded data shall always be saved
                DefaultSaveData = true;

                Add(m_PositionMode = new PositionModeT("PositionMode", varFactory));
                Add(m_ForceMode = new ForceModeT("ForceMode", varFactory));

                Fixed = true;
            }

            /// <summary>
            /// Copy path: SetFields binds both mode fields by name after the base constructor.
            /// </summary>
            public TypeDirectDataT(TypeDirectDataT source)
                : base(source)
            {
                SetFields();
            }

            protected TypeDirectDataT(TypeDirectDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// The names PositionMode and ForceMode must match the Add calls in the main
            /// constructor.
            /// </summary>
            private void SetFields()
            {
                m_PositionMode = (PositionModeT)Members["PositionMode"];
                m_ForceMode = (ForceModeT)Members["ForceMode"];
            }

            /// <summary>
            /// The modes are returned as their interfaces IPositionModeT and IForceModeT, not as
            /// their concrete types.
            /// </summary>
            IPositionModeT ITypeDirectDataT.PositionMode
            {
                get
                {
                    return m_PositionMode;
                }
            }

            IForceModeT ITypeDirectDataT.ForceMode
            {
                get
                {
                    return m_ForceMode;
                }
            }

            /// <summary>
            /// Gives back the concrete TypeDirectDataT for callers that hold only ITypeDirectDataT.
            /// </summary>
            TypeDirectDataT ITypeDirectDataT.GetVar()
            {
                return this;
            }
        }

        #endregion
    }
}
