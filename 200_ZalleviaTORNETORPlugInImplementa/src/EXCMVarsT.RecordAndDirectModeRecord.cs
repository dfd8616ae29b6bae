/*
 * Builds the configuration variable trees for an EXCM motion record and for direct-mode settings,
 * each as a composite whose children are named typed variables. The name-and-factory constructors
 * create every child, add it under a fixed name and mark the composite Fixed at the end. The copy
 * constructors let the base class rebuild the children, then SetFields finds them again by those
 * same names, so a name string in a constructor and in SetFields must always match. Interfaces
 * expose the children read-only, GetVar hands back the concrete object, and DoInit overrides
 * attach expressions and validators once the base initialisation has run.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.DiagTool.Configuration;
using Zallevia.EditorSDK.GUI.Configuration;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.File;
using Zallevia.TORNETOR.PlugInBase.HmiEditor;
using Zallevia.Common.Util;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT 
    {
        public partial class RecordT : GenBaseComplexVar, IRecordT
        {
            #region Constructor
            /// <summary>
            /// Builds a new record from scratch: one child each for type, X and Y targets,
            /// velocity, acceleration, comment and visibility, all created through the shared
            /// variant factory.
            /// </summary>
            public RecordT(string name, VariantFactory varFactory): base(name)
            {
                // Marks the record as carrying data to be saved, and this is set before any child
                // is added.
                this.DefaultSaveData = true;
                
                // Each assignment inside Add both stores the child in the typed field and
                // registers it in Members under the given name, and SetFields later looks up that
                // name.
                this.Add(type = new RecordTypesT("Type", varFactory));
                // Only this Add passes its argument cast to Variable, and the field still keeps
                // the specific TargetX type.
                this.Add((Variable)(targetX = new TypePositionXRecordLimitedT("TargetX", varFactory)));
                this.Add(targetY = new TypePositionYRecordLimitedT("TargetY", varFactory));
                this.Add(velocity = new TypeVelocityRecordLimitedT("Velocity", varFactory));
                this.Add(acceleration = new TypeAccelerationRecordLimitedT("Acceleration", varFactory));
                this.Add(comment = new StringVar("Comment"));
                this.Add(visible = new BoolVar("Visible"));

                // Visible is saved in every case, while Comment only gets the default-save flag.
                // So the record's visibility state stays in the saved data alongside its type.
                visible.DefaultSaveData = true;
                visible.SaveMode = Variable.SaveModes.SaveAlways;
                comment.DefaultSaveData = true;
                
                // Set only after all seven children are added, so the member list is complete when
                // the composite becomes Fixed.
                Fixed = true;
            }            
            
            /// <summary>
            /// Copy constructor: the base constructor builds Members from the source, and SetFields
            /// then points the typed fields at those children, so the fields refer to this
            /// instance's members rather than the source's.
            /// </summary>
            public RecordT(RecordT source): base(source)
            {
                SetFields();
            }
            /// <summary>
            /// Same as the public copy constructor, but passes the begin-init and
            /// exclude-expressions flags through to the base copy. SetFields must still run so that
            /// none of the fields stays null.
            /// </summary>
            protected RecordT(RecordT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            #endregion
            
            #region Protected Methods
            /// <summary>
            /// Runs the base initialisation first, then wires in the record's own expression and
            /// comment validators through the given calculator factory.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Makes Visible follow Type: with Type 0 the expression gives false, and with Type
                // 3 it gives true, so only a record whose type is above zero is visible.
                visible.AddExpression("{Type} > 0", calcFactory);
                // Limits the comment to 16 characters: a 16-character text passes
                // StrLen({this})<=16 and a 17-character text fails with the ValidRecordComment
                // error key. The condition string refers to the configuration Present flag and the
                // parent record's Visible.
                comment.AddValidator(new Validator("StrLen({this})<=16", "ErrorProvider_ValidRecordComment", "CmmoBase.Runtime.Configuration.Present & ({parent.Visible})", true, calcFactory));
                // A second validator on the same comment uses the same condition text and reports
                // a separate error key when ContainsInvalidCharacters finds a disallowed
                // character.
                comment.AddValidator(new Validator("!ContainsInvalidCharacters({this})", "ErrorProvider_InvalidCharactersRecordComment", "CmmoBase.Runtime.Configuration.Present & ({parent.Visible})", true, calcFactory));
            }
            #endregion
            
            #region Private Methods
            /// <summary>
            /// Restores the typed fields from Members by name. Each cast must match the type that
            /// the main constructor added under that name, or it throws an InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                 type = (RecordTypesT)Members["Type"];
targetX = (TypePositionXRecordLimitedT)Members["TargetX"];
targetY = (TypePositionYRecordLimitedT)Members["TargetY"];
velocity = (TypeVelocityRecordLimitedT)Members["Velocity"];
acceleration = (TypeAccelerationRecordLimitedT)Members["Acceleration"];
comment = (StringVar)Members["Comment"];
visible = (BoolVar)Members["Visible"];
            }
            #endregion

                // Read-Only Property implementations
                RecordTypesT IRecordT.Type { get { return type; }}
/// <summary>
/// The interface members are implemented explicitly, so these getters are only reachable through an
/// IRecordT reference. They simply return the cached fields set by the constructor or SetFields.
/// </summary>
TypePositionXRecordLimitedT IRecordT.TargetX { get { return targetX; }}
TypePositionYRecordLimitedT IRecordT.TargetY { get { return targetY; }}
TypeVelocityRecordLimitedT IRecordT.Velocity { get { return velocity; }}
TypeAccelerationRecordLimitedT IRecordT.Acceleration { get { return acceleration; }}
StringVar IRecordT.Comment { get { return comment; }}
BoolVar IRecordT.Visible { get { return visible; }}
            
            #region Explicit IVariable implementation
                        /// <summary>
                        /// Lets code that holds only the IRecordT interface get back the concrete
                        /// RecordT instance itself.
                        /// </summary>
                        RecordT IRecordT.GetVar(){ return this; }
            #endregion

        }
        public partial class DirectModeRecordT : GenBaseComplexVar, IDirectModeRecordT
        {
            #region Variables
            /// <summary>
            /// Cached references to the six child groups. They are filled by the main constructor
            /// or by SetFields and are never replaced afterwards.
            /// </summary>
            private PositioningModeT positioningMode;
            private VelocityModeT velocityMode;
            private ForceModeT forceMode;
            private GeneralT general;
            private SetMessagesT setMessages;
            private LimitsT limits;
    	    #endregion
    	    
            #region Constructor
            /// <summary>
            /// Builds the direct-mode record from six nested composites (positioning, velocity,
            /// force, general, set messages, limits), each built with the same variant factory.
            /// </summary>
            public DirectModeRecordT(string name, VariantFactory varFactory): base(name)
            {
                this.DefaultSaveData = true;
                
                // The names given here are the keys that SetFields reads back from Members after a
                // copy.
                this.Add(positioningMode = new PositioningModeT("PositioningMode", varFactory));
                this.Add(velocityMode = new VelocityModeT("VelocityMode", varFactory));
                this.Add(forceMode = new ForceModeT("ForceMode", varFactory));
                this.Add(general = new GeneralT("General", varFactory));
                this.Add(setMessages = new SetMessagesT("SetMessages", varFactory));
                this.Add(limits = new LimitsT("Limits", varFactory));

                
                // Fixed is set only after the last of the six groups has been added.
                Fixed = true;
            }            
            
            /// <summary>
            /// Copy constructor: the base copy fills Members, and SetFields then re-binds the six
            /// group fields to those copied children.
            /// </summary>
            public DirectModeRecordT(DirectModeRecordT source): base(source)
            {
                SetFields();
            }
            /// <summary>
            /// Passes the init and expression-exclusion flags to the base copy, then re-binds the
            /// fields in the same way as the public copy constructor.
            /// </summary>
            protected DirectModeRecordT(DirectModeRecordT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            #endregion
            
            #region Private Methods
            /// <summary>
            /// Looks up each group by the name used in the constructor and casts it to its concrete
            /// nested type.
            /// </summary>
            private void SetFields()
            {
                 positioningMode = (PositioningModeT)Members["PositioningMode"];
velocityMode = (VelocityModeT)Members["VelocityMode"];
forceMode = (ForceModeT)Members["ForceMode"];
general = (GeneralT)Members["General"];
setMessages = (SetMessagesT)Members["SetMessages"];
limits = (LimitsT)Members["Limits"];
            }
            #endregion

                // Read-Only Property implementations
                IPositioningModeT IDirectModeRecordT.PositioningMode { get { return positioningMode; }}
/// <summary>
/// Explicit getters return the cached group fields typed as their interfaces, so callers see only
/// the read-only interface view.
/// </summary>
IVelocityModeT IDirectModeRecordT.VelocityMode { get { return velocityMode; }}
IForceModeT IDirectModeRecordT.ForceMode { get { return forceMode; }}
IGeneralT IDirectModeRecordT.General { get { return general; }}
ISetMessagesT IDirectModeRecordT.SetMessages { get { return setMessages; }}
ILimitsT IDirectModeRecordT.Limits { get { return limits; }}
            
            #region Explicit IVariable implementation
                        /// <summary>
                        /// Returns this instance so that interface holders can reach the concrete
                        /// DirectModeRecordT.
                        /// </summary>
                        DirectModeRecordT IDirectModeRecordT.GetVar(){ return this; }
            #endregion

            /// <summary>
            /// Positioning-mode parameters: velocity, end velocity, acceleration and deceleration.
            /// Deceleration is tied to acceleration by an expression in DoInit.
            /// </summary>
            public class PositioningModeT : GenBaseComplexVar, IPositioningModeT
            {
                #region Variables
                private TypeVelocityUserLimitedT velocity;
                private TypeEndVelocityDirectModeLimitedT endVelocity;
                private TypeAccelerationDirectModeLimitedT acceleration;
                private TypeDecelerationDirectModeLimitedT deceleration;
        	    #endregion
        	    
                #region Constructor
                /// <summary>
                /// Adds the four motion values under fixed names, then marks the group Fixed.
                /// </summary>
                public PositioningModeT(string name, VariantFactory varFactory): base(name)
                {
                    this.DefaultSaveData = true;
                    
                    this.Add(velocity = new TypeVelocityUserLimitedT("Velocity", varFactory));
                    this.Add(endVelocity = new TypeEndVelocityDirectModeLimitedT("EndVelocity", varFactory));
                    this.Add(acceleration = new TypeAccelerationDirectModeLimitedT("Acceleration", varFactory));
                    this.Add(deceleration = new TypeDecelerationDirectModeLimitedT("Deceleration", varFactory));

                    
                    Fixed = true;
                }            
                
                /// <summary>
                /// Copy constructor that re-binds the four typed fields from the copied Members.
                /// </summary>
                public PositioningModeT(PositioningModeT source): base(source)
                {
                    SetFields();
                }
                protected PositioningModeT(PositioningModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region Protected Methods
                /// <summary>
                /// Base initialisation runs first, then the deceleration expression is added, and
                /// that expression refers to the sibling Acceleration.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Picks the deceleration source from the AsymmetricRampGenerator flag.
                    // Assuming ToInt gives 1 for true and 0 for false, with Acceleration 500 and
                    // Deceleration 800 the result is 800*1 + 500*0 = 800 when the flag is set and
                    // 800*0 + 500*1 = 500 when it is not, so deceleration follows acceleration
                    // unless asymmetric ramps are used.
                    deceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
                }
                #endregion
                
                #region Private Methods
                /// <summary>
                /// Each name and cast here must match the constructor, including the distinct
                /// direct-mode limited types.
                /// </summary>
                private void SetFields()
                {
                     velocity = (TypeVelocityUserLimitedT)Members["Velocity"];
endVelocity = (TypeEndVelocityDirectModeLimitedT)Members["EndVelocity"];
acceleration = (TypeAccelerationDirectModeLimitedT)Members["Acceleration"];
deceleration = (TypeDecelerationDirectModeLimitedT)Members["Deceleration"];
                }
                #endregion

                    // Read-Only Property implementations
                    TypeVelocityUserLimitedT IPositioningModeT.Velocity { get { return velocity; }}
/// <summary>
/// Explicit interface getters return the cached concrete child variables.
/// </summary>
TypeEndVelocityDirectModeLimitedT IPositioningModeT.EndVelocity { get { return endVelocity; }}
TypeAccelerationDirectModeLimitedT IPositioningModeT.Acceleration { get { return acceleration; }}
TypeDecelerationDirectModeLimitedT IPositioningModeT.Deceleration { get { return deceleration; }}
                
                #region Explicit IVariable implementation
                            /// <summary>
                            /// Returns the concrete PositioningModeT behind the interface.
                            /// </summary>
                            PositioningModeT IPositioningModeT.GetVar(){ return this; }
                #endregion

            }
            /// <summary>
            /// Groups the four set-message supervisions, one each for position, velocity, time and
            /// force. Each is its own composite nested below.
            /// </summary>
            public class SetMessagesT : GenBaseComplexVar, ISetMessagesT
            {
                #region Variables
                private PositionT position;
                private VelocityT velocity;
                private TimeT time;
                private ForceT force;
        	    #endregion
        	    
                #region Constructor
                /// <summary>
                /// Creates the four supervision groups under fixed names, then marks this group
                /// Fixed.
                /// </summary>
                public SetMessagesT(string name, VariantFactory varFactory): base(name)
                {
                    this.DefaultSaveData = true;
                    
                    this.Add(position = new PositionT("Position", varFactory));
                    this.Add(velocity = new VelocityT("Velocity", varFactory));
                    this.Add(time = new TimeT("Time", varFactory));
                    this.Add(force = new ForceT("Force", varFactory));

                    
                    Fixed = true;
                }            
                
                /// <summary>
                /// Copy constructor that re-binds the four group fields from the copied Members.
                /// </summary>
                public SetMessagesT(SetMessagesT source): base(source)
                {
                    SetFields();
                }
                protected SetMessagesT(SetMessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region Private Methods
                /// <summary>
                /// Name lookups must match the four names added in the main constructor.
                /// </summary>
                private void SetFields()
                {
                     position = (PositionT)Members["Position"];
velocity = (VelocityT)Members["Velocity"];
time = (TimeT)Members["Time"];
force = (ForceT)Members["Force"];
                }
                #endregion

                    // Read-Only Property implementations
                    IPositionT ISetMessagesT.Position { get { return position; }}
/// <summary>
/// Explicit getters expose each supervision group through its interface only.
/// </summary>
IVelocityT ISetMessagesT.Velocity { get { return velocity; }}
ITimeT ISetMessagesT.Time { get { return time; }}
IForceT ISetMessagesT.Force { get { return force; }}
                
                #region Explicit IVariable implementation
                            /// <summary>
                            /// Returns the concrete SetMessagesT instance.
                            /// </summary>
                            SetMessagesT ISetMessagesT.GetVar(){ return this; }
                #endregion

                /// <summary>
                /// Force supervision: a minimum and a maximum of the same force type, plus a window
                /// time.
                /// </summary>
                public class ForceT : GenBaseComplexVar, IForceT
                {
                    #region Variables
                    private TypeForceTechnicalLimitedT minimum;
                    private TypeForceTechnicalLimitedT maximum;
                    private TypeTimeLimitedT windowTime;
            	    #endregion
            	    
                    #region Constructor
                    /// <summary>
                    /// Minimum and Maximum share one variable type and differ only by name, so the
                    /// name strings are the only thing that tells them apart on lookup.
                    /// </summary>
                    public ForceT(string name, VariantFactory varFactory): base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        this.Add(minimum = new TypeForceTechnicalLimitedT("Minimum", varFactory));
                        this.Add(maximum = new TypeForceTechnicalLimitedT("Maximum", varFactory));
                        this.Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        
                        Fixed = true;
                    }            
                    
                    /// <summary>
                    /// Copy constructor that re-binds minimum, maximum and window time by name.
                    /// </summary>
                    public ForceT(ForceT source): base(source)
                    {
                        SetFields();
                    }
                    protected ForceT(ForceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion
                    
                    #region Private Methods
                    /// <summary>
                    /// A swapped name here would quietly bind Minimum to the maximum child, because
                    /// both share one type and the cast still succeeds.
                    /// </summary>
                    private void SetFields()
                    {
                         minimum = (TypeForceTechnicalLimitedT)Members["Minimum"];
maximum = (TypeForceTechnicalLimitedT)Members["Maximum"];
windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }
                    #endregion

                        // Read-Only Property implementations
                        TypeForceTechnicalLimitedT IForceT.Minimum { get { return minimum; }}
/// <summary>
/// Explicit getters return the cached force limits and window time.
/// </summary>
TypeForceTechnicalLimitedT IForceT.Maximum { get { return maximum; }}
TypeTimeLimitedT IForceT.WindowTime { get { return windowTime; }}
                    
                    #region Explicit IVariable implementation
                                /// <summary>
                                /// Returns the concrete ForceT instance.
                                /// </summary>
                                ForceT IForceT.GetVar(){ return this; }
                    #endregion

                }
                /// <summary>
                /// Time supervision with a minimum and a maximum of the same limited time type and
                /// no window time.
                /// </summary>
                public class TimeT : GenBaseComplexVar, ITimeT
                {
                    #region Variables
                    private TypeTimeLimitedT minimum;
                    private TypeTimeLimitedT maximum;
            	    #endregion
            	    
                    #region Constructor
                    /// <summary>
                    /// Adds only two children, unlike the other supervision groups, which have
                    /// three.
                    /// </summary>
                    public TimeT(string name, VariantFactory varFactory): base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        this.Add(minimum = new TypeTimeLimitedT("Minimum", varFactory));
                        this.Add(maximum = new TypeTimeLimitedT("Maximum", varFactory));

                        
                        Fixed = true;
                    }            
                    
                    /// <summary>
                    /// Copy constructor that re-binds the two time fields.
                    /// </summary>
                    public TimeT(TimeT source): base(source)
                    {
                        SetFields();
                    }
                    protected TimeT(TimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion
                    
                    #region Private Methods
                    /// <summary>
                    /// Both lookups cast to the same type, so only the names keep Minimum and
                    /// Maximum apart.
                    /// </summary>
                    private void SetFields()
                    {
                         minimum = (TypeTimeLimitedT)Members["Minimum"];
maximum = (TypeTimeLimitedT)Members["Maximum"];
                    }
                    #endregion

                        // Read-Only Property implementations
                        TypeTimeLimitedT ITimeT.Minimum { get { return minimum; }}
TypeTimeLimitedT ITimeT.Maximum { get { return maximum; }}
                    
                    #region Explicit IVariable implementation
                                /// <summary>
                                /// Returns the concrete TimeT instance.
                                /// </summary>
                                TimeT ITimeT.GetVar(){ return this; }
                    #endregion

                }
                /// <summary>
                /// Velocity supervision: minimum and maximum use the negative-capable velocity
                /// type, plus a window time.
                /// </summary>
                public class VelocityT : GenBaseComplexVar, IVelocityT
                {
                    #region Variables
                    private TypeVelocityUserNegativeLimitedT minimum;
                    private TypeVelocityUserNegativeLimitedT maximum;
                    private TypeTimeLimitedT windowTime;
            	    #endregion
            	    
                    #region Constructor
                    /// <summary>
                    /// Creates the three children under fixed names, then marks the group Fixed.
                    /// </summary>
                    public VelocityT(string name, VariantFactory varFactory): base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        this.Add(minimum = new TypeVelocityUserNegativeLimitedT("Minimum", varFactory));
                        this.Add(maximum = new TypeVelocityUserNegativeLimitedT("Maximum", varFactory));
                        this.Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        
                        Fixed = true;
                    }            
                    
                    /// <summary>
                    /// Copy constructor that re-binds the three fields from Members.
                    /// </summary>
                    public VelocityT(VelocityT source): base(source)
                    {
                        SetFields();
                    }
                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion
                    
                    #region Private Methods
                    /// <summary>
                    /// The casts must match the types added in the constructor: two
                    /// negative-capable velocities and one limited time.
                    /// </summary>
                    private void SetFields()
                    {
                         minimum = (TypeVelocityUserNegativeLimitedT)Members["Minimum"];
maximum = (TypeVelocityUserNegativeLimitedT)Members["Maximum"];
windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }
                    #endregion

                        // Read-Only Property implementations
                        TypeVelocityUserNegativeLimitedT IVelocityT.Minimum { get { return minimum; }}
TypeVelocityUserNegativeLimitedT IVelocityT.Maximum { get { return maximum; }}
TypeTimeLimitedT IVelocityT.WindowTime { get { return windowTime; }}
                    
                    #region Explicit IVariable implementation
                                /// <summary>
                                /// Returns the concrete VelocityT instance.
                                /// </summary>
                                VelocityT IVelocityT.GetVar(){ return this; }
                    #endregion

                }
                /// <summary>
                /// Position supervision: minimum, maximum and window time, each with its own
                /// variable type as declared.
                /// </summary>
                public class PositionT : GenBaseComplexVar, IPositionT
                {
                    #region Variables
                    private TypePositionXTechnicalLimitedT minimum;
                    private TypePositionYTechnicalLimitedT maximum;
                    private TypeTimeLimitedT windowTime;
            	    #endregion
            	    
                    #region Constructor
                    /// <summary>
                    /// Adds the three children under fixed names, then marks the group Fixed.
                    /// </summary>
                    public PositionT(string name, VariantFactory varFactory): base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        this.Add(minimum = new TypePositionXTechnicalLimitedT("Minimum", varFactory));
                        this.Add(maximum = new TypePositionYTechnicalLimitedT("Maximum", varFactory));
                        this.Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        
                        Fixed = true;
                    }            
                    
                    /// <summary>
                    /// Copy constructor that re-binds the three position fields.
                    /// </summary>
                    public PositionT(PositionT source): base(source)
                    {
                        SetFields();
                    }
                    protected PositionT(PositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion
                    
                    #region Private Methods
                    /// <summary>
                    /// Each cast uses the same type as the matching Add in the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                         minimum = (TypePositionXTechnicalLimitedT)Members["Minimum"];
maximum = (TypePositionYTechnicalLimitedT)Members["Maximum"];
windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }
                    #endregion

                        // Read-Only Property implementations
                        TypePositionXTechnicalLimitedT IPositionT.Minimum { get { return minimum; }}
TypePositionYTechnicalLimitedT IPositionT.Maximum { get { return maximum; }}
TypeTimeLimitedT IPositionT.WindowTime { get { return windowTime; }}
                    
                    #region Explicit IVariable implementation
                                /// <summary>
                                /// Returns the concrete PositionT instance.
                                /// </summary>
                                PositionT IPositionT.GetVar(){ return this; }
                    #endregion

                }

                /// <summary>
                /// Read-only view of a force supervision group, and GetVar returns the backing
                /// ForceT.
                /// </summary>
                public interface IForceT
                {
                    TypeForceTechnicalLimitedT Minimum { get; }
                    TypeForceTechnicalLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }
                    ForceT GetVar();
                }
                /// <summary>
                /// Read-only view of a position supervision group; its Minimum and Maximum types
                /// match the PositionT fields.
                /// </summary>
                public interface IPositionT
                {
                    TypePositionXTechnicalLimitedT Minimum { get; }
                    TypePositionYTechnicalLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }
                    PositionT GetVar();
                }
                /// <summary>
                /// Read-only view of a time supervision group, which has only two values.
                /// </summary>
                public interface ITimeT
                {
                    TypeTimeLimitedT Minimum { get; }
                    TypeTimeLimitedT Maximum { get; }
                    TimeT GetVar();
                }
                /// <summary>
                /// Read-only view of a velocity supervision group; its limits allow negative
                /// values.
                /// </summary>
                public interface IVelocityT
                {
                    TypeVelocityUserNegativeLimitedT Minimum { get; }
                    TypeVelocityUserNegativeLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }
                    VelocityT GetVar();
                }

                        }
            public partial class LimitsT : GenBaseComplexVar, ILimitsT
            {
                #region Variables
                private EndVelocityT endVelocity;
                private AccelerationT acceleration;
        	    #endregion
        	    
                #region Constructor
                /// <summary>
                /// Builds the limits group with end-velocity and acceleration sub-groups.
                /// </summary>
                public LimitsT(string name, VariantFactory varFactory): base(name)
                {
                    this.DefaultSaveData = true;
                    // Limits is always saved, like the record's Visible flag, rather than relying
                    // on the default-save flag alone.
                    this.SaveMode = Variable.SaveModes.SaveAlways;
                    
                    this.Add(endVelocity = new EndVelocityT("EndVelocity", varFactory));
                    this.Add(acceleration = new AccelerationT("Acceleration", varFactory));

                    
                    Fixed = true;
                }            
                
                /// <summary>
                /// Copy constructor that re-binds the two sub-group fields from the copied Members.
                /// </summary>
                public LimitsT(LimitsT source): base(source)
                {
                    SetFields();
                }
                protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region Private Methods
                /// <summary>
                /// Looks up the two sub-groups by the names used in the constructor.
                /// </summary>
                private void SetFields()
                {
                     endVelocity = (EndVelocityT)Members["EndVelocity"];
acceleration = (AccelerationT)Members["Acceleration"];
                }
                #endregion

                    // Read-Only Property implementations
                    IEndVelocityT ILimitsT.EndVelocity { get { return endVelocity; }}
/// <summary>
/// Explicit getters expose the sub-groups through their interfaces.
/// </summary>
IAccelerationT ILimitsT.Acceleration { get { return acceleration; }}
                
                #region Explicit IVariable implementation
                            /// <summary>
                            /// Returns the concrete LimitsT instance.
                            /// </summary>
                            LimitsT ILimitsT.GetVar(){ return this; }
                #endregion

                public partial class AccelerationT : GenBaseComplexVar, IAccelerationT
                {
                    #region Variables
                    /// <summary>
                    /// Minimum and maximum acceleration limits, both of the same TypeAccelerationT
                    /// type.
                    /// </summary>
                    private TypeAccelerationT minimum;
                    private TypeAccelerationT maximum;
            	    #endregion
            	    
                }
            }
        }
    }
}
