/*
 * Builds the tree of editor variables for a direct-mode record and its CiA402 variant, where every
 * nested class derives from GenBaseComplexVar and groups minimum/maximum limit children per
 * quantity; position, velocity and force also carry a window time. The name-and-factory
 * constructors create each child with the shared VariantFactory, add it to the base collection and
 * then set Fixed. The copy constructors hand the source to the base and then call SetFields, which
 * looks each child up in Members by the same name string so the typed fields refer to the entries
 * held by the new instance. Children are exposed only through explicit interface implementations,
 * and every GetVar returns the instance itself so code holding an interface can reach the concrete
 * class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public partial class EMCAVarsT
    {
//--------------------------------------------------------------------------------- DirectModeRecordT
// package
        public partial class DirectModeRecordT : GenBaseComplexVar, IDirectModeRecordT
        {
//-------------------------------------------------------------------------------------- SetMessagesT
// package
// package
            public partial class SetMessagesT : GenBaseComplexVar, ISetMessagesT
            {
                /// <summary>
                /// Rebinds the four typed fields from Members by key; each key must equal the name
                /// the child was added under, and each cast must match the stored child's type,
                /// otherwise the cast throws InvalidCastException instead of yielding a usable
                /// field.
                /// </summary>
                private void SetFields()
                {
                    position = (PositionT)Members["Position"];
                    velocity = (VelocityT)Members["Velocity"];
                    time = (TimeT)Members["Time"];
                    force = (ForceT)Members["Force"];
                }
#pragma warning disable 0169

                /// <summary>
                /// Explicit implementation, so Position is only reachable through an ISetMessagesT
                /// reference; it hands out the field bound by SetFields.
                /// </summary>
                SetMessagesT.IPositionT ISetMessagesT.Position
                {
                    get { return position; }
                }

                SetMessagesT.IVelocityT ISetMessagesT.Velocity
                {
                    get { return velocity; }
                }

                SetMessagesT.ITimeT ISetMessagesT.Time
                {
                    get { return time; }
                }

                SetMessagesT.IForceT ISetMessagesT.Force
                {
                    get { return force; }
                }

                /// <summary>
                /// Returns the instance itself, so a caller that only has the ISetMessagesT view
                /// can get back the concrete SetMessagesT and its full API.
                /// </summary>
                SetMessagesT ISetMessagesT.GetVar()
                {
                    return this;
                }

//------------------------------------------------------------------------------------------ PositionT
//package
#pragma warning restore 0169
// package
                public class PositionT : GenBaseComplexVar, SetMessagesT.IPositionT
                {
                    /// <summary>
                    /// Typed shortcuts to the three children; assigned while being added in the
                    /// name constructor and reassigned by SetFields on the copy paths, so they
                    /// always point at this instance's own Members entries.
                    /// </summary>
                    private TypePositionTechnicalLimitedT minimum;
                    private TypePositionTechnicalLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Builds a fresh position limit group: enables default saving, creates
                    /// Minimum, Maximum and WindowTime with the given factory and adds them, and
                    /// sets Fixed only after all three Add calls so the child set is complete when
                    /// the var becomes fixed.
                    /// </summary>
                    public PositionT(string name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypePositionTechnicalLimitedT("Minimum", varFactory));
                        Add(maximum = new TypePositionTechnicalLimitedT("Maximum", varFactory));
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy path: the base receives source, and the fields are not copied from
                    /// source but looked up again by name, so they never alias the source's
                    /// children through this class.
                    /// </summary>
                    public PositionT(PositionT source) :
                        base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Same rebinding as the public copy constructor; beginInit and
                    /// excludeExpressions are only forwarded to the base and not inspected here.
                    /// </summary>
                    protected PositionT(PositionT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// The lookup keys "Minimum", "Maximum" and "WindowTime" must stay identical to
                    /// the names used in the name constructor; renaming on one side only leaves the
                    /// copy unable to find its child.
                    /// </summary>
                    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
                    private void SetFields()
                    {
                        minimum = (TypePositionTechnicalLimitedT)Members["Minimum"];
                        maximum = (TypePositionTechnicalLimitedT)Members["Maximum"];
                        windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }

                    /// <summary>
                    /// Minimum and Maximum share the technical position limit type, so both bounds
                    /// are checked by the same kind of limited variant.
                    /// </summary>
                    TypePositionTechnicalLimitedT SetMessagesT.IPositionT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypePositionTechnicalLimitedT SetMessagesT.IPositionT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IPositionT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    /// <summary>
                    /// Gives an IPositionT holder back the concrete PositionT instance, not a copy.
                    /// </summary>
                    SetMessagesT.PositionT SetMessagesT.IPositionT.GetVar()
                    {
                        return this;
                    }

                } // PositionT
                //------------------------------------------------------------------------------------------ End of PositionT

//------------------------------------------------------------------------------------------ ForceT
//package
// package
                public class ForceT : GenBaseComplexVar, SetMessagesT.IForceT
                {

                    /// <summary>
                    /// Force bounds use the direct-record-message force type, while the window is a
                    /// time-limited value like in the position group.
                    /// </summary>
                    private TypeForceDirectRecordMessageLimitedT minimum;
                    private TypeForceDirectRecordMessageLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Same build order as the position group: default saving on, three children
                    /// created and added, Fixed set last.
                    /// </summary>
                    public ForceT(string name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypeForceDirectRecordMessageLimitedT("Minimum", varFactory));
                        Add(maximum = new TypeForceDirectRecordMessageLimitedT("Maximum", varFactory));
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// After the base copy, SetFields re-reads the three force children by name so
                    /// the fields match this instance's Members.
                    /// </summary>
                    public ForceT(ForceT source) :
                        base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Flags go to the base unchanged; field rebinding follows the same SetFields
                    /// call.
                    /// </summary>
                    protected ForceT(ForceT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Keys here must track the strings passed to Add in the name constructor; a
                    /// mismatch turns the cast into a failure at copy time.
                    /// </summary>
                    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
                    private void SetFields()
                    {
                        minimum = (TypeForceDirectRecordMessageLimitedT)Members["Minimum"];
                        maximum = (TypeForceDirectRecordMessageLimitedT)Members["Maximum"];
                        windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }

                    /// <summary>
                    /// Reachable only through IForceT; returns the field bound at construction or
                    /// by SetFields.
                    /// </summary>
                    TypeForceDirectRecordMessageLimitedT SetMessagesT.IForceT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeForceDirectRecordMessageLimitedT SetMessagesT.IForceT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IForceT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    /// <summary>
                    /// Returns this, so the IForceT view and the concrete ForceT are the same
                    /// object.
                    /// </summary>
                    SetMessagesT.ForceT SetMessagesT.IForceT.GetVar()
                    {
                        return this;
                    }

                } // ForceT
                //------------------------------------------------------------------------------------------ End of ForceT

//------------------------------------------------------------------------------------------ TimeT
//package
// package
                public class TimeT : GenBaseComplexVar, SetMessagesT.ITimeT
                {
                    /// <summary>
                    /// Only two children: a time group has no window of its own, unlike position,
                    /// velocity and force.
                    /// </summary>
                    private TypeTimeLimitedT minimum;
                    private TypeTimeLimitedT maximum;

                    /// <summary>
                    /// Creates Minimum and Maximum as time-limited values and adds them before
                    /// setting Fixed; no WindowTime is added, so SetFields must not look one up.
                    /// </summary>
                    public TimeT(string name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypeTimeLimitedT("Minimum", varFactory));
                        Add(maximum = new TypeTimeLimitedT("Maximum", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy path; SetFields rebinds exactly the two keys added by the name
                    /// constructor.
                    /// </summary>
                    public TimeT(TimeT source) : base(source)
                    {
                        SetFields();
                    }

                    protected TimeT(TimeT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Both lookups cast to TypeTimeLimitedT, the same type the name constructor
                    /// adds under these keys.
                    /// </summary>
                    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
                    private void SetFields()
                    {
                        minimum = (TypeTimeLimitedT)Members["Minimum"];
                        maximum = (TypeTimeLimitedT)Members["Maximum"];
                    }

                    /// <summary>
                    /// Getter for the lower time bound, exposed only through ITimeT.
                    /// </summary>
                    TypeTimeLimitedT SetMessagesT.ITimeT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeTimeLimitedT SetMessagesT.ITimeT.Maximum
                    {
                        get { return maximum; }
                    }

                    /// <summary>
                    /// Returns the instance itself for callers holding ITimeT.
                    /// </summary>
                    SetMessagesT.TimeT SetMessagesT.ITimeT.GetVar()
                    {
                        return this;
                    }

                } // TimeT
                //------------------------------------------------------------------------------------------ End of TimeT

//------------------------------------------------------------------------------------------ VelocityT
//package
// package
                public class VelocityT : GenBaseComplexVar, SetMessagesT.IVelocityT
                {
                    /// <summary>
                    /// Velocity bounds use the direct-record-message velocity type; the window
                    /// reuses the time-limited type shared by the other groups.
                    /// </summary>
                    private TypeVelocityDirectRecordMessageLimitedT minimum;
                    private TypeVelocityDirectRecordMessageLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Adds Minimum, Maximum and WindowTime in that order with the given factory,
                    /// then fixes the child set.
                    /// </summary>
                    public VelocityT(string name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypeVelocityDirectRecordMessageLimitedT("Minimum", varFactory));
                        Add(maximum = new TypeVelocityDirectRecordMessageLimitedT("Maximum", varFactory));
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// The base copies from source; the three fields are then found again by name
                    /// in this instance's Members.
                    /// </summary>
                    public VelocityT(VelocityT source) :
                        base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected variant that forwards both flags to the base and rebinds the same
                    /// three fields.
                    /// </summary>
                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Keys and cast types must mirror the name constructor exactly: two velocity
                    /// bounds and one time window.
                    /// </summary>
                    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
                    private void SetFields()
                    {
                        minimum = (TypeVelocityDirectRecordMessageLimitedT)Members["Minimum"];
                        maximum = (TypeVelocityDirectRecordMessageLimitedT)Members["Maximum"];
                        windowTime = (TypeTimeLimitedT)Members["WindowTime"];
                    }

                    /// <summary>
                    /// Explicit IVelocityT getter; only available through the interface.
                    /// </summary>
                    TypeVelocityDirectRecordMessageLimitedT SetMessagesT.IVelocityT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeVelocityDirectRecordMessageLimitedT SetMessagesT.IVelocityT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IVelocityT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    /// <summary>
                    /// Lets an IVelocityT holder reach the concrete VelocityT.
                    /// </summary>
                    SetMessagesT.VelocityT SetMessagesT.IVelocityT.GetVar()
                    {
                        return this;
                    }

                } // VelocityT
//------------------------------------------------------------------------------------------ End of VelocityT

// public
                public interface IForceT
                {
                    /// <summary>
                    /// Read-only view of the force group's bounds and window; the implementing
                    /// class adds no setters, so changes go through the returned variant objects.
                    /// </summary>
                    TypeForceDirectRecordMessageLimitedT Minimum { get; }
                    TypeForceDirectRecordMessageLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    /// <summary>
                    /// Implementations return themselves, giving access to the concrete class
                    /// behind the interface.
                    /// </summary>
                    SetMessagesT.ForceT GetVar();
                }

// public
                public interface IPositionT
                {
                    /// <summary>
                    /// Position bounds share one technical-limit type, with a separate time-limited
                    /// window.
                    /// </summary>
                    TypePositionTechnicalLimitedT Minimum { get; }
                    TypePositionTechnicalLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    SetMessagesT.PositionT GetVar();
                }

// public
                public interface ITimeT
                {
                    /// <summary>
                    /// Time group view: two bounds of the same time-limited type and no window.
                    /// </summary>
                    TypeTimeLimitedT Minimum { get; }
                    TypeTimeLimitedT Maximum { get; }

                    SetMessagesT.TimeT GetVar();
                }

// public
                public interface IVelocityT
                {
                    /// <summary>
                    /// Velocity group view with the same three-member shape as position and force.
                    /// </summary>
                    TypeVelocityDirectRecordMessageLimitedT Minimum { get; }
                    TypeVelocityDirectRecordMessageLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    SetMessagesT.VelocityT GetVar();
                }

            } // SetMessagesT


            //------------------------------------------ End of SetMessagesT
            public interface IForceModeT
            {
                /// <summary>
                /// Contract for a force-mode group exposing a maximum distance limit and its
                /// concrete var.
                /// </summary>
                TypeDirectModeMaximumDistanceLimitedT MaximumDistance { get; }

                DirectModeRecordT.ForceModeT GetVar();
            }

            public interface IGeneralT
            {
                /// <summary>
                /// Acceleration and deceleration smoothing share one limited type; the remaining
                /// members cover force, torque feed-forward, start delay and start conditions.
                /// </summary>
                TypeSmoothingLimitedT SmoothingAcceleration { get; }
                TypeSmoothingLimitedT SmoothingDeceleration { get; }
                TypeForceCurrentDependentLimitedT MaximumForce { get; }
                TypeTorqueFeedForwardLimitedT TorqueFeedForward { get; }
                TypeTimeLimitedT StartDelay { get; }
                RecordStartConditionsT StartCondition { get; }

                DirectModeRecordT.GeneralT GetVar();
            }

            public interface ILimitsT
            {
                /// <summary>
                /// Limits are nested one level deeper: each entry is itself an interface over a
                /// further group rather than a single value.
                /// </summary>
                DirectModeRecordT.LimitsT.IEndVelocityT EndVelocity { get; }
                DirectModeRecordT.LimitsT.IAccelerationT Acceleration { get; }

                DirectModeRecordT.LimitsT GetVar();
            }

            public interface IPositioningModeT
            {
                /// <summary>
                /// Positioning-mode view covering velocity, end velocity, acceleration,
                /// deceleration and a following-error-limited maximum offset.
                /// </summary>
                TypeVelocityUserLimitedT Velocity { get; }
                TypeEndVelocityDirectModeLimitedT EndVelocity { get; }
                TypeAccelerationDirectModeLimitedT Acceleration { get; }
                TypeDecelerationDirectModeLimitedT Deceleration { get; }
                TypePositionFollowingErrorLimitedT MaximumOffset { get; }

                DirectModeRecordT.PositioningModeT GetVar();
            }

            public interface ISetMessagesT
            {
                /// <summary>
                /// Each quantity is exposed as its group interface, so callers reach the bounds as
                /// Position.Minimum and the like.
                /// </summary>
                SetMessagesT.IPositionT Position { get; }
                SetMessagesT.IVelocityT Velocity { get; }
                SetMessagesT.ITimeT Time { get; }
                SetMessagesT.IForceT Force { get; }

                DirectModeRecordT.SetMessagesT GetVar();
            }

            public interface IVelocityModeT
            {
                /// <summary>
                /// Velocity-mode view: a basis acceleration, a maximum distance and a
                /// velocity-limited maximum offset.
                /// </summary>
                TypeAccelerationDirectModeLimitedT BasisAcceleration { get; }
                TypeDirectModeMaximumDistanceLimitedT MaximumDistance { get; }
                TypeVelocityUserLimitedT MaximumOffset { get; }

                DirectModeRecordT.VelocityModeT GetVar();
            }

        }
        // Class DirectModeRecordT
        //--------------------------------------------------------------------------------- End of DirectModeRecordT

//--------------------------------------------------------------------------- DirectModeRecordCiA402T
// package
        public partial class DirectModeRecordCiA402T : GenBaseComplexVar, IDirectModeRecordCiA402T
        {
            [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
#pragma warning disable 0414
            private PositioningModeT positioningMode;
            /// <summary>
            /// Typed shortcuts to the five mode and limit groups, kept in step with Members by the
            /// name constructor and SetFields.
            /// </summary>
            private VelocityModeT velocityMode;
            private ForceModeT forceMode;
            private GeneralT general;
            private LimitsT limits;
#pragma warning restore 0414

            /// <summary>
            /// Builds the CiA402 record by creating and adding five groups in order, each with the
            /// same factory, and fixes the child set only after the last Add.
            /// </summary>
            public DirectModeRecordCiA402T(string name, VariantFactory varFactory) :
                base(name)
            {
                DefaultSaveData = true;

                Add(positioningMode = new PositioningModeT("PositioningMode", varFactory));
                Add(velocityMode = new VelocityModeT("VelocityMode", varFactory));
                Add(forceMode = new ForceModeT("ForceMode", varFactory));
                Add(general = new GeneralT("General", varFactory));
                Add(limits = new LimitsT("Limits", varFactory));

                Fixed = true;
            }

            /// <summary>
            /// Copy path: the base receives source, then SetFields reattaches the five group fields
            /// by name.
            /// </summary>
            public DirectModeRecordCiA402T(DirectModeRecordCiA402T source) :
                base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions to the base unchanged, then rebinds the
            /// same five fields.
            /// </summary>
            protected DirectModeRecordCiA402T(DirectModeRecordCiA402T source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Each key must match a name passed to Add in the name constructor, and each cast the
            /// concrete group type stored under it.
            /// </summary>
            [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
            private void SetFields()
            {
                positioningMode = (PositioningModeT)Members["PositioningMode"];
                velocityMode = (VelocityModeT)Members["VelocityMode"];
                forceMode = (ForceModeT)Members["ForceMode"];
                general = (GeneralT)Members["General"];
                limits = (LimitsT)Members["Limits"];
            }

            //lint -save -e818 set methods don't conform to the lint interface patterns
            DirectModeRecordCiA402T.IPositioningModeT IDirectModeRecordCiA402T.PositioningMode
            {
                // Explicit getter; the group is only reachable through the
                // IDirectModeRecordCiA402T view.
                get { return positioningMode; }
            }

            DirectModeRecordCiA402T.IVelocityModeT IDirectModeRecordCiA402T.VelocityMode
            {
                get { return velocityMode; }
            }

            DirectModeRecordCiA402T.IForceModeT IDirectModeRecordCiA402T.ForceMode
            {
                get { return forceMode; }
            }

            DirectModeRecordCiA402T.IGeneralT IDirectModeRecordCiA402T.General
            {
                get { return general; }
            }

            DirectModeRecordCiA402T.ILimitsT IDirectModeRecordCiA402T.Limits
            {
                get { return limits; }
            }

            //lint -restore

            DirectModeRecordCiA402T IDirectModeRecordCiA402T.GetVar()
            {
                // Returns the record itself for callers holding the interface.
                return this;
            }

//------------------------------------------------------------------------------------------ LimitsT
//package
            public class LimitsT : GenBaseComplexVar, ILimitsT
            {
                /// <summary>
                /// Single child: this limits group holds only the acceleration bounds.
                /// </summary>
                private AccelerationT acceleration;

#pragma warning disable

                /// <summary>
                /// Builds the limits group, sets default saving and a file save mode, adds the
                /// acceleration group and then fixes the child set.
                /// </summary>
                public LimitsT(string name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;
                    // LimitsT is the only class here that sets SaveMode; the groups around it keep
                    // whatever the base uses by default.
                    SaveMode = SaveModes.File;

                    Add(acceleration = new AccelerationT("Acceleration", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// After the base copy, SetFields rebinds the one acceleration child by name.
                /// </summary>
                public LimitsT(LimitsT source) :
                    base(source)
                {
                    SetFields();
                }

                protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// The key "Acceleration" must match the name used in the name constructor.
                /// </summary>
                [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "Zallevia.EditorSDK.Data.LimitVar.SetLimits(System.String,System.String,System.String,System.String,System.Boolean)", Justification = "That is the right way to call.")]
                private void SetFields()
                {
                    acceleration = (AccelerationT)Members["Acceleration"];
                }

                /// <summary>
                /// Exposed only through ILimitsT; returns the field bound at construction or by
                /// SetFields.
                /// </summary>
                LimitsT.IAccelerationT ILimitsT.Acceleration
                {
                    get { return acceleration; }
                }

                /// <summary>
                /// Returns this so an ILimitsT holder can reach the concrete LimitsT.
                /// </summary>
                LimitsT ILimitsT.GetVar()
                {
                    return this;
                }

//----------------------------------------------------------------------------------------- AccelerationT
//package
// package
                public class AccelerationT : GenBaseComplexVar, IAccelerationT
                {
                    /// <summary>
                    /// Lower and upper acceleration bound, both of the same acceleration type.
                    /// </summary>
                    private TypeAccelerationT minimum;
                    private TypeAccelerationT maximum;

                    /// <summary>
                    /// Creates and adds both bounds, then seeds them with a wide default range
                    /// before fixing; copies take their values from the source instead, since only
                    /// this constructor calls SetValue.
                    /// </summary>
                    public AccelerationT(string name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypeAccelerationT("Minimum", varFactory));
                        Add(maximum = new TypeAccelerationT("Maximum", varFactory));

                        // The values are set after Add, on the children already in the collection;
                        // the range is symmetric, from −2147483647.0 to +2147483647.0, the
                        // magnitude of Int32.MaxValue, so the lower bound is one above
                        // Int32.MinValue.
                        minimum.SetValue("-2147483647.0");
                        maximum.SetValue("2147483647.0");

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy path; SetFields rebinds Minimum and Maximum, and the default range from
                    /// the name constructor is not reapplied here.
                    /// </summary>
                    public AccelerationT(AccelerationT source) :
                        base(source)
                    {
                        SetFields();
                    }

                    protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing to the base initialization; the calculator factory is passed on
                    /// unchanged.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Keys must match the names given to Add, and both casts expect
                    /// TypeAccelerationT.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeAccelerationT)Members["Minimum"];
                        maximum = (TypeAccelerationT)Members["Maximum"];
                    }

                    /// <summary>
                    /// Getter for the lower acceleration bound, visible only through
                    /// IAccelerationT.
                    /// </summary>
                    TypeAccelerationT IAccelerationT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeAccelerationT IAccelerationT.Maximum
                    {
                        get { return maximum; }
                    }

                    /// <summary>
                    /// Returns the instance itself for IAccelerationT holders.
                    /// </summary>
                    AccelerationT IAccelerationT.GetVar()
                    {
                        return this;
                    }
                } // AccelerationT
                //---------------- End of AccelerationT

// public
                public interface IAccelerationT
                {
                    /// <summary>
                    /// Read-only view of the two acceleration bounds; values change through the
                    /// returned variant objects.
                    /// </summary>
                    TypeAccelerationT Minimum { get; }
                    TypeAccelerationT Maximum { get; }

                    AccelerationT GetVar();
                }
            }
            // Class LimitsT
            //------------------------------------------ End of LimitsT

//----------------------------------------------------------------------------------- PositioningModeT
//package
            public class PositioningModeT : GenBaseComplexVar, IPositioningModeT
            {
                /// <summary>
                /// The velocity child is stored under the key "MaxVelocity", which SetFields must
                /// repeat exactly.
                /// </summary>
                private TypeVelocityUserLimitedT maxVelocity;
                private TypePositionFollowingErrorLimitedT maximumOffset;

                /// <summary>
                /// Adds MaxVelocity and MaximumOffset with the given factory, then sets Fixed once
                /// both are present.
                /// </summary>
                public PositioningModeT(string name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;

                    Add(maxVelocity = new TypeVelocityUserLimitedT("MaxVelocity", varFactory));
                    Add(maximumOffset = new TypePositionFollowingErrorLimitedT("MaximumOffset", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy path; the two fields are looked up again by name after the base copy.
                /// </summary>
                public PositioningModeT(PositioningModeT source) :
                    base(source)
                {
                    SetFields();
                }

                protected PositioningModeT(PositioningModeT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Casts must match the types the name constructor adds: a user-limited velocity
                /// and a following-error position.
                /// </summary>
                private void SetFields()
                {
                    maxVelocity = (TypeVelocityUserLimitedT)Members["MaxVelocity"];
                    maximumOffset = (TypePositionFollowingErrorLimitedT)Members["MaximumOffset"];
                }

                /// <summary>
                /// Explicit getter, reachable only through this class's IPositioningModeT view.
                /// </summary>
                TypeVelocityUserLimitedT IPositioningModeT.MaxVelocity
                {
                    get { return maxVelocity; }
                }

                TypePositionFollowingErrorLimitedT IPositioningModeT.MaximumOffset
                {
                    get { return maximumOffset; }
                }

                /// <summary>
                /// Returns this so the interface holder gets the concrete PositioningModeT.
                /// </summary>
                PositioningModeT IPositioningModeT.GetVar()
                {
                    return this;
                }

                //---------------- End of PositioningModeT
            } // PositioningModeT

//------------------------------------------------------------------------------------ ForceModeT
//package

            public class ForceModeT : GenBaseComplexVar, IForceModeT
            {
                /// <summary>
                /// Only child of the force mode: a technical force limit.
                /// </summary>
                private TypeForceTechnicalLimitedT forceLimit;

                /// <summary>
                /// Adds the ForceLimit child, then fixes the child set.
                /// </summary>
                public ForceModeT(string name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;

                    Add(forceLimit = new TypeForceTechnicalLimitedT("ForceLimit", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// After the base copy, SetFields rebinds ForceLimit by name.
                /// </summary>
                public ForceModeT(ForceModeT source) :
                    base(source)
                {
                    SetFields();
                }

                protected ForceModeT(ForceModeT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// The key "ForceLimit" must stay the same as in the name constructor.
                /// </summary>
                private void SetFields()
                {
                    forceLimit = (TypeForceTechnicalLimitedT)Members["ForceLimit"];
                }

                /// <summary>
                /// Explicit getter for the force limit; only available through IForceModeT.
                /// </summary>
                TypeForceTechnicalLimitedT IForceModeT.ForceLimit
                {
                    get { return forceLimit; }
                }

                /// <summary>
                /// Returns the force-mode instance itself.
                /// </summary>
                ForceModeT IForceModeT.GetVar()
                {
                    return this;
                }

                //---------------- End of ForceModeT
            }
            // ForceModeT

//------------------------------------------------------------------------------------------ VelocityModeT
//package
// package
            public class VelocityModeT : GenBaseComplexVar, IVelocityModeT
            {
                /// <summary>
                /// Velocity mode keeps a single user-limited velocity offset.
                /// </summary>
                private TypeVelocityUserLimitedT maximumOffset;

                /// <summary>
                /// Adds the MaximumOffset child with the given factory, then sets Fixed.
                /// </summary>
                public VelocityModeT(string name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;

                    Add(maximumOffset = new TypeVelocityUserLimitedT("MaximumOffset", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy path; SetFields rebinds the one offset child from Members.
                /// </summary>
                public VelocityModeT(VelocityModeT source) :
                    base(source)
                {
                    SetFields();
                }

                protected VelocityModeT(VelocityModeT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// The key must match the name passed to Add, and the cast expects
                /// TypeVelocityUserLimitedT.
                /// </summary>
                private void SetFields()
                {
                    maximumOffset = (TypeVelocityUserLimitedT)Members["MaximumOffset"];
                }

                /// <summary>
                /// Explicit getter, visible only through IVelocityModeT.
                /// </summary>
                TypeVelocityUserLimitedT IVelocityModeT.MaximumOffset
                {
                    get { return maximumOffset; }
                }

                /// <summary>
                /// Returns this so an IVelocityModeT holder can reach the concrete VelocityModeT.
                /// </summary>
                VelocityModeT IVelocityModeT.GetVar()
                {
                    return this;
                }

                //---------------- End of VelocityModeT
            }
            // VelocityModeT
        } //Class DirectModeRecordCiA402T
    } // Class EMCAVarsT
} // Namespace Zallevia.TORNETOR.PlugInImplementation.Emca
