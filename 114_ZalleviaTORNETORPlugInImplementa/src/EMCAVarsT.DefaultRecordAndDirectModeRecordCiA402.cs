/*
 * Builds two record definitions as trees of named, editable variables: a default record, with its
 * basic motion data, set messages, sequence and limits, and a CiA402 direct-mode record whose
 * General group and mode interfaces are declared here. Each container's naming constructor creates
 * its children with Add and then sets Fixed, and its copy constructors let the base copy the
 * children and then rebind the private fields by name through SetFields. DoInit attaches
 * validators and computed expressions that read runtime limits, plugin flags and, through parent
 * paths, the owning record's Type. Callers reach the children only through the explicit interface
 * properties, or through GetVar for the concrete object.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    #region References

    using System;
    using Zallevia.Ase.CoSimulationException;
    using Zallevia.Ase.ResourceManager;
    using Zallevia.Dti.Common;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Dti;
    using Zallevia.EditorSDK.Dti.Csf;
    using Zallevia.EditorSDK.IO;
    using Zallevia.EditorSDK.Log;
    using Zallevia.EditorSDK.Prop;
    using Zallevia.TORNETOR.Interfaces.Drive;
    using Zallevia.TORNETOR.Interfaces.PlugInInterface;
    using Zallevia.TORNETOR.Interfaces.PlugInInterface.DriveData;
    using Zallevia.TORNETOR.Interfaces.Utils;
    using Zallevia.TORNETOR.PlugInBase.Communication.SimpleBlockProtocol;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Methods;
    using FHPPPlus.Cmmo;
    using FHPPPlus.Common;

    #endregion // References

    public partial class EMCAVarsT
    {
        #region DefaultRecord
        public partial class DefaultRecordT : GenBaseComplexVar, IDefaultRecordT
        {
            /// <summary>
            /// Record type; its numeric value decides which of the Target and MaximumOffset
            /// validators are active, and whether Visible is true.
            /// </summary>
            private RecordTypesT type;
            /// <summary>
            /// A single value whose allowed range depends on Type: absolute position, relative
            /// position, velocity or force limits, as set up in DoInit.
            /// </summary>
            private DoubleVar target;
            private StringVar comment;
            private BasicDataT basicData; 
            private SetMessagesT setMessages;
            private SetSequenceT setSequence;
            /// <summary>
            /// Bound to the LimitsT child; it is built and exposed here, but no validators or
            /// expressions are attached to it in this class.
            /// </summary>
            private LimitsT limits;
            /// <summary>
            /// Derived flag, computed from Type in DoInit and excluded from saving, so it is
            /// recalculated each time and never read back from stored data.
            /// </summary>
            private BoolVar visible;

            /// <summary>
            /// Naming constructor; it builds the children, while the copy constructors only rebind
            /// them.
            /// </summary>
            public DefaultRecordT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                
                // Each child's name string must match the key SetFields looks up; renaming one
                // child means changing both places, or copies will fail to bind that field.
                Add(type = new RecordTypesT("Type", varFactory));
                Add(target = new DoubleVar("Target"));
                Add(comment = new StringVar("Comment"));
                Add(basicData = new BasicDataT("BasicData", varFactory));         
                Add(setMessages = new SetMessagesT("SetMessages", varFactory));
                Add(setSequence = new SetSequenceT("SetSequence", varFactory));
                Add(limits = new LimitsT("Limits", varFactory));
                Add(visible = new BoolVar("Visible"));

                target.DefaultSaveData = true;
                visible.DefaultSaveData = true;
                // Visible first gets DefaultSaveData like its siblings, and this line then
                // overrides it with DontSave, because its value always comes from the Type
                // expression.
                visible.SaveMode = Variable.SaveModes.DontSave;
                comment.DefaultSaveData = true;

                // Set only after all eight children have been added.
                Fixed = true;
            }

            /// <summary>
            /// The base copy constructor fills Members but does not run the naming constructor, so
            /// without SetFields every private field would stay null in the copy.
            /// </summary>
            public DefaultRecordT(DefaultRecordT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Same as the public copy constructor, but it passes beginInit and excludeExpressions
            /// through to the base so that a copy can be made without expressions; the fields are
            /// still rebound by name.
            /// </summary>
            protected DefaultRecordT(DefaultRecordT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// The base initialisation runs first, and only then are this record's validators and
            /// expressions added with the same calculator factory.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Each Validator takes the rule, an error key (empty here), an enabling condition
                // and a flag. All four Target rules are enabled only while DeactivateValidator is
                // false and a configuration is present. {parent.Type} reads this record's Type,
                // because Target's parent is this record. For Type 0x10, Target must lie between
                // the absolute position minimum and maximum.
                target.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Absolute.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Absolute.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Type} == 0x10)", true, calcFactory));
                // Type 0x11 or 0x12 uses the relative position limits instead. For example, with
                // Type 0x12 only this rule is active, so a Target inside the absolute range but
                // outside the relative range is rejected.
                target.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
                // For velocity types the range is symmetric around zero and built from the maximum
                // alone: with a user maximum of 500, Target values from -500 to 500 pass and -600
                // fails. A Type that matches none of the four conditions, such as 0, enables no
                // Target rule at all.
                target.AddValidator(new Validator("{this} >= -{CmmoBase.Runtime.Limits.Velocity.User.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x20) | ({parent.Type} == 0x28 ))", true, calcFactory));
                // Force types get the same symmetric range, taken from the force maximum.
                target.AddValidator(new Validator("{this} >= -{CmmoBase.Runtime.Limits.Force.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "",
                   "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x30) | ({parent.Type} == 0x38 ))", true, calcFactory));

                //--------------------------------------------------------------------------------------
                // View stuff
                visible.AddExpression("{Type} > 0", calcFactory);

                // Comment rules apply only while Visible is true, which means only when Type is
                // greater than 0. A record with Type 0 accepts any comment, even one longer than
                // 32 characters.
                comment.AddValidator(new Validator("StrLen({this})<=32", "ErrorProvider_ValidRecordComment",
                       "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})", true, calcFactory));

                // Second comment rule; it shares the same enabling condition as the length rule
                // but checks the content, and reports under its own error key.
                comment.AddValidator(new Validator("!ContainsInvalidCharacters({this})", "ErrorProvider_InvalidCharactersRecordComment",
                         "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})", true, calcFactory));
            }  

            /// <summary>
            /// Rebinds each field to the member of the same name in Members. A member stored under
            /// that name with a different type makes the cast throw InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                type = (RecordTypesT)Members["Type"];
                target = (DoubleVar)Members["Target"];
                comment = (StringVar)Members["Comment"];
                basicData = (BasicDataT)Members["BasicData"];                 
                setMessages = (SetMessagesT)Members["SetMessages"];
                setSequence = (SetSequenceT)Members["SetSequence"];
                limits = (LimitsT)Members["Limits"];
                visible = (BoolVar)Members["Visible"];
            }

            #region Implementation of IDefaultRecordT

            /// <summary>
            /// Explicit interface implementations, so these getters are reachable only through an
            /// IDefaultRecordT reference and not on a plain DefaultRecordT.
            /// </summary>
            RecordTypesT IDefaultRecordT.Type
            {
                get { return type; }
            }

            DoubleVar IDefaultRecordT.Target
            {
                get { return target; }
            }

            StringVar IDefaultRecordT.Comment
            {
                get { return comment; }
            }

            DefaultRecordT.IBasicDataT IDefaultRecordT.BasicData
            {
                get { return basicData; }
            }

            DefaultRecordT.ISetMessagesT IDefaultRecordT.SetMessages
            {
                get { return setMessages; }
            }

            DefaultRecordT.ISetSequenceT IDefaultRecordT.SetSequence
            {
                get { return setSequence; }
            }

            DefaultRecordT.ILimitsT IDefaultRecordT.Limits
            {
                get { return limits; }
            }

            BoolVar IDefaultRecordT.Visible
            {
                get { return visible; }
            }

            /// <summary>
            /// Returns the concrete object so interface users can reach members that
            /// IDefaultRecordT does not expose.
            /// </summary>
            DefaultRecordT IDefaultRecordT.GetVar()
            {
                return this;
            }

            #endregion
            #region BasicData
            /// <summary>
            /// Motion parameters of the default record; the expressions in its DoInit refer to
            /// sibling members by plain name and reach the record's Type through two parent steps.
            /// </summary>
            public class BasicDataT : GenBaseComplexVar, IBasicDataT
            {
                private RecordStartConditionsT startCondition;
                private TypeVelocityDefaultRecordLimitedT velocity;
                private TypeAccelerationDefaultRecordLimitedT acceleration;
                private TypeDecelerationDefaultRecordLimitedT deceleration;
                private TypeSmoothingDefaultRecordLimitedT smoothingAcceleration;
                private TypeSmoothingDefaultRecordLimitedT smoothingDeceleration;
                private TypeForceDefaultRecordLimitedT maximumForce;
                private TypeDefaultRecordMaximumDistanceLimitedT maximumDistance;
                /// <summary>
                /// The only plain DoubleVar among these children, unlike its limited-typed
                /// siblings, so its ranges come solely from the four validators in DoInit.
                /// </summary>
                private DoubleVar maximumOffset;
                private TypeMassRecordLimitedT extraLoad;
                private TypeTorqueFeedForwardRecordLimitedT torqueFeedForward;
               
                public BasicDataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(startCondition = new RecordStartConditionsT("StartCondition", varFactory));
                    Add(velocity = new TypeVelocityDefaultRecordLimitedT("Velocity", varFactory));
                    Add(acceleration = new TypeAccelerationDefaultRecordLimitedT("Acceleration", varFactory));
                    Add(deceleration = new TypeDecelerationDefaultRecordLimitedT("Deceleration", varFactory));
                    Add(smoothingAcceleration = new TypeSmoothingDefaultRecordLimitedT("SmoothingAcceleration", varFactory));
                    Add(smoothingDeceleration = new TypeSmoothingDefaultRecordLimitedT("SmoothingDeceleration", varFactory));
                    Add(maximumForce = new TypeForceDefaultRecordLimitedT("MaximumForce", varFactory));
                    Add(maximumDistance = new TypeDefaultRecordMaximumDistanceLimitedT("MaximumDistance", varFactory));
                    Add(maximumOffset = new DoubleVar("MaximumOffset"));
                    Add(extraLoad = new TypeMassRecordLimitedT("ExtraLoad", varFactory));
                    Add(torqueFeedForward = new TypeTorqueFeedForwardRecordLimitedT("TorqueFeedForward", varFactory));
                    
                    // Only the container and MaximumOffset are flagged DefaultSaveData here; the
                    // typed children are left with whatever their own constructors set.
                    maximumOffset.DefaultSaveData = true;
                    

                    Fixed = true;
                  
                }

                public BasicDataT(BasicDataT source)
                    : base(source)
                {
                    // Needed for the same reason as in DefaultRecordT: the base copies Members,
                    // and the fields must be rebound from them.
                    SetFields();
                }

                protected BasicDataT(BasicDataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Ties deceleration to acceleration unless asymmetric ramps are used, and ranges
                /// MaximumOffset by record type.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // The two ToInt terms select one side: with AsymmetricRampGenerator true,
                    // Deceleration keeps its own value; with it false, it mirrors the sibling
                    // Acceleration. For example, with Acceleration 1000, Deceleration 800 and the
                    // flag off, Deceleration evaluates to 1000.
                    deceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
                    // Same selection for smoothing: SmoothingDeceleration follows
                    // SmoothingAcceleration unless asymmetric ramps are enabled.
                    smoothingDeceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
                    
                    // {parent.parent.Type} goes from MaximumOffset through BasicData up to the
                    // owning record's Type. For Type 0x10 the offset must lie within the
                    // following-error limits.
                    maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", "",
                        "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} == 0x10)", true, calcFactory));
                    // Types 0x11 and 0x12 use the same following-error range as 0x10, so the two
                    // rules differ only in their enabling condition.
                    maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", "",
                        "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))", true, calcFactory));
                    // Velocity types check against the user velocity minimum and maximum as given,
                    // unlike Target, which mirrors the maximum around zero.
                    maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "",
                        "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x20) | ({parent.parent.Type} == 0x28 ))", true, calcFactory));
                    // Force types allow only a non-negative offset, from 0 up to the force
                    // maximum; a value of -1 fails even though Target in the same record may be
                    // negative.
                    maximumOffset.AddValidator(new Validator("{this} >= 0 & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "",
                      "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x30) | ({parent.parent.Type} == 0x38 ))", true, calcFactory));

                }

                /// <summary>
                /// The keys must match the names used in the naming constructor; a type mismatch
                /// fails the cast.
                /// </summary>
                private void SetFields()
                {
                    startCondition = (RecordStartConditionsT)Members["StartCondition"];
                    velocity = (TypeVelocityDefaultRecordLimitedT)Members["Velocity"];
                    acceleration = (TypeAccelerationDefaultRecordLimitedT)Members["Acceleration"];
                    deceleration = (TypeDecelerationDefaultRecordLimitedT)Members["Deceleration"];
                    smoothingAcceleration = (TypeSmoothingDefaultRecordLimitedT)Members["SmoothingAcceleration"];
                    smoothingDeceleration = (TypeSmoothingDefaultRecordLimitedT)Members["SmoothingDeceleration"];
                    maximumForce = (TypeForceDefaultRecordLimitedT)Members["MaximumForce"];
                    maximumDistance = (TypeDefaultRecordMaximumDistanceLimitedT)Members["MaximumDistance"];
                    maximumOffset = (DoubleVar)Members["MaximumOffset"];
                    extraLoad = (TypeMassRecordLimitedT)Members["ExtraLoad"];
                    torqueFeedForward = (TypeTorqueFeedForwardRecordLimitedT)Members["TorqueFeedForward"];
                }

                #region Implementation of IBasicDataT

                /// <summary>
                /// Explicit implementations; each getter returns the field that SetFields or the
                /// constructor bound.
                /// </summary>
                RecordStartConditionsT IBasicDataT.StartCondition
                {
                    get { return startCondition; }
                }

                TypeVelocityDefaultRecordLimitedT IBasicDataT.Velocity
                {
                    get { return velocity; }
                }

                TypeAccelerationDefaultRecordLimitedT IBasicDataT.Acceleration
                {
                    get { return acceleration; }
                }

                TypeDecelerationDefaultRecordLimitedT IBasicDataT.Deceleration
                {
                    get { return deceleration; }
                }

                TypeSmoothingDefaultRecordLimitedT IBasicDataT.SmoothingAcceleration
                {
                    get { return smoothingAcceleration; }
                }

                TypeSmoothingDefaultRecordLimitedT IBasicDataT.SmoothingDeceleration
                {
                    get { return smoothingDeceleration; }
                }

                TypeForceDefaultRecordLimitedT IBasicDataT.MaximumForce
                {
                    get { return maximumForce; }
                }

                TypeDefaultRecordMaximumDistanceLimitedT IBasicDataT.MaximumDistance
                {
                    get { return maximumDistance; }
                }

                DoubleVar IBasicDataT.MaximumOffset
                {
                    get { return maximumOffset; }
                }

                TypeMassRecordLimitedT IBasicDataT.ExtraLoad
                {
                    get { return extraLoad; }
                }

                TypeTorqueFeedForwardRecordLimitedT IBasicDataT.TorqueFeedForward
                {
                    get { return torqueFeedForward; }
                }

                /// <summary>
                /// Gives interface users the concrete BasicDataT.
                /// </summary>
                DefaultRecordT.BasicDataT IBasicDataT.GetVar()
                {
                    return this;
                }

                #endregion
            }
            #endregion
            #region SetMessages
            public partial class SetMessagesT : GenBaseComplexVar, ISetMessagesT
            {
                private PositionT position;
                private VelocityT velocity;
                private TimeT time;
                private ForceT force; 
                
                /// <summary>
                /// Creates the four message children in a fixed set and then sets Fixed.
                /// </summary>
                public SetMessagesT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(position = new PositionT("Position", varFactory));
                    Add(velocity = new VelocityT("Velocity", varFactory));
                    Add(time = new TimeT("Time", varFactory));
                    Add(force = new ForceT("Force", varFactory));
                    
                    Fixed = true;
                }

                /// <summary>
                /// Rebinds the four fields after the base has copied the members.
                /// </summary>
                public SetMessagesT(SetMessagesT source)
                    : base(source)
                {
                    SetFields();
                }

                protected SetMessagesT(SetMessagesT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }


                /// <summary>
                /// Casts by member name, as in the other containers.
                /// </summary>
                private void SetFields()
                {
                    position = (PositionT)Members["Position"];
                    velocity = (VelocityT)Members["Velocity"];
                    time = (TimeT)Members["Time"];
                    force = (ForceT)Members["Force"];  
                }

                #region Implementation of ISetMessagesT

                /// <summary>
                /// Each getter hands out the child through its nested interface type.
                /// </summary>
                DefaultRecordT.SetMessagesT.IPositionT ISetMessagesT.Position
                {
                    get { return position; }
                }

                DefaultRecordT.SetMessagesT.IVelocityT ISetMessagesT.Velocity
                {
                    get { return velocity; }
                }

                DefaultRecordT.SetMessagesT.ITimeT ISetMessagesT.Time
                {
                    get { return time; }
                }

                DefaultRecordT.SetMessagesT.IForceT ISetMessagesT.Force
                {
                    get { return force; }
                }

               
                
                /// <summary>
                /// Returns the concrete container behind the interface.
                /// </summary>
                DefaultRecordT.SetMessagesT ISetMessagesT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region DirectModeRecordCiA402
        public partial class DirectModeRecordCiA402T : GenBaseComplexVar, IDirectModeRecordCiA402T
        {
            #region General
            /// <summary>
            /// Read-only view of the General group; GetVar returns the concrete GeneralT behind it.
            /// </summary>
            public interface IGeneralT
            {
                TypeAccelerationDirectModeCiA402LimitedT Acceleration { get; }
                TypeDecelerationDirectModeCiA402LimitedT Deceleration { get; }
                TypeSmoothingLimitedT SmoothingAcceleration { get; }
                TypeSmoothingLimitedT SmoothingDeceleration { get; }
                RecordQuickStopOptionsT QuickStop { get; }
                RecordShutdownOptionsT Shutdown { get; }
                RecordDisableOperationOptionsT DisableOperation { get; }
                RecordHaltBehaviourOptionsT HaltBehaviour { get; }
                
                DirectModeRecordCiA402T.GeneralT GetVar();
            }

            /// <summary>
            /// General ramp and stop-option settings of the direct-mode record; unlike BasicDataT,
            /// it adds expressions but no validators.
            /// </summary>
            public class GeneralT : GenBaseComplexVar, IGeneralT
            {
                private TypeAccelerationDirectModeCiA402LimitedT acceleration;
                private TypeDecelerationDirectModeCiA402LimitedT deceleration;
                private TypeSmoothingLimitedT smoothingAcceleration;
                private TypeSmoothingLimitedT smoothingDeceleration;
                private RecordQuickStopOptionsT quickStop;
                private RecordShutdownOptionsT shutdown;
                private RecordDisableOperationOptionsT disableOperation;
                private RecordHaltBehaviourOptionsT haltBehaviour;
 
                /// <summary>
                /// Builds the four ramp children, then the four stop-behaviour option children, and
                /// sets Fixed.
                /// </summary>
                public GeneralT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(acceleration = new TypeAccelerationDirectModeCiA402LimitedT("Acceleration", varFactory));
                    Add(deceleration = new TypeDecelerationDirectModeCiA402LimitedT("Deceleration", varFactory));
                    Add(smoothingAcceleration = new TypeSmoothingLimitedT("SmoothingAcceleration", varFactory));
                    Add(smoothingDeceleration = new TypeSmoothingLimitedT("SmoothingDeceleration", varFactory));
                    Add(quickStop = new RecordQuickStopOptionsT("QuickStop", varFactory));
                    Add(shutdown = new RecordShutdownOptionsT("Shutdown", varFactory));
                    Add(disableOperation = new RecordDisableOperationOptionsT("DisableOperation", varFactory));
                    Add(haltBehaviour = new RecordHaltBehaviourOptionsT("HaltBehaviour", varFactory));
                    
                    Fixed = true;
                }

                /// <summary>
                /// Copy path; SetFields rebinds the eight fields, which would otherwise stay null.
                /// </summary>
                public GeneralT(GeneralT source)
                    : base(source)
                {
                    SetFields();
                }

                protected GeneralT(GeneralT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Uses the same ramp-mirroring expressions as BasicDataT, here on the direct-mode
                /// limited types.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Smoothing
                    deceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
                    // SmoothingDeceleration equals SmoothingAcceleration unless the asymmetric
                    // ramp flag is set, in which case it keeps its own value.
                    smoothingDeceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory); 
                 
                }
                /// <summary>
                /// The names must match those used in the naming constructor.
                /// </summary>
                private void SetFields()
                {
                    acceleration = (TypeAccelerationDirectModeCiA402LimitedT)Members["Acceleration"];
                    deceleration = (TypeDecelerationDirectModeCiA402LimitedT)Members["Deceleration"];
                    smoothingAcceleration = (TypeSmoothingLimitedT)Members["SmoothingAcceleration"];
                    smoothingDeceleration = (TypeSmoothingLimitedT)Members["SmoothingDeceleration"];
                    quickStop = (RecordQuickStopOptionsT)Members["QuickStop"];
                    shutdown = (RecordShutdownOptionsT)Members["Shutdown"];
                    disableOperation = (RecordDisableOperationOptionsT)Members["DisableOperation"];
                    haltBehaviour = (RecordHaltBehaviourOptionsT)Members["HaltBehaviour"];
                }

                #region Implementation of IGeneralT

                /// <summary>
                /// Explicit implementations, reachable only through IGeneralT.
                /// </summary>
                TypeAccelerationDirectModeCiA402LimitedT IGeneralT.Acceleration
                {
                    get { return acceleration; }
                }

                TypeDecelerationDirectModeCiA402LimitedT IGeneralT.Deceleration
                {
                    get { return deceleration; }
                }

                TypeSmoothingLimitedT IGeneralT.SmoothingAcceleration
                {
                    get { return smoothingAcceleration; }
                }

                TypeSmoothingLimitedT IGeneralT.SmoothingDeceleration
                {
                    get { return smoothingDeceleration; }
                }

                RecordQuickStopOptionsT IGeneralT.QuickStop 
                {
                    get { return quickStop; }
                }

                RecordShutdownOptionsT IGeneralT.Shutdown
                {
                    get { return shutdown; }
                }

                RecordDisableOperationOptionsT IGeneralT.DisableOperation
                {
                    get { return disableOperation; }
                }

                RecordHaltBehaviourOptionsT IGeneralT.HaltBehaviour
                {
                    get { return haltBehaviour; }
                }

                /// <summary>
                /// Returns the concrete GeneralT.
                /// </summary>
                DirectModeRecordCiA402T.GeneralT IGeneralT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            #region Limits
            /// <summary>
            /// Exposes only the acceleration limits of the direct-mode record, plus GetVar for the
            /// concrete LimitsT.
            /// </summary>
            public interface ILimitsT
            {
                LimitsT.IAccelerationT Acceleration { get; }
               
                DirectModeRecordCiA402T.LimitsT GetVar();
            }
            #endregion
            #region PositioningMode

            /// <summary>
            /// Positioning-mode settings: a velocity cap, and an offset typed with the
            /// following-error limits.
            /// </summary>
            public interface IPositioningModeT
            {
                TypeVelocityUserLimitedT MaxVelocity { get; }
                TypePositionFollowingErrorLimitedT MaximumOffset { get; } 
               
                
                DirectModeRecordCiA402T.PositioningModeT GetVar();
            }
            #endregion
            #region VelocityMode

            /// <summary>
            /// In velocity mode the offset is typed with the user velocity limits, which matches
            /// the range BasicDataT's MaximumOffset checks for velocity types.
            /// </summary>
            public interface  IVelocityModeT
            {
                TypeVelocityUserLimitedT MaximumOffset { get; }

                DirectModeRecordCiA402T.VelocityModeT GetVar();
            }
            #endregion
            #region ForceMode

            /// <summary>
            /// Force-mode view with a single force limit, typed with the technical force limits.
            /// </summary>
            public interface  IForceModeT
            {
                TypeForceTechnicalLimitedT ForceLimit { get; }

                DirectModeRecordCiA402T.ForceModeT GetVar();
            }
            #endregion
        }
        #endregion // DirectModeRecordCiA402
    }
};
