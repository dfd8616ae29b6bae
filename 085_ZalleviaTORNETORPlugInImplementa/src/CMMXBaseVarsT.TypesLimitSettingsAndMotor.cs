/*
 * Defines drive configuration structures as nested complex variables: a limit-settings block with
 * its stop-deceleration group, and the motor's field-reduction, brake, encoder, current, data and
 * resonance-filter groups. The named constructors create each child variable, register it with Add
 * under a fixed string name, and then mark the structure Fixed. The copy constructors let the base
 * class copy the members and then call SetFields, which binds the private fields again by looking
 * up those same names in Members. Callers read the children through read-only explicit interface
 * properties, and GetVar turns an interface reference back into the concrete class. CurrentT also
 * attaches a cross-field validator to its rated current during DoInit.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    #region //////////////////////////////////////////////////////////////////// Cmmx.Configuration
    /// <summary>
    /// Zallevia.TORNETOR.PlugInImplementation.CmmxBase 2.8.0
    /// </summary>
    public partial class CMMXBaseVarsT
    {
        #region ////////////////////////////////////////////////////////////////
        #region TypeLimitSettingsT
        /// <summary>TypeLimitSettingsT</summary>
        public partial class TypeLimitSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeLimitSettingsT
        {
            #region Members
            /// <summary>
            /// Each of these fields points at the child registered in Members under the matching
            /// name. The named constructor assigns them inside the Add calls, and the copy
            /// constructors assign them through SetFields.
            /// </summary>
            private Zallevia.EditorSDK.Data.BoolVar expertMode;
            private TypeConfigurationSwitchTypeT switchType;
            private TypeLimitSettingsT.GeneralLimitationsT generalLimitations;
            private TypeLimitSettingsT.StopDecelerationsT stopDecelerations;
            #endregion

            #region Constructors
            /// <summary>Constructor with name parameter</summary>
            public TypeLimitSettingsT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Sets the save flag on the container itself; the children are handled separately
                // below.
                DefaultSaveData = true;
                // The string passed to each child constructor becomes that child's key in Members,
                // and SetFields looks the child up by exactly that key. If you rename one here,
                // rename it there too.
                Add(expertMode = new Zallevia.EditorSDK.Data.BoolVar("ExpertMode"));
                Add(switchType = new TypeConfigurationSwitchTypeT("SwitchType", varFactory));
                Add(generalLimitations = new TypeLimitSettingsT.GeneralLimitationsT("GeneralLimitations", varFactory));
                Add(stopDecelerations = new TypeLimitSettingsT.StopDecelerationsT("StopDecelerations", varFactory));
                // Only the BoolVar child gets the save flag set here, and only after it has been
                // added. The factory-built children keep whatever their own constructors set.
                expertMode.DefaultSaveData = true;

                // Fixed is set only after every Add has run, so the member list is complete by the
                // time the structure is marked fixed.
                Fixed = true;
            }

            /// <summary>Copy constructor</summary>
            public TypeLimitSettingsT(TypeLimitSettingsT source)
                : base(source)
            {
                // The base constructor cannot assign this class's private fields, so they are
                // still null at this point. Without SetFields, every interface getter on the copy
                // would return null instead of the copy's members.
                SetFields();
            }

            /// <summary>Copy constructor</summary>
            protected TypeLimitSettingsT(TypeLimitSettingsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                // Passes beginInit and excludeExpressions straight to the base copy and then binds
                // the fields the same way as the public copy constructor does.
                SetFields();
            }
            #endregion

            #region Methods
            /// <inheritdoc />
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Only forwards to the base initialization; no validator is attached at this
                // level, unlike CurrentT.
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Binds each field by its member name with an explicit cast. A child of another type
            /// under that key makes the cast throw InvalidCastException, and a key that differs
            /// from the constructor's name breaks the lookup.
            /// </summary>
            private void SetFields()
            {
                expertMode = (Zallevia.EditorSDK.Data.BoolVar)this.Members["ExpertMode"];
                switchType = (TypeConfigurationSwitchTypeT)this.Members["SwitchType"];
                generalLimitations = (TypeLimitSettingsT.GeneralLimitationsT)this.Members["GeneralLimitations"];
                stopDecelerations = (TypeLimitSettingsT.StopDecelerationsT)this.Members["StopDecelerations"];
            }

            #region ITypeLimitSettingsT interface members
            /// <summary>
            /// The interface members are implemented explicitly, so they can be reached only
            /// through an ITypeLimitSettingsT reference and not through the class type. They return
            /// the stored children as they are, so callers change the live variables rather than
            /// copies.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar ITypeLimitSettingsT.ExpertMode
            {
                get { return expertMode; }
            }

            TypeConfigurationSwitchTypeT ITypeLimitSettingsT.SwitchType
            {
                get { return this.switchType; }
            }

            TypeLimitSettingsT.IGeneralLimitationsT ITypeLimitSettingsT.GeneralLimitations
            {
                get { return this.generalLimitations; }
            }

            TypeLimitSettingsT.IStopDecelerationsT ITypeLimitSettingsT.StopDecelerations
            {
                get { return this.stopDecelerations; }
            }

            /// <summary>
            /// Returns the instance itself, so code that holds only the interface can get back to
            /// the concrete TypeLimitSettingsT, for example to pass it to the copy constructor.
            /// </summary>
            TypeLimitSettingsT ITypeLimitSettingsT.GetVar()
            {
                return this;
            }
            #endregion
            #endregion

            #region Sub Structure Classes
            #region ////////////////////////////////////////////////////////////////
            #region StopDecelerationsT
            /// <summary>StopDecelerationsT</summary>
            public partial class StopDecelerationsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeLimitSettingsT.IStopDecelerationsT
            {
                #region Members
                /// <summary>
                /// Three of the four children share TypeStopDecelerationT and differ only by their
                /// member names, so a swapped name would still build but would bind the wrong stop
                /// case.
                /// </summary>
                private TypeStopDecelerationT quickStop;
                private TypeStopDecelerationT limitSwitch;
                private TypeStopDecelerationT stopInputSignal;
                private TypeMaxStopDelayT maxStopDelay;
                #endregion

                #region Constructors
                /// <summary>Constructor with name parameter</summary>
                public StopDecelerationsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // Adds the three stop-deceleration children in the order QuickStop,
                    // LimitSwitch, StopInputSignal, and then the delay limit.
                    Add(quickStop = new TypeStopDecelerationT("QuickStop", varFactory));
                    Add(limitSwitch = new TypeStopDecelerationT("LimitSwitch", varFactory));
                    Add(stopInputSignal = new TypeStopDecelerationT("StopInputSignal", varFactory));
                    Add(maxStopDelay = new TypeMaxStopDelayT("MaxStopDelay", varFactory));

                    // As in the outer class, the structure is fixed only after all four children
                    // are registered.
                    Fixed = true;
                }
                #endregion
            }
            #endregion
            #endregion
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion
    #region //////////////////////////////////////////////////////////////////// Cmmx.Axis.Motor
    /// <summary>
    /// Zallevia.TORNETOR.PlugInImplementation.CmmxBase 2.8.0
    /// </summary>
    public partial class CMMXBaseVarsT
    {
        #region ////////////////////////////////////////////////////////////////
        #region TypeMotorT
        /// <summary>TypeMotorT</summary>
        public partial class TypeMotorT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeMotorT
        {
            // Members: the fields are declared in the other part of TypeMotorT.
            // Each sub-structure is reached only through the explicit interface members below.

            #region ITypeMotorT interface members
            TypeMotorT.IFieldReductionT ITypeMotorT.FieldReduction
            {
                // Each getter returns the motor's sub-structure field typed as its interface. That
                // exposes only the read-only properties and GetVar of that group.
                get { return fieldReduction; }
            }

            TypeMotorT.IBrakeT ITypeMotorT.Brake
            {
                get { return brake; }
            }

            TypeMotorT.IDataT ITypeMotorT.Data
            {
                get { return data; }
            }

            TypeMotorT.IEncoderT ITypeMotorT.Encoder
            {
                get { return encoder; }
            }

            TypeMotorT.IResonanceFilterT ITypeMotorT.ResonanceFilter
            {
                get { return resonanceFilter; }
            }

            /// <summary>
            /// Lets a holder of ITypeMotorT recover the concrete TypeMotorT.
            /// </summary>
            TypeMotorT ITypeMotorT.GetVar()
            {
                return this;
            }
            #endregion

            #region Sub Structure Classes
            #region FieldReductionT
            /// <summary>FieldReductionT</summary>
            public interface IFieldReductionT
            {
                /// <summary>
                /// The interface exposes only getters, so callers can reach and change the child
                /// variables but cannot replace them.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar Enable { get; }
                TypeFieldReductionCurrentT Current { get; }
                TypeFieldReductionVelocityT StartVelocity { get; }
                TypeFieldReductionVelocityT EndVelocity { get; }

                TypeMotorT.FieldReductionT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region FieldReductionT Class
            /// <summary>TypeMotorT.FieldReductionT Class</summary>
            public class FieldReductionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.IFieldReductionT
            {
                #region Members
                /// <summary>
                /// These fields mirror the Enable, Current, StartVelocity and EndVelocity members
                /// one to one.
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar enable;
                private TypeFieldReductionCurrentT current;
                private TypeFieldReductionVelocityT startVelocity;
                private TypeFieldReductionVelocityT endVelocity;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public FieldReductionT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // The enable switch is a plain BoolVar built without the factory; the three
                    // value members are built from varFactory.
                    Add(enable = new Zallevia.EditorSDK.Data.BoolVar("Enable"));
                    Add(current = new TypeFieldReductionCurrentT("Current", varFactory));
                    Add(startVelocity = new TypeFieldReductionVelocityT("StartVelocity", varFactory));
                    Add(endVelocity = new TypeFieldReductionVelocityT("EndVelocity", varFactory));
                    // As in TypeLimitSettingsT, the BoolVar child alone gets an explicit save flag
                    // after being added.
                    enable.DefaultSaveData = true;

                    // Marks the group fixed once its four members exist.
                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public FieldReductionT(TypeMotorT.FieldReductionT source)
                    : base(source)
                {
                    // Binds the fields to this copy's own members; without this call the four
                    // getters would return null.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected FieldReductionT(TypeMotorT.FieldReductionT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                /// <inheritdoc />
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Resolves each field by the same key that the named constructor used for it.
                /// </summary>
                private void SetFields()
                {
                    enable = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Enable"];
                    current = (TypeFieldReductionCurrentT)this.Members["Current"];
                    // StartVelocity and EndVelocity have the same type, so the cast cannot catch a
                    // swapped key; only the strings keep the start and end bounds apart.
                    startVelocity = (TypeFieldReductionVelocityT)this.Members["StartVelocity"];
                    endVelocity = (TypeFieldReductionVelocityT)this.Members["EndVelocity"];
                }
                #endregion

                #region IFieldReductionT interface members
                Zallevia.EditorSDK.Data.BoolVar TypeMotorT.IFieldReductionT.Enable
                {
                    get { return enable; }
                }
                TypeFieldReductionCurrentT TypeMotorT.IFieldReductionT.Current
                {
                    get { return current; }
                }

                TypeFieldReductionVelocityT TypeMotorT.IFieldReductionT.StartVelocity
                {
                    get { return startVelocity; }
                }

                TypeFieldReductionVelocityT TypeMotorT.IFieldReductionT.EndVelocity
                {
                    get { return endVelocity; }
                }

                /// <summary>
                /// Returns this group as its concrete class for callers that hold only
                /// IFieldReductionT.
                /// </summary>
                TypeMotorT.FieldReductionT TypeMotorT.IFieldReductionT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion

            #region BrakeT
            /// <summary>BrakeT</summary>
            public interface IBrakeT
            {
                /// <summary>
                /// Both brake delays use TypeBrakeTimeT and differ only by name.
                /// </summary>
                TypeBrakeTimeT LockDelay { get; }
                TypeBrakeTimeT UnlockDelay { get; }

                TypeMotorT.BrakeT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region BrakeT Class
            /// <summary>TypeMotorT.BrakeT Class</summary>
            public class BrakeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.IBrakeT
            {
                #region Members
                /// <summary>
                /// These fields mirror the LockDelay and UnlockDelay members.
                /// </summary>
                private TypeBrakeTimeT lockDelay;
                private TypeBrakeTimeT unlockDelay;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public BrakeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Sets the save flag on the group, adds the two delays, and then fixes the
                    // member list.
                    DefaultSaveData = true;
                    Add(lockDelay = new TypeBrakeTimeT("LockDelay", varFactory));
                    Add(unlockDelay = new TypeBrakeTimeT("UnlockDelay", varFactory));

                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public BrakeT(TypeMotorT.BrakeT source)
                    : base(source)
                {
                    // Rebinds the two delay fields to the copied members; the base copy does not
                    // set them.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected BrakeT(TypeMotorT.BrakeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                private void SetFields()
                {
                    // Both lookups cast to the same type, so a swapped key would silently exchange
                    // the lock and unlock delays.
                    lockDelay = (TypeBrakeTimeT)this.Members["LockDelay"];
                    unlockDelay = (TypeBrakeTimeT)this.Members["UnlockDelay"];
                }
                #endregion

                #region IBrakeT interface members
                TypeBrakeTimeT TypeMotorT.IBrakeT.LockDelay
                {
                    get { return lockDelay; }
                }

                TypeBrakeTimeT TypeMotorT.IBrakeT.UnlockDelay
                {
                    get { return unlockDelay; }
                }

                TypeMotorT.BrakeT TypeMotorT.IBrakeT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion

            #region EncoderT
            /// <summary>EncoderT</summary>
            public interface IEncoderT
            {
                /// <summary>
                /// Offset and PhaseSequence have different types, so a mixed-up key here would fail
                /// at the cast instead of binding the wrong member.
                /// </summary>
                TypeDegreeT Offset { get; }
                TypePhaseSequenceT PhaseSequence { get; }

                TypeMotorT.EncoderT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region EncoderT Class
            /// <summary>TypeMotorT.EncoderT Class</summary>
            public class EncoderT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.IEncoderT
            {
                #region Members
                private TypeDegreeT offset;
                private TypePhaseSequenceT phaseSequence;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public EncoderT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Builds the two encoder children from the factory and then fixes the group.
                    DefaultSaveData = true;
                    Add(offset = new TypeDegreeT("Offset", varFactory));
                    Add(phaseSequence = new TypePhaseSequenceT("PhaseSequence", varFactory));

                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public EncoderT(TypeMotorT.EncoderT source)
                    : base(source)
                {
                    // Rebinds offset and phaseSequence after the base copy so that the interface
                    // getters return the copy's members.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected EncoderT(TypeMotorT.EncoderT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                /// <summary>
                /// Looks up the two children by the names given in the named constructor.
                /// </summary>
                private void SetFields()
                {
                    offset = (TypeDegreeT)this.Members["Offset"];
                    phaseSequence = (TypePhaseSequenceT)this.Members["PhaseSequence"];
                }
                #endregion

                #region IEncoderT interface members
                TypeDegreeT TypeMotorT.IEncoderT.Offset
                {
                    get { return offset; }
                }

                TypePhaseSequenceT TypeMotorT.IEncoderT.PhaseSequence
                {
                    get { return phaseSequence; }
                }

                TypeMotorT.EncoderT TypeMotorT.IEncoderT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion

            #region CurrentT
            /// <summary>CurrentT</summary>
            public interface ICurrentT
            {
                /// <summary>
                /// Nine read-only current-related members; RatedCurrent and OldRatedCurrent share
                /// the same type.
                /// </summary>
                TypeRatedCurrentT RatedCurrent { get; }
                TypeRatedCurrentT OldRatedCurrent { get; }
                TypeCurrentT BoostCurrent { get; }
                TypeThermicCurrentT ThermicCurrent { get; }
                TypeI2TTimeT I2TTime { get; }
                TypeStandstillCurrentT StandstillCurrent { get; }
                TypeUnderVoltageStT DcBusMonitoring { get; }
                TypeBrakeChopperThresholdT BrakeChopperThreshold { get; }
                TypeUnderVoltageAsT Undervoltage { get; }

                TypeMotorT.CurrentT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region CurrentT Class
            /// <summary>TypeMotorT.CurrentT Class</summary>
            public class CurrentT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.ICurrentT
            {
                #region Members
                /// <summary>
                /// RatedCurrent is the member that carries the validator added in DoInit;
                /// OldRatedCurrent has the same type but no validator here.
                /// </summary>
                private TypeRatedCurrentT ratedCurrent;
                private TypeRatedCurrentT oldRatedCurrent;
                private TypeCurrentT boostCurrent;
                private TypeThermicCurrentT thermicCurrent;
                private TypeI2TTimeT i2TTime;
                private TypeStandstillCurrentT standstillCurrent;
                private TypeUnderVoltageStT dcBusMonitoring;
                private TypeBrakeChopperThresholdT brakeChopperThreshold;
                private TypeUnderVoltageAsT undervoltage;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public CurrentT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Adds the nine children in declaration order and then fixes the group; each
                    // name must match its key in SetFields.
                    DefaultSaveData = true;
                    Add(ratedCurrent = new TypeRatedCurrentT("RatedCurrent", varFactory));
                    Add(oldRatedCurrent = new TypeRatedCurrentT("OldRatedCurrent", varFactory));
                    Add(boostCurrent = new TypeCurrentT("BoostCurrent", varFactory));
                    Add(thermicCurrent = new TypeThermicCurrentT("ThermicCurrent", varFactory));
                    Add(i2TTime = new TypeI2TTimeT("I2TTime", varFactory));
                    Add(standstillCurrent = new TypeStandstillCurrentT("StandstillCurrent", varFactory));
                    Add(dcBusMonitoring = new TypeUnderVoltageStT("DcBusMonitoring", varFactory));
                    Add(brakeChopperThreshold = new TypeBrakeChopperThresholdT("BrakeChopperThreshold", varFactory));
                    Add(undervoltage = new TypeUnderVoltageAsT("Undervoltage", varFactory));

                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public CurrentT(TypeMotorT.CurrentT source)
                    : base(source)
                {
                    // Binds all nine fields to this copy's members; without this call the
                    // interface getters return null.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected CurrentT(TypeMotorT.CurrentT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                /// <inheritdoc />
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base initialization runs first, and then the validator is attached to
                    // the ratedCurrent field. That field is set in every constructor path, either
                    // by the Add call or by SetFields.
                    base.DoInit(calcFactory);
                    // The check passes if twice the rated current is at most 8, or if the
                    // configuration's total rated current is at most 8. For example, a rated
                    // current of 3 gives 6 and passes; 5 gives 10 and passes only if the total is
                    // at most 8. The third string makes the check apply only when
                    // DeactivateValidator is false and ControllerType equals 2.
                    ratedCurrent.AddValidator(new Validator(
                        "(({Cmmx.Axis.Motor.Current.RatedCurrent} + {Cmmx.Axis.Motor.Current.RatedCurrent}) <= 8)|({Cmmx.Configuration.TotalRatedCurrent} <= 8)",
                        "LimitTotalRatedCurrent",
                        "!{Cmmx.Configuration.DeactivateValidator} & ({Cmmx.Configuration.ControllerType} == 2)",
                        true, calcFactory));
                }

                private void SetFields()
                {
                    // RatedCurrent and OldRatedCurrent cast to the same type, so swapping these
                    // two keys would go unnoticed and would move the validator's target in DoInit
                    // onto the other member.
                    ratedCurrent = (TypeRatedCurrentT)this.Members["RatedCurrent"];
                    oldRatedCurrent = (TypeRatedCurrentT)this.Members["OldRatedCurrent"];
                    boostCurrent = (TypeCurrentT)this.Members["BoostCurrent"];
                    thermicCurrent = (TypeThermicCurrentT)this.Members["ThermicCurrent"];
                    i2TTime = (TypeI2TTimeT)this.Members["I2TTime"];
                    standstillCurrent = (TypeStandstillCurrentT)this.Members["StandstillCurrent"];
                    dcBusMonitoring = (TypeUnderVoltageStT)this.Members["DcBusMonitoring"];
                    brakeChopperThreshold = (TypeBrakeChopperThresholdT)this.Members["BrakeChopperThreshold"];
                    undervoltage = (TypeUnderVoltageAsT)this.Members["Undervoltage"];
                }
                #endregion

                #region ICurrentT interface members
                /// <summary>
                /// The nine getters return the stored children directly, through the explicit
                /// ICurrentT implementation only.
                /// </summary>
                TypeRatedCurrentT TypeMotorT.ICurrentT.RatedCurrent
                {
                    get { return ratedCurrent; }
                }

                TypeRatedCurrentT TypeMotorT.ICurrentT.OldRatedCurrent
                {
                    get { return oldRatedCurrent; }
                }

                TypeCurrentT TypeMotorT.ICurrentT.BoostCurrent
                {
                    get { return boostCurrent; }
                }

                TypeThermicCurrentT TypeMotorT.ICurrentT.ThermicCurrent
                {
                    get { return thermicCurrent; }
                }

                TypeI2TTimeT TypeMotorT.ICurrentT.I2TTime
                {
                    get { return i2TTime; }
                }

                TypeStandstillCurrentT TypeMotorT.ICurrentT.StandstillCurrent
                {
                    get { return standstillCurrent; }
                }

                TypeUnderVoltageStT TypeMotorT.ICurrentT.DcBusMonitoring
                {
                    get { return dcBusMonitoring; }
                }

                TypeBrakeChopperThresholdT TypeMotorT.ICurrentT.BrakeChopperThreshold
                {
                    get { return brakeChopperThreshold; }
                }

                TypeUnderVoltageAsT TypeMotorT.ICurrentT.Undervoltage
                {
                    get { return undervoltage; }
                }

                TypeMotorT.CurrentT TypeMotorT.ICurrentT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion

            #region DataT
            /// <summary>DataT</summary>
            public interface IDataT
            {
                /// <summary>
                /// Four read-only motor data members, each with its own type.
                /// </summary>
                TypeTorqueConstantT TorqueConstant { get; }
                TypeVelocityIndependentT IdlingVelocity { get; }
                TypeResistanceT StatorResistance { get; }
                TypeInductanceT StatorInductance { get; }

                TypeMotorT.DataT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region DataT Class
            /// <summary>TypeMotorT.DataT Class</summary>
            public class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.IDataT
            {
                #region Members
                private TypeTorqueConstantT torqueConstant;
                private TypeVelocityIndependentT idlingVelocity;
                private TypeResistanceT statorResistance;
                private TypeInductanceT statorInductance;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public DataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Builds the four data children from the factory and then fixes the group.
                    DefaultSaveData = true;
                    Add(torqueConstant = new TypeTorqueConstantT("TorqueConstant", varFactory));
                    Add(idlingVelocity = new TypeVelocityIndependentT("IdlingVelocity", varFactory));
                    Add(statorResistance = new TypeResistanceT("StatorResistance", varFactory));
                    Add(statorInductance = new TypeInductanceT("StatorInductance", varFactory));

                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public DataT(TypeMotorT.DataT source)
                    : base(source)
                {
                    // Rebinds the four data fields after the base copy; without it the getters
                    // return null.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected DataT(TypeMotorT.DataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                /// <summary>
                /// Each key must match the name used in the named constructor.
                /// </summary>
                private void SetFields()
                {
                    torqueConstant = (TypeTorqueConstantT)this.Members["TorqueConstant"];
                    idlingVelocity = (TypeVelocityIndependentT)this.Members["IdlingVelocity"];
                    statorResistance = (TypeResistanceT)this.Members["StatorResistance"];
                    statorInductance = (TypeInductanceT)this.Members["StatorInductance"];
                }
                #endregion

                #region IDataT interface members
                TypeTorqueConstantT TypeMotorT.IDataT.TorqueConstant
                {
                    get { return torqueConstant; }
                }

                TypeVelocityIndependentT TypeMotorT.IDataT.IdlingVelocity
                {
                    get { return idlingVelocity; }
                }

                TypeResistanceT TypeMotorT.IDataT.StatorResistance
                {
                    get { return statorResistance; }
                }

                TypeInductanceT TypeMotorT.IDataT.StatorInductance
                {
                    get { return statorInductance; }
                }

                TypeMotorT.DataT TypeMotorT.IDataT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion

            #region ResonanceFilterT
            /// <summary>ResonanceFilterT</summary>
            public interface IResonanceFilterT
            {
                /// <summary>
                /// The three frames are exposed as ITypeFrameT, even though the class stores them
                /// as TypeFrameT.
                /// </summary>
                ITypeFrameT Frame1 { get; }
                ITypeFrameT Frame2 { get; }
                ITypeFrameT Frame3 { get; }
                TypeVelocityBaseT MaxFrequency { get; }
                TypeVelocityBaseT MaxRange { get; }

                TypeMotorT.ResonanceFilterT GetVar();
            }
            #endregion

            #region ////////////////////////////////////////////////////////////////
            #region ResonanceFilterT Class
            /// <summary>TypeMotorT.ResonanceFilterT Class</summary>
            public class ResonanceFilterT : Zallevia.EditorSDK.Data.GenBaseComplexVar, TypeMotorT.IResonanceFilterT
            {
                #region Members
                /// <summary>
                /// Frame1 to Frame3 share TypeFrameT, and MaxFrequency and MaxRange share
                /// TypeVelocityBaseT; only their names tell them apart.
                /// </summary>
                private TypeFrameT frame1;
                private TypeFrameT frame2;
                private TypeFrameT frame3;
                private TypeVelocityBaseT maxFrequency;
                private TypeVelocityBaseT maxRange;
                #endregion

                #region Constructors
                /// <summary>
                /// Constructor with parameters.
                /// Name is used as name of the complex variable, all other parameters are used to create the subvariables (the members).
                /// </summary>
                public ResonanceFilterT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Adds the three frames and the two bounds in order, then fixes the group.
                    DefaultSaveData = true;
                    Add(frame1 = new TypeFrameT("Frame1", varFactory));
                    Add(frame2 = new TypeFrameT("Frame2", varFactory));
                    Add(frame3 = new TypeFrameT("Frame3", varFactory));
                    Add(maxFrequency = new TypeVelocityBaseT("MaxFrequency", varFactory));
                    Add(maxRange = new TypeVelocityBaseT("MaxRange", varFactory));

                    Fixed = true;
                }

                /// <summary>Copy constructor</summary>
                public ResonanceFilterT(TypeMotorT.ResonanceFilterT source)
                    : base(source)
                {
                    // Rebinds all five fields to the copied members so that the interface getters
                    // do not return null.
                    SetFields();
                }

                /// <summary>Copy constructor</summary>
                protected ResonanceFilterT(TypeMotorT.ResonanceFilterT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion

                #region Methods
                private void SetFields()
                {
                    // Because the frames share a type, as do the two bounds, a swapped key here
                    // would still cast and would bind the wrong member without any error.
                    frame1 = (TypeFrameT)this.Members["Frame1"];
                    frame2 = (TypeFrameT)this.Members["Frame2"];
                    frame3 = (TypeFrameT)this.Members["Frame3"];
                    maxFrequency = (TypeVelocityBaseT)this.Members["MaxFrequency"];
                    maxRange = (TypeVelocityBaseT)this.Members["MaxRange"];
                }
                #endregion

                #region IResonanceFilterT interface members
                /// <summary>
                /// Returns the stored TypeFrameT through its ITypeFrameT interface, so callers see
                /// only what that interface offers.
                /// </summary>
                ITypeFrameT TypeMotorT.IResonanceFilterT.Frame1
                {
                    get { return frame1; }
                }

                ITypeFrameT TypeMotorT.IResonanceFilterT.Frame2
                {
                    get { return frame2; }
                }

                ITypeFrameT TypeMotorT.IResonanceFilterT.Frame3
                {
                    get { return frame3; }
                }

                TypeVelocityBaseT TypeMotorT.IResonanceFilterT.MaxFrequency
                {
                    get { return maxFrequency; }
                }

                TypeVelocityBaseT TypeMotorT.IResonanceFilterT.MaxRange
                {
                    get { return maxRange; }
                }

                /// <summary>
                /// Returns this group as its concrete class for callers that hold only
                /// IResonanceFilterT.
                /// </summary>
                TypeMotorT.ResonanceFilterT TypeMotorT.IResonanceFilterT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #endregion
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion

    /// <summary>
    /// The CMMXBaseVarsT class contains all constant and variable data (SDK variables) of a PlugIn.
    /// </summary>
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {

    }
}
