/*
 * Defines the CMMO_ST instance variable tree for direct-mode records and default records, with
 * nested complex variables for motion modes, limits and set messages. Each concrete class builds
 * its child variables in its name-and-factory constructor, registers each under a fixed string
 * name with Add, and sets Fixed only after the last child is added. The copy constructors leave
 * the copying to the base class and then call SetFields, which looks the children up again in
 * Members by those same names so that the typed fields point at this instance's own members.
 * Callers reach the children through the explicitly implemented interfaces, and GetVar on each
 * interface returns the concrete object. DefaultRecordT.DoInit attaches range and text validators
 * to Target and Comment, and an expression that drives Visible from Type.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    /// <summary>
    /// Variables collection that represents plug-in instance level data of CMMO_ST
    /// </summary>
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {

        /// <summary>
        /// Variable collection of direct record.
        /// </summary>
        public partial class DirectModeRecordT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.IDirectModeRecordT {
            /// <summary>
            /// Read-only view of the positioning-mode settings of a direct record. Each member
            /// returns a limited variable type rather than a raw value, so the range rules travel
            /// with the variable itself.
            /// </summary>
            public interface IPositioningModeT {
                /// <summary>
                /// Velocity uses the user-limited velocity type, while EndVelocity, Acceleration
                /// and Deceleration below use direct-mode-limited types.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityUserLimitedT Velocity {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeEndVelocityDirectModeLimitedT EndVelocity {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeAccelerationDirectModeLimitedT Acceleration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeDecelerationDirectModeLimitedT Deceleration {
                    get;
                }
                /// <summary>
                /// In positioning mode MaximumOffset is a position-limited variable; the member of
                /// the same name in IVelocityModeT is velocity-limited, so the two are not
                /// interchangeable.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionMaximumOffsetLimitedT MaximumOffset {
                    get;
                }

                /// <summary>
                /// Returns the concrete PositioningModeT behind this view, so holders of the
                /// interface can reach the full variable without a cast.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.PositioningModeT GetVar();
            }

            /// <summary>
            /// Read-only view of the velocity-mode settings of a direct record: a basis
            /// acceleration, a travel distance limit and an offset limit.
            /// </summary>
            public interface IVelocityModeT {
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeAccelerationDirectModeLimitedT BasisAcceleration {
                    get;
                }
                /// <summary>
                /// MaximumDistance shares its position-technical-limited type with the member of
                /// the same name in IForceModeT.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT MaximumDistance {
                    get;
                }
                /// <summary>
                /// Velocity-limited offset, unlike the position-limited MaximumOffset in
                /// IPositioningModeT.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityMaximumOffsetLimitedT MaximumOffset {
                    get;
                }

                /// <summary>
                /// Gives back the concrete VelocityModeT behind this view.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.VelocityModeT GetVar();
            }

            /// <summary>
            /// Read-only view of the force-mode settings of a direct record; apart from GetVar it
            /// exposes only a position-limited MaximumDistance.
            /// </summary>
            public interface IForceModeT {
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT MaximumDistance {
                    get;
                }

                /// <summary>
                /// Gives back the concrete ForceModeT behind this view.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.ForceModeT GetVar();
            }

            /// <summary>
            /// Read-only view of the settings shared by the direct-record modes: smoothing, force
            /// limit, torque feed forward, start delay and start condition.
            /// </summary>
            public interface IGeneralT {
                /// <summary>
                /// SmoothingAcceleration and SmoothingDeceleration share one smoothing-limited
                /// type, so both follow the same range rules.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeSmoothingLimitedT SmoothingAcceleration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeSmoothingLimitedT SmoothingDeceleration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceTechnicalLimitedT MaximumForce {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTorqueFeedForwardLimitedT TorqueFeedForward {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT StartDelay {
                    get;
                }
                /// <summary>
                /// StartCondition is typed as RecordStartConditionsT, which is not one of the
                /// limited numeric types used by the other members.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.RecordStartConditionsT StartCondition {
                    get;
                }

                /// <summary>
                /// Gives back the concrete GeneralT behind this view.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.GeneralT GetVar();
            }

            /// <summary>
            /// Read-only view of the direct-record limits; its members return further nested
            /// interfaces declared inside LimitsT, not leaf variables.
            /// </summary>
            public interface ILimitsT {
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.LimitsT.IEndVelocityT EndVelocity {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.LimitsT.IAccelerationT Acceleration {
                    get;
                }

                /// <summary>
                /// Gives back the concrete LimitsT behind this view.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.LimitsT GetVar();
            }

            /// <summary>
            /// Read-only view of the four message groups of a direct record: position, velocity,
            /// time and force. Each member returns the interface of the matching nested class of
            /// SetMessagesT.
            /// </summary>
            public interface ISetMessagesT {
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT Position {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT Velocity {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT Time {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT Force {
                    get;
                }

                /// <summary>
                /// Gives back the concrete SetMessagesT behind this view.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT GetVar();
            }

            /// <summary>
            /// Variable collection of Set Messages.
            /// </summary>
            public partial class SetMessagesT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DirectModeRecordT.ISetMessagesT {
                /// <summary>
                /// Read-only view of a position message: a Minimum and a Maximum bound plus a
                /// WindowTime. Both bounds use the position-technical-limited type.
                /// </summary>
                public interface IPositionT {
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT Minimum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT Maximum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT WindowTime {
                        get;
                    }

                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.PositionT GetVar();
                }

                /// <summary>
                /// Read-only view of a velocity message, shaped like IPositionT but with bounds of
                /// the direct-record velocity message type.
                /// </summary>
                public interface IVelocityT {
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT Minimum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT Maximum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT WindowTime {
                        get;
                    }

                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.VelocityT GetVar();
                }

                /// <summary>
                /// Read-only view of a time message; unlike the other message views it has only
                /// Minimum and Maximum and no WindowTime.
                /// </summary>
                public interface ITimeT {
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Minimum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Maximum {
                        get;
                    }

                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.TimeT GetVar();
                }

                /// <summary>
                /// Read-only view of a force message; its bounds use the direct-record force
                /// message type and its WindowTime uses the plain time-limited type.
                /// </summary>
                public interface IForceT {
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT Minimum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT Maximum {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT WindowTime {
                        get;
                    }

                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ForceT GetVar();
                }

                /// <summary>
                /// Variable collection of Messages Position Variables.
                /// </summary>
                public class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT {
                    /// <summary>
                    /// Typed shortcuts to the children registered under "Minimum", "Maximum" and
                    /// "WindowTime". They are set either by the building constructor or by
                    /// SetFields, and must name the same objects that Members holds.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT minimum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT maximum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT windowTime;
                    /// <summary>
                    /// Builds a new position message by creating each child from varFactory and
                    /// adding it under its name. These names are the keys that SetFields looks up
                    /// later, so renaming one here without renaming it there breaks the copy
                    /// constructors.
                    /// </summary>
                    public PositionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                        // Set first, before any child exists, so the flag is in place on the
                        // container when its members are registered.
                        this.DefaultSaveData = true;
                        this.minimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT("Minimum", varFactory);
                        this.Add(this.minimum);
                        this.maximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT("Maximum", varFactory);
                        this.Add(this.maximum);
                        this.windowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT("WindowTime", varFactory);
                        this.Add(this.windowTime);
                        // Set only after all three children have been added, so the member set is
                        // complete before the container is marked Fixed.
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base copies the members from source, and SetFields
                    /// then rebinds the typed fields to those copied members. Without that call the
                    /// fields of the copy would stay null.
                    /// </summary>
                    public PositionT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.PositionT source) : base(source) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Copy variant that passes beginInit and excludeExpressions unchanged to the
                    /// base, then rebinds the fields the same way as the public copy constructor.
                    /// </summary>
                    protected PositionT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.PositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Looks each child up by name in Members and casts it back to its declared
                    /// type. A member of another type under the same name would make the cast throw
                    /// an InvalidCastException.
                    /// </summary>
                    private void SetFields() {
                        this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT)(this.Members["Minimum"]));
                        this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT)(this.Members["Maximum"]));
                        this.windowTime = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT)(this.Members["WindowTime"]));
                    }
                    /// <summary>
                    /// Explicit interface implementation, so these accessors are reachable only
                    /// through IPositionT and not through a PositionT reference.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT.Minimum {
                        get {
                            return this.minimum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionTechnicalLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT.Maximum {
                        get {
                            return this.maximum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT.WindowTime {
                        get {
                            return this.windowTime;
                        }
                    }
                    /// <summary>
                    /// Returns this instance, giving a caller that holds only the interface a path
                    /// back to the concrete PositionT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.PositionT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT.GetVar() {
                        return this;
                    }
                }
                /// <summary>
                /// Variable collection of Messages Velocity Variables.
                /// </summary>
                public class VelocityT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT {
                    /// <summary>
                    /// Typed shortcuts to the "Minimum", "Maximum" and "WindowTime" children, kept
                    /// in step with Members by the constructors.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT minimum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT maximum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT windowTime;
                    /// <summary>
                    /// Builds a new velocity message in the same way as PositionT, but with
                    /// velocity-message-limited bounds; Fixed is set after the last child is added.
                    /// </summary>
                    public VelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                        this.DefaultSaveData = true;
                        this.minimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT("Minimum", varFactory);
                        this.Add(this.minimum);
                        this.maximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT("Maximum", varFactory);
                        this.Add(this.maximum);
                        this.windowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT("WindowTime", varFactory);
                        this.Add(this.windowTime);
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base copies the members, and SetFields then rebinds
                    /// the typed fields to the copies.
                    /// </summary>
                    public VelocityT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.VelocityT source) : base(source) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Forwards beginInit and excludeExpressions to the base copy and then rebinds
                    /// the fields.
                    /// </summary>
                    protected VelocityT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.VelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// The keys must match the names used in the building constructor, and each
                    /// cast must match the type created there.
                    /// </summary>
                    private void SetFields() {
                        this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT)(this.Members["Minimum"]));
                        this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT)(this.Members["Maximum"]));
                        this.windowTime = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT)(this.Members["WindowTime"]));
                    }
                    /// <summary>
                    /// Reachable only through IVelocityT; it returns the child bound by the
                    /// constructor or by SetFields.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT.Minimum {
                        get {
                            return this.minimum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityDirectRecordMessageLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT.Maximum {
                        get {
                            return this.maximum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT.WindowTime {
                        get {
                            return this.windowTime;
                        }
                    }
                    /// <summary>
                    /// Returns this instance as the concrete VelocityT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.VelocityT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT.GetVar() {
                        return this;
                    }
                }
                /// <summary>
                /// Variable collection of Messages Time Variables.
                /// </summary>
                public class TimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT {
                    /// <summary>
                    /// Only two children exist here, so the time message has no windowTime field,
                    /// unlike the other three message classes.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT minimum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT maximum;
                    /// <summary>
                    /// Builds a time message from two time-limited children, adds them under
                    /// "Minimum" and "Maximum", then sets Fixed.
                    /// </summary>
                    public TimeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                        this.DefaultSaveData = true;
                        this.minimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT("Minimum", varFactory);
                        this.Add(this.minimum);
                        this.maximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT("Maximum", varFactory);
                        this.Add(this.maximum);
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base copies the members, and SetFields rebinds the two
                    /// typed fields.
                    /// </summary>
                    public TimeT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.TimeT source) : base(source) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Forwards the initialisation flags to the base copy and then rebinds the
                    /// fields.
                    /// </summary>
                    protected TimeT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.TimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Looks up only the two names added by the building constructor; there is no
                    /// "WindowTime" member to look up.
                    /// </summary>
                    private void SetFields() {
                        this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT)(this.Members["Minimum"]));
                        this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT)(this.Members["Maximum"]));
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT.Minimum {
                        get {
                            return this.minimum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT.Maximum {
                        get {
                            return this.maximum;
                        }
                    }
                    /// <summary>
                    /// Returns this instance as the concrete TimeT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.TimeT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT.GetVar() {
                        return this;
                    }
                }
                /// <summary>
                /// Variable collection of Messages Force Variables.
                /// </summary>
                public class ForceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT {
                    /// <summary>
                    /// Typed shortcuts to the force message children; the bounds are
                    /// force-message-limited and WindowTime is time-limited.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT minimum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT maximum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT windowTime;
                    /// <summary>
                    /// Builds a force message with the same three-child layout as PositionT and
                    /// VelocityT, and sets Fixed after the last Add.
                    /// </summary>
                    public ForceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                        this.DefaultSaveData = true;
                        this.minimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT("Minimum", varFactory);
                        this.Add(this.minimum);
                        this.maximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT("Maximum", varFactory);
                        this.Add(this.maximum);
                        this.windowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT("WindowTime", varFactory);
                        this.Add(this.windowTime);
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base copies the members, and SetFields rebinds the
                    /// fields to the copies.
                    /// </summary>
                    public ForceT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ForceT source) : base(source) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Forwards the initialisation flags to the base copy and then rebinds the
                    /// fields.
                    /// </summary>
                    protected ForceT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ForceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    /// <summary>
                    /// The names and casts here mirror the building constructor; a change on one
                    /// side must be made on the other.
                    /// </summary>
                    private void SetFields() {
                        this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT)(this.Members["Minimum"]));
                        this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT)(this.Members["Maximum"]));
                        this.windowTime = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT)(this.Members["WindowTime"]));
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT.Minimum {
                        get {
                            return this.minimum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceDirectRecordMessageLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT.Maximum {
                        get {
                            return this.maximum;
                        }
                    }
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT.WindowTime {
                        get {
                            return this.windowTime;
                        }
                    }
                    /// <summary>
                    /// Returns this instance as the concrete ForceT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ForceT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT.GetVar() {
                        return this;
                    }
                }
                /// <summary>
                /// Copy variant for the direct-record message container: the base copies the four
                /// message groups, and SetFields rebinds the typed fields to the copied groups.
                /// </summary>
                protected SetMessagesT(CMMOSTVarsT.DirectModeRecordT.SetMessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                    this.SetFields();
                }
                /// <summary>
                /// Rebinds the four message groups by the names "Position", "Velocity", "Time" and
                /// "Force", and casts each one to its nested class in this SetMessagesT.
                /// </summary>
                private void SetFields() {
                    this.position = ((CMMOSTVarsT.DirectModeRecordT.SetMessagesT.PositionT)(this.Members["Position"]));
                    this.velocity = ((CMMOSTVarsT.DirectModeRecordT.SetMessagesT.VelocityT)(this.Members["Velocity"]));
                    this.time = ((CMMOSTVarsT.DirectModeRecordT.SetMessagesT.TimeT)(this.Members["Time"]));
                    this.force = ((CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ForceT)(this.Members["Force"]));
                }
                /// <summary>
                /// Returns the concrete position group as IPositionT, so callers see only its
                /// read-only members; the same pattern repeats for the other three groups.
                /// </summary>
                CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IPositionT CMMOSTVarsT.DirectModeRecordT.ISetMessagesT.Position {
                    get {
                        return this.position;
                    }
                }
                CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IVelocityT CMMOSTVarsT.DirectModeRecordT.ISetMessagesT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                CMMOSTVarsT.DirectModeRecordT.SetMessagesT.ITimeT CMMOSTVarsT.DirectModeRecordT.ISetMessagesT.Time {
                    get {
                        return this.time;
                    }
                }
                CMMOSTVarsT.DirectModeRecordT.SetMessagesT.IForceT CMMOSTVarsT.DirectModeRecordT.ISetMessagesT.Force {
                    get {
                        return this.force;
                    }
                }
                /// <summary>
                /// Returns this container as the concrete direct-record SetMessagesT.
                /// </summary>
                CMMOSTVarsT.DirectModeRecordT.SetMessagesT CMMOSTVarsT.DirectModeRecordT.ISetMessagesT.GetVar() {
                    return this;
                }
            }
        }

        /// <summary>
        /// Variable collection of record.
        /// </summary>
        public partial class DefaultRecordT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.IDefaultRecordT {
            /// <summary>
            /// Typed shortcuts to the eight members of a default record. Each is set by the
            /// building constructor or rebound by SetFields from Members under the same names.
            /// </summary>
            private CMMOSTVarsT.RecordTypesT type;
            /// <summary>
            /// Target is a plain double. Which range it must fall in depends on Type, and that
            /// choice is made by the validators added in DoInit.
            /// </summary>
            private Zallevia.EditorSDK.Data.DoubleVar target;
            private Zallevia.EditorSDK.Data.StringVar comment;
            private CMMOSTVarsT.DefaultRecordT.BasicDataT basicData;
            private CMMOSTVarsT.DefaultRecordT.SetMessagesT setMessages;
            private CMMOSTVarsT.DefaultRecordT.SetSequenceT setSequence;
            private CMMOSTVarsT.DefaultRecordT.LimitsT limits;
            /// <summary>
            /// Visible is driven by the expression added in DoInit and is not saved; see the
            /// building constructor.
            /// </summary>
            private Zallevia.EditorSDK.Data.BoolVar visible;

            /// <summary>
            /// Variable collection of Set Messages.
            /// </summary>
            public partial class SetMessagesT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DefaultRecordT.ISetMessagesT {
                /// <summary>
                /// Typed shortcuts to the four message groups of a default record, named
                /// "Position", "Velocity", "Time" and "Force" in Members.
                /// </summary>
                private CMMOSTVarsT.DefaultRecordT.SetMessagesT.PositionT position;
                private CMMOSTVarsT.DefaultRecordT.SetMessagesT.VelocityT velocity;
                private CMMOSTVarsT.DefaultRecordT.SetMessagesT.TimeT time;
                private CMMOSTVarsT.DefaultRecordT.SetMessagesT.ForceT force;

                /// <summary>
                /// Variable collection of Messages Force Variables.
                /// </summary>
                public partial class ForceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.DefaultRecordT.SetMessagesT.IForceT {
                    /// <summary>
                    /// In default records the force message uses the record-message-limited force
                    /// and time types. The direct-record ForceT uses the direct-record force type
                    /// and the plain time-limited type, so limits set on one do not apply to the
                    /// other.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceRecordMessageLimitedT minimum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceRecordMessageLimitedT maximum;
                    private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeRecordMessageLimitedT windowTime;
                    /// <summary>
                    /// Builds the force message of a default record: three children added under the
                    /// shared names, then Fixed.
                    /// </summary>
                    public ForceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                        this.DefaultSaveData = true;
                        this.minimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceRecordMessageLimitedT("Minimum", varFactory);
                        this.Add(this.minimum);
                        this.maximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeForceRecordMessageLimitedT("Maximum", varFactory);
                        this.Add(this.maximum);
                        this.windowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTimeRecordMessageLimitedT("WindowTime", varFactory);
                        this.Add(this.windowTime);
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base copies the members, and SetFields then rebinds
                    /// the typed fields.
                    /// </summary>
                    public ForceT(CMMOSTVarsT.DefaultRecordT.SetMessagesT.ForceT source) : base(source) {
                        this.SetFields();
                    }
                }
                /// <summary>
                /// Builds the message container of a default record by creating each group from
                /// varFactory under the names SetFields expects, in the order position, velocity,
                /// time, force.
                /// </summary>
                public SetMessagesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                    this.DefaultSaveData = true;
                    this.position = new CMMOSTVarsT.DefaultRecordT.SetMessagesT.PositionT("Position", varFactory);
                    this.Add(this.position);
                    this.velocity = new CMMOSTVarsT.DefaultRecordT.SetMessagesT.VelocityT("Velocity", varFactory);
                    this.Add(this.velocity);
                    this.time = new CMMOSTVarsT.DefaultRecordT.SetMessagesT.TimeT("Time", varFactory);
                    this.Add(this.time);
                    this.force = new CMMOSTVarsT.DefaultRecordT.SetMessagesT.ForceT("Force", varFactory);
                    this.Add(this.force);
                    // Set only after all four groups are registered.
                    this.Fixed = true;
                }
                /// <summary>
                /// Copy constructor: the base copies the four groups, and SetFields rebinds the
                /// fields to the copies.
                /// </summary>
                public SetMessagesT(CMMOSTVarsT.DefaultRecordT.SetMessagesT source) : base(source) {
                    this.SetFields();
                }
                /// <summary>
                /// Forwards beginInit and excludeExpressions to the base copy and then rebinds the
                /// groups.
                /// </summary>
                protected SetMessagesT(CMMOSTVarsT.DefaultRecordT.SetMessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                    this.SetFields();
                }
                /// <summary>
                /// The casts name the default-record nested classes, so a group of the
                /// direct-record SetMessagesT stored under one of these names would fail the cast.
                /// </summary>
                private void SetFields() {
                    this.position = ((CMMOSTVarsT.DefaultRecordT.SetMessagesT.PositionT)(this.Members["Position"]));
                    this.velocity = ((CMMOSTVarsT.DefaultRecordT.SetMessagesT.VelocityT)(this.Members["Velocity"]));
                    this.time = ((CMMOSTVarsT.DefaultRecordT.SetMessagesT.TimeT)(this.Members["Time"]));
                    this.force = ((CMMOSTVarsT.DefaultRecordT.SetMessagesT.ForceT)(this.Members["Force"]));
                }
                /// <summary>
                /// Explicit interface accessors that return each concrete group as its read-only
                /// interface.
                /// </summary>
                CMMOSTVarsT.DefaultRecordT.SetMessagesT.IPositionT CMMOSTVarsT.DefaultRecordT.ISetMessagesT.Position {
                    get {
                        return this.position;
                    }
                }
                CMMOSTVarsT.DefaultRecordT.SetMessagesT.IVelocityT CMMOSTVarsT.DefaultRecordT.ISetMessagesT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                CMMOSTVarsT.DefaultRecordT.SetMessagesT.ITimeT CMMOSTVarsT.DefaultRecordT.ISetMessagesT.Time {
                    get {
                        return this.time;
                    }
                }
                CMMOSTVarsT.DefaultRecordT.SetMessagesT.IForceT CMMOSTVarsT.DefaultRecordT.ISetMessagesT.Force {
                    get {
                        return this.force;
                    }
                }
                /// <summary>
                /// Returns this container as the concrete default-record SetMessagesT.
                /// </summary>
                CMMOSTVarsT.DefaultRecordT.SetMessagesT CMMOSTVarsT.DefaultRecordT.ISetMessagesT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// Builds a default record by adding Type, Target, Comment, BasicData, SetMessages,
            /// SetSequence, Limits and Visible under fixed names. The validators and the Visible
            /// expression are not attached here; DoInit attaches them, because it needs a
            /// calculator factory.
            /// </summary>
            public DefaultRecordT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                this.DefaultSaveData = true;
                // Type and the complex members are created with varFactory, while Target, Comment
                // and Visible are plain SDK variables created by name only.
                this.type = new CMMOSTVarsT.RecordTypesT("Type", varFactory);
                this.Add(this.type);
                this.target = new Zallevia.EditorSDK.Data.DoubleVar("Target");
                this.Add(this.target);
                this.comment = new Zallevia.EditorSDK.Data.StringVar("Comment");
                this.Add(this.comment);
                this.basicData = new CMMOSTVarsT.DefaultRecordT.BasicDataT("BasicData", varFactory);
                this.Add(this.basicData);
                this.setMessages = new CMMOSTVarsT.DefaultRecordT.SetMessagesT("SetMessages", varFactory);
                this.Add(this.setMessages);
                this.setSequence = new CMMOSTVarsT.DefaultRecordT.SetSequenceT("SetSequence", varFactory);
                this.Add(this.setSequence);
                this.limits = new CMMOSTVarsT.DefaultRecordT.LimitsT("Limits", varFactory);
                this.Add(this.limits);
                this.visible = new Zallevia.EditorSDK.Data.BoolVar("Visible");
                this.Add(this.visible);
                // DefaultSaveData is set on the three plain leaf variables only after they have
                // been added; the complex members set their own flag in their own constructors.
                this.target.DefaultSaveData = true;
                this.comment.DefaultSaveData = true;
                this.visible.DefaultSaveData = true;
                // Visible has SaveMode None, so it is not saved with the record; its value comes
                // from the expression on Type added in DoInit.
                this.visible.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                // Set only after all eight members and their save settings are in place.
                this.Fixed = true;
            }
            /// <summary>
            /// Copy constructor: the base copies the members, and SetFields rebinds all eight typed
            /// fields to the copies.
            /// </summary>
            public DefaultRecordT(CMMOSTVarsT.DefaultRecordT source) : base(source) {
                this.SetFields();
            }
            /// <summary>
            /// Forwards the initialisation flags to the base copy and then rebinds the fields.
            /// </summary>
            protected DefaultRecordT(CMMOSTVarsT.DefaultRecordT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                this.SetFields();
            }
            /// <summary>
            /// Adds four Target range validators, two Comment validators and the Visible
            /// expression. Every validator condition starts with "DeactivateValidator is not set"
            /// and "Configuration.Present is true", so none of them applies before a configuration
            /// is present or while validation is turned off.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                // The base initialisation runs first, before this record adds its own validators
                // and expression.
                base.DoInit(calcFactory);
                // When Type is 0x10, Target must lie inside the absolute position limits. For
                // example, with limits of 0 and 200, a Target of 250 fails and a Target of 150
                // passes.
                this.target.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Absolute.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Absolute.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Type} == 0x10)", true, calcFactory));
                // When Type is 0x11 or 0x12, Target is checked against the relative position
                // limits instead of the absolute ones.
                this.target.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
                // When Type is 0x20 or 0x28, the range is symmetric around zero and uses the user
                // velocity maximum. With a maximum of 500, a Target of -500 passes and -501 fails.
                this.target.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= -{CmmoBase.Runtime.Limits.Velocity.User.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x20) | ({parent.Type} == 0x28 ))", true, calcFactory));
                // When Type is 0x30 or 0x38, Target must lie within plus or minus the force
                // maximum. With a maximum of 100, a Target of 120 fails. For any Type not named in
                // these four conditions, no Target range check applies.
                this.target.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= -{CmmoBase.Runtime.Limits.Force.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x30) | ({parent.Type} == 0x38 ))", true, calcFactory));
                // Comment may hold at most 32 characters. This check, and the character check
                // below, runs only while the record is Visible.
                this.comment.AddValidator(new Zallevia.EditorSDK.Data.Validator("StrLen({this})<=32", "ErrorProvider_ValidRecordComment", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})", true, calcFactory));
                // Rejects comments for which ContainsInvalidCharacters is true, and reports the
                // message key given here.
                this.comment.AddValidator(new Zallevia.EditorSDK.Data.Validator("!ContainsInvalidCharacters({this})", "ErrorProvider_InvalidCharactersRecordComment", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})", true, calcFactory));
                // Visible follows Type: it is true for any Type above zero, so a record with Type
                // 0 is hidden and its Comment checks switch off.
                this.visible.AddExpression("{Type} > 0", calcFactory);
            }
            /// <summary>
            /// Rebinds all eight fields by the names used in the building constructor. Type,
            /// BasicData, SetMessages, SetSequence and Limits are cast to their CMMOSTVarsT
            /// classes, and the other three are cast to SDK variable types.
            /// </summary>
            private void SetFields() {
                this.type = ((CMMOSTVarsT.RecordTypesT)(this.Members["Type"]));
                this.target = ((Zallevia.EditorSDK.Data.DoubleVar)(this.Members["Target"]));
                this.comment = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Comment"]));
                this.basicData = ((CMMOSTVarsT.DefaultRecordT.BasicDataT)(this.Members["BasicData"]));
                this.setMessages = ((CMMOSTVarsT.DefaultRecordT.SetMessagesT)(this.Members["SetMessages"]));
                this.setSequence = ((CMMOSTVarsT.DefaultRecordT.SetSequenceT)(this.Members["SetSequence"]));
                this.limits = ((CMMOSTVarsT.DefaultRecordT.LimitsT)(this.Members["Limits"]));
                this.visible = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Visible"]));
            }
            /// <summary>
            /// Explicit interface accessors, so the record's members are reachable only through
            /// IDefaultRecordT.
            /// </summary>
            CMMOSTVarsT.RecordTypesT CMMOSTVarsT.IDefaultRecordT.Type {
                get {
                    return this.type;
                }
            }
            Zallevia.EditorSDK.Data.DoubleVar CMMOSTVarsT.IDefaultRecordT.Target {
                get {
                    return this.target;
                }
            }
            Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.IDefaultRecordT.Comment {
                get {
                    return this.comment;
                }
            }
            /// <summary>
            /// Returns the concrete BasicDataT field as its read-only IBasicDataT view;
            /// SetMessages, SetSequence and Limits below follow the same pattern.
            /// </summary>
            CMMOSTVarsT.DefaultRecordT.IBasicDataT CMMOSTVarsT.IDefaultRecordT.BasicData {
                get {
                    return this.basicData;
                }
            }
            CMMOSTVarsT.DefaultRecordT.ISetMessagesT CMMOSTVarsT.IDefaultRecordT.SetMessages {
                get {
                    return this.setMessages;
                }
            }
            CMMOSTVarsT.DefaultRecordT.ISetSequenceT CMMOSTVarsT.IDefaultRecordT.SetSequence {
                get {
                    return this.setSequence;
                }
            }
            CMMOSTVarsT.DefaultRecordT.ILimitsT CMMOSTVarsT.IDefaultRecordT.Limits {
                get {
                    return this.limits;
                }
            }
            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.IDefaultRecordT.Visible {
                get {
                    return this.visible;
                }
            }
            /// <summary>
            /// Returns this instance as the concrete DefaultRecordT for callers that hold only the
            /// interface.
            /// </summary>
            CMMOSTVarsT.DefaultRecordT CMMOSTVarsT.IDefaultRecordT.GetVar() {
                return this;
            }
        }
    }
}
