/*
 * Defines the tree of complex variables for parts of a drive's direct-mode record (end-velocity
 * limits and the position, velocity, time and force set-message windows), plus one diagnostic
 * memory entry, one communication object entry and the child fields of a closed-loop variable.
 * Each type's name constructor creates its children, adds each one under a fixed string name and
 * then sets Fixed. The copy constructors leave copying to the base and then call SetFields, which
 * looks each child up in Members by that same name to rebind the private fields. DoInit overrides
 * attach calculated expressions to some children: end-velocity bounds follow the positioning-mode
 * velocity, and DisplayEnable follows FaultNumber. Each type also implements an interface that
 * exposes its children read-only and returns the concrete object from GetVar.
 */
using System;
using Zallevia.EditorSDK.DataView;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.Interfaces.PlugIn;
using Zallevia.TORNETOR.Calculations;
using Zallevia.TORNETOR.Calculations.Drives;
using Zallevia.Common.TypeExtensions;
using Zallevia.TORNETOR.PlugInBase.Identification.Variables;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables;
using Zallevia.TORNETOR.PlugIn.ControllerCommunication.LivingValues;
using Zallevia.TORNETOR.PlugIn.Hmi;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables.HandlingGuide;
using Zallevia.EditorSDK.Data.Linq;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Gui;


namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    partial class CMXHVarsT
    {
        // The DirectModeRecordT variable
        public partial class DirectModeRecordT : GenBaseComplexVar,
                                                 IDirectModeRecordT
        {

            // The LimitsT variable
            public partial class LimitsT : GenBaseComplexVar,
                                           ILimitsT
            {

                // The EndVelocityT variable
                public partial class EndVelocityT : GenBaseComplexVar,
                                                    IEndVelocityT
                {
                    /// <summary>
                    /// Builds a fresh end-velocity limit pair from scratch; the factory is passed
                    /// to each child rather than used here, and no expressions exist yet because
                    /// they are attached later in DoInit.
                    /// </summary>
                    public EndVelocityT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Sets the flag on the group itself only; the two velocity children keep
                        // whatever their own constructors choose.
                        DefaultSaveData = true;

                        // The strings "Minimum" and "Maximum" double as lookup keys in SetFields,
                        // so renaming a child here means changing the matching key there too.
                        minimum = new TypeVelocityT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeVelocityT("Maximum", varFactory);
                        Add(maximum);

                        // Comes after the last Add, so both children are in place before the
                        // object is marked fixed; any new child needs its Add above this line and
                        // a matching lookup in SetFields.
                        Fixed = true;
                    }

                    /// <summary>
                    /// The base constructor copies the source, and SetFields then points the
                    /// private fields at the children now held in Members. Without that step the
                    /// accessors would not return this copy's own children.
                    /// </summary>
                    public EndVelocityT(EndVelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Both flags go to the base unchanged, and their meaning is left to it; the
                    /// fields are rebound afterwards exactly as in the public copy constructor.
                    /// </summary>
                    protected EndVelocityT(EndVelocityT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// base.DoInit runs first, so whatever the base prepares is in place before the
                    /// two bound expressions are attached.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // The path climbs three parent levels. With the nesting shown here,
                        // starting from Minimum it passes EndVelocityT and LimitsT and reaches the
                        // enclosing record, then reads PositioningMode.Velocity. The leading minus
                        // makes the lower bound the negated velocity; for example, a velocity of
                        // 500 gives a minimum of -500.
                        minimum.AddExpression("-{parent.parent.parent.PositioningMode.Velocity}", calcFactory);
                        // Same path without the minus sign, so the range is symmetric about zero:
                        // a velocity of 500 yields the interval -500 to 500. Moving this type
                        // elsewhere in the tree changes what the three parent steps resolve to.
                        maximum.AddExpression("{parent.parent.parent.PositioningMode.Velocity}", calcFactory);
                    }

                    /// <summary>
                    /// The casts require each named member to have exactly the type created in the
                    /// name constructor; a mismatch throws InvalidCastException at copy time.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeVelocityT) Members["Minimum"];
                        maximum = (TypeVelocityT) Members["Maximum"];
                    }

                    /// <summary>
                    /// Explicit interface implementation, so Minimum and Maximum are reachable only
                    /// through an IEndVelocityT reference, not on the class directly.
                    /// </summary>
                    TypeVelocityT IEndVelocityT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeVelocityT IEndVelocityT.Maximum
                    {
                        get { return maximum; }
                    }

                    /// <summary>
                    /// Lets code holding only the interface get back the concrete variable with its
                    /// full GenBaseComplexVar API.
                    /// </summary>
                    EndVelocityT IEndVelocityT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Read-only view over acceleration limits of the same minimum/maximum shape as
                /// IEndVelocityT, with GetVar returning the concrete LimitsT.AccelerationT.
                /// </summary>
                public interface IAccelerationT
                {
                    TypeAccelerationT Minimum { get; }
                    TypeAccelerationT Maximum { get; }

                    LimitsT.AccelerationT GetVar();
                }

                /// <summary>
                /// Contract that EndVelocityT fulfils above through its explicit member
                /// implementations.
                /// </summary>
                public interface IEndVelocityT
                {
                    TypeVelocityT Minimum { get; }
                    TypeVelocityT Maximum { get; }

                    LimitsT.EndVelocityT GetVar();
                }
            }

            // The SetMessages variable
            public class SetMessagesT : GenBaseComplexVar,
                                        ISetMessagesT
            {
                /// <summary>
                /// Typed shortcuts to the four child groups; they are the same objects as the
                /// entries in Members and are set either in the name constructor or by SetFields.
                /// </summary>
                private SetMessagesT.PositionT position;
                private SetMessagesT.VelocityT velocity;
                private SetMessagesT.TimeT time;
                private SetMessagesT.ForceT force;

                /// <summary>
                /// Builds the four supervision groups in a fixed order, each constructed with the
                /// same factory and carrying its own minimum, maximum and, except for time, window
                /// time.
                /// </summary>
                public SetMessagesT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    // Assignment and Add share one expression, so the field and the Members entry
                    // always refer to the same new child.
                    Add(position = new PositionT("Position", varFactory));
                    Add(velocity = new VelocityT("Velocity", varFactory));
                    Add(time = new TimeT("Time", varFactory));
                    Add(force = new ForceT("Force", varFactory));

                    // Marks the composite fixed only after all four groups have been added,
                    // keeping the member set complete before that point.
                    Fixed = true;
                }

                /// <summary>
                /// After the base copy, the four fields are rebound by name so they refer to the
                /// copy's children.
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
                /// The keys must match the names given in the name constructor, and each cast must
                /// match the group type created there.
                /// </summary>
                private void SetFields()
                {
                    position = (SetMessagesT.PositionT) Members["Position"];
                    velocity = (SetMessagesT.VelocityT) Members["Velocity"];
                    time = (SetMessagesT.TimeT) Members["Time"];
                    force = (SetMessagesT.ForceT) Members["Force"];

                }

                /// <summary>
                /// The explicit implementations expose each group through its nested interface, so
                /// callers see only Minimum, Maximum, WindowTime and GetVar.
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
                /// Returns this instance unchanged, typed as SetMessagesT for interface callers.
                /// </summary>
                SetMessagesT ISetMessagesT.GetVar()
                {
                    return this;
                }

                // The TimeT variable
                public class TimeT : GenBaseComplexVar,
                                     SetMessagesT.ITimeT
                {
                    /// <summary>
                    /// Both bounds share the TypeTimeLimitedT type; unlike the other groups this
                    /// one has no WindowTime child.
                    /// </summary>
                    private TypeTimeLimitedT minimum;
                    private TypeTimeLimitedT maximum;

                    /// <summary>
                    /// Creates only a time window pair; no expressions are attached because this
                    /// class has no DoInit override.
                    /// </summary>
                    public TimeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        minimum = new TypeTimeLimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeTimeLimitedT("Maximum", varFactory);
                        Add(maximum);

                        Fixed = true;
                    }

                    /// <summary>
                    /// Rebinds both time fields after the base copy, using the same keys as the
                    /// name constructor.
                    /// </summary>
                    public TimeT(TimeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected TimeT(TimeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Each lookup and cast must agree with the Add calls above, or copying this
                    /// group fails.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeTimeLimitedT) Members["Minimum"];
                        maximum = (TypeTimeLimitedT) Members["Maximum"];
                    }

                    TypeTimeLimitedT SetMessagesT.ITimeT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeTimeLimitedT SetMessagesT.ITimeT.Maximum
                    {
                        get { return maximum; }
                    }

                    TimeT SetMessagesT.ITimeT.GetVar()
                    {
                        return this;
                    }
                }

                // The ForceT variable
                public class ForceT : GenBaseComplexVar,
                                      SetMessagesT.IForceT
                {
                    /// <summary>
                    /// Force bounds use the TypeForceTechnicalLimitedT type, while the window time
                    /// is a time quantity.
                    /// </summary>
                    private TypeForceTechnicalLimitedT minimum;
                    private TypeForceTechnicalLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Adds Minimum, Maximum and WindowTime in that order; the force bounds are
                    /// created and added in separate statements, the window time in one combined
                    /// statement.
                    /// </summary>
                    public ForceT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        minimum = new TypeForceTechnicalLimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeForceTechnicalLimitedT("Maximum", varFactory);
                        Add(maximum);
                        // The window time child is the third member, and SetFields looks it up as
                        // "WindowTime".
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    public ForceT(ForceT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ForceT(ForceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// All three lookups must succeed with matching types for a copy of the force
                    /// group to be usable.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeForceTechnicalLimitedT) Members["Minimum"];
                        maximum = (TypeForceTechnicalLimitedT) Members["Maximum"];
                        windowTime = (TypeTimeLimitedT) Members["WindowTime"];
                    }

                    TypeForceTechnicalLimitedT SetMessagesT.IForceT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeForceTechnicalLimitedT SetMessagesT.IForceT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IForceT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    ForceT SetMessagesT.IForceT.GetVar()
                    {
                        return this;
                    }
                }

                // The PositionT variable
                public class PositionT : GenBaseComplexVar,
                                         SetMessagesT.IPositionT
                {
                    /// <summary>
                    /// Minimum and Maximum are declared with two different types here, and the
                    /// casts in SetFields and the interface IPositionT repeat exactly these types,
                    /// so all three places change together.
                    /// </summary>
                    private TypePositionXTechnicalLimitedT minimum;
                    private TypePositionYTechnicalLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Builds the position group with its two bounds and window time, each created
                    /// and added in one expression.
                    /// </summary>
                    public PositionT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypePositionXTechnicalLimitedT("Minimum", varFactory));
                        Add(maximum = new TypePositionYTechnicalLimitedT("Maximum", varFactory));
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    public PositionT(PositionT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Casts Minimum to the X-suffixed type and Maximum to the Y-suffixed type,
                    /// matching the objects created in the name constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypePositionXTechnicalLimitedT) Members["Minimum"];
                        maximum = (TypePositionYTechnicalLimitedT) Members["Maximum"];
                        windowTime = (TypeTimeLimitedT) Members["WindowTime"];
                    }

                    /// <summary>
                    /// The return types are fixed by IPositionT, so changing a field type also
                    /// requires changing the interface declaration.
                    /// </summary>
                    TypePositionXTechnicalLimitedT SetMessagesT.IPositionT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypePositionYTechnicalLimitedT SetMessagesT.IPositionT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IPositionT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    PositionT SetMessagesT.IPositionT.GetVar()
                    {
                        return this;
                    }
                }

                // The VelocityT variable
                public class VelocityT : GenBaseComplexVar,
                                         SetMessagesT.IVelocityT
                {
                    /// <summary>
                    /// Both bounds use TypeVelocityUserNegativeLimitedT, which differs from the
                    /// TypeVelocityT type used for the end-velocity limits.
                    /// </summary>
                    private TypeVelocityUserNegativeLimitedT minimum;
                    private TypeVelocityUserNegativeLimitedT maximum;
                    private TypeTimeLimitedT windowTime;

                    /// <summary>
                    /// Creates the velocity window group: two bounds and a window time, with no
                    /// calculated expressions.
                    /// </summary>
                    public VelocityT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        minimum = new TypeVelocityUserNegativeLimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeVelocityUserNegativeLimitedT("Maximum", varFactory);
                        Add(maximum);
                        Add(windowTime = new TypeTimeLimitedT("WindowTime", varFactory));

                        Fixed = true;
                    }

                    public VelocityT(VelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Rebinds all three velocity fields after a copy; the keys match the name
                    /// constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeVelocityUserNegativeLimitedT) Members["Minimum"];
                        maximum = (TypeVelocityUserNegativeLimitedT) Members["Maximum"];
                        windowTime = (TypeTimeLimitedT) Members["WindowTime"];
                    }

                    TypeVelocityUserNegativeLimitedT SetMessagesT.IVelocityT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeVelocityUserNegativeLimitedT SetMessagesT.IVelocityT.Maximum
                    {
                        get { return maximum; }
                    }

                    TypeTimeLimitedT SetMessagesT.IVelocityT.WindowTime
                    {
                        get { return windowTime; }
                    }

                    VelocityT SetMessagesT.IVelocityT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// View of a force window: force bounds plus the time over which they apply, with
                /// GetVar giving back the concrete ForceT.
                /// </summary>
                public interface IForceT
                {
                    TypeForceTechnicalLimitedT Minimum { get; }
                    TypeForceTechnicalLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    SetMessagesT.ForceT GetVar();
                }

                /// <summary>
                /// The Minimum and Maximum types here must match those of PositionT's fields for
                /// the explicit implementations to compile.
                /// </summary>
                public interface IPositionT
                {
                    TypePositionXTechnicalLimitedT Minimum { get; }
                    TypePositionYTechnicalLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    SetMessagesT.PositionT GetVar();
                }

                /// <summary>
                /// The time window view has no WindowTime member, unlike the other three
                /// set-message views.
                /// </summary>
                public interface ITimeT
                {
                    TypeTimeLimitedT Minimum { get; }
                    TypeTimeLimitedT Maximum { get; }

                    SetMessagesT.TimeT GetVar();
                }

                /// <summary>
                /// Velocity window view; TimeT is the only set-message group whose view lacks
                /// WindowTime.
                /// </summary>
                public interface IVelocityT
                {
                    TypeVelocityUserNegativeLimitedT Minimum { get; }
                    TypeVelocityUserNegativeLimitedT Maximum { get; }
                    TypeTimeLimitedT WindowTime { get; }

                    SetMessagesT.VelocityT GetVar();
                }
            }

            // The GeneralT variable
            public interface IGeneralT
            {
                /// <summary>
                /// Members of a general settings view: jerk, maximum force, torque feed-forward,
                /// start delay and start condition, each as its own limited type.
                /// </summary>
                TypeJerkLimitedT Jerk { get; }
                TypeForceTechnicalLimitedT MaximumForce { get; }
                TypeTorqueFeedForwardLimitedT TorqueFeedForward { get; }
                TypeTimeLimitedT StartDelay { get; }
                RecordStartConditionsT StartCondition { get; }

                DirectModeRecordT.GeneralT GetVar();
            }

            // The PositioningModeT variable
            public interface IPositioningModeT
            {
                /// <summary>
                /// The Velocity exposed here is the value that the end-velocity limit expressions
                /// read through their parent path.
                /// </summary>
                TypeVelocityUserLimitedT Velocity { get; }
                TypeEndVelocityDirectModeLimitedT EndVelocity { get; }
                TypeAccelerationDirectModeLimitedT Acceleration { get; }
                TypeDecelerationDirectModeLimitedT Deceleration { get; }

                DirectModeRecordT.PositioningModeT GetVar();
            }

            // The LimitsT variable
            public interface ILimitsT
            {
                /// <summary>
                /// Exposes the nested limit views instead of the concrete classes, so callers go
                /// through the read-only members.
                /// </summary>
                DirectModeRecordT.LimitsT.IEndVelocityT EndVelocity { get; }
                DirectModeRecordT.LimitsT.IAccelerationT Acceleration { get; }

                DirectModeRecordT.LimitsT GetVar();
            }

            // The SetMessagesT variable
            public interface ISetMessagesT
            {
                /// <summary>
                /// Each property returns the nested interface; a caller needing the concrete group
                /// calls GetVar on it.
                /// </summary>
                DirectModeRecordT.SetMessagesT.IPositionT Position { get; }
                DirectModeRecordT.SetMessagesT.IVelocityT Velocity { get; }
                DirectModeRecordT.SetMessagesT.ITimeT Time { get; }
                DirectModeRecordT.SetMessagesT.IForceT Force { get; }

                DirectModeRecordT.SetMessagesT GetVar();
            }

            // The VelocityModeT variable
            public interface IVelocityModeT
            {
                /// <summary>
                /// The velocity mode shares TypeAccelerationDirectModeLimitedT with the positioning
                /// mode's Acceleration.
                /// </summary>
                TypeAccelerationDirectModeLimitedT BasisAcceleration { get; }
                TypePositionMessagesLimitedT MaximumDistance { get; }

                DirectModeRecordT.VelocityModeT GetVar();
            }

            // The ForceModeT variable
            public interface IForceModeT
            {
                /// <summary>
                /// The force mode view has only a maximum distance, typed the same as the velocity
                /// mode's MaximumDistance.
                /// </summary>
                TypePositionMessagesLimitedT MaximumDistance { get; }

                DirectModeRecordT.ForceModeT GetVar();
            }
        }

        /// <summary>
        /// One diagnostic memory entry. It holds a fault number, type, message, raw and text
        /// timestamp, extra information, a counter and a computed display flag.
        /// </summary>
        public class DiagnosticMemoryItemT : GenBaseComplexVar,
                                             IDiagnosticMemoryItemT
        {
            /// <summary>
            /// The timestamp is held twice, as a raw unsigned value and as a string; nothing in
            /// this class converts between the two.
            /// </summary>
            private IntVar faultNumber;
            private ErrorTypesT faultType;
            private StringVar faultMessage;
            private UIntVar timestampRaw;
            private StringVar timestamp;
            private UIntVar additionalInformation;
            private UIntVar counter;
            private BoolVar displayEnable;

            /// <summary>
            /// Adds the eight children in a fixed order and then flags most of them individually
            /// for default saving.
            /// </summary>
            public DiagnosticMemoryItemT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                Add(faultNumber = new IntVar("FaultNumber"));
                Add(faultType = new ErrorTypesT("FaultType", varFactory));
                Add(faultMessage = new StringVar("FaultMessage"));
                Add(timestampRaw = new UIntVar("TimestampRaw"));
                Add(timestamp = new StringVar("Timestamp"));
                Add(additionalInformation = new UIntVar("AdditionalInformation"));
                Add(counter = new UIntVar("Counter"));
                Add(displayEnable = new BoolVar("DisplayEnable"));

                // Seven of the eight children get the flag here; FaultType is not set in this
                // constructor and keeps whatever its own constructor gives it.
                displayEnable.DefaultSaveData = true;
                faultNumber.DefaultSaveData = true;
                timestampRaw.DefaultSaveData = true;
                counter.DefaultSaveData = true;
                faultMessage.DefaultSaveData = true;
                timestamp.DefaultSaveData = true;
                additionalInformation.DefaultSaveData = true;

                Fixed = true;
            }

            /// <summary>
            /// After the base copy, SetFields rebinds all eight fields, including displayEnable,
            /// whose expression is attached in DoInit rather than here.
            /// </summary>
            public DiagnosticMemoryItemT(DiagnosticMemoryItemT source)
                : base(source)
            {
                SetFields();
            }

            protected DiagnosticMemoryItemT(DiagnosticMemoryItemT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Base initialisation first, then the one expression that makes DisplayEnable depend
            /// on FaultNumber.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // True only when FaultNumber is neither 0 nor 0xFFFF, joined with a
                // non-short-circuit &. Traced: 0 gives false, 65535 gives false, 1234 gives true
                // and true, so true.
                displayEnable.AddExpression("({FaultNumber}!=0xFFFF)&({FaultNumber}!=0)", calcFactory);
            }

            /// <summary>
            /// Eight lookups, one per child; a key or cast mismatch with the name constructor
            /// breaks the copy.
            /// </summary>
            private void SetFields()
            {
                faultNumber = (IntVar) Members["FaultNumber"];
                faultType = (ErrorTypesT) Members["FaultType"];
                faultMessage = (StringVar) Members["FaultMessage"];
                timestampRaw = (UIntVar) Members["TimestampRaw"];
                timestamp = (StringVar) Members["Timestamp"];
                additionalInformation = (UIntVar) Members["AdditionalInformation"];
                counter = (UIntVar) Members["Counter"];
                displayEnable = (BoolVar) Members["DisplayEnable"];
            }

            IntVar IDiagnosticMemoryItemT.FaultNumber
            {
                get { return faultNumber; }
            }

            ErrorTypesT IDiagnosticMemoryItemT.FaultType
            {
                get { return faultType; }
            }

            StringVar IDiagnosticMemoryItemT.FaultMessage
            {
                get { return faultMessage; }
            }

            UIntVar IDiagnosticMemoryItemT.TimestampRaw
            {
                get { return timestampRaw; }
            }

            StringVar IDiagnosticMemoryItemT.Timestamp
            {
                get { return timestamp; }
            }

            UIntVar IDiagnosticMemoryItemT.AdditionalInformation
            {
                get { return additionalInformation; }
            }

            UIntVar IDiagnosticMemoryItemT.Counter
            {
                get { return counter; }
            }

            BoolVar IDiagnosticMemoryItemT.DisplayEnable
            {
                get { return displayEnable; }
            }

            DiagnosticMemoryItemT IDiagnosticMemoryItemT.GetVar()
            {
                return this;
            }
        }

        /// <summary>
        /// An entry pairing an Index with a Name, both kept as strings, so an index here is text
        /// rather than a number.
        /// </summary>
        public class CommunicationObjectItemT : GenBaseComplexVar,
                                                ICommunicationObjectItemT
        {
            private StringVar index;
            private StringVar name;

            /// <summary>
            /// The parameter name is the variable's own name passed to the base, while the Name
            /// child is a separate StringVar member.
            /// </summary>
            public CommunicationObjectItemT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                Add(index = new StringVar("Index"));
                // this. is required because the parameter is also called name; without it the
                // assignment would change the parameter, and the field would stay unset.
                Add(this.name = new StringVar("Name"));


                // Both children are flagged for default saving, in addition to the flag on the
                // entry itself.
                this.name.DefaultSaveData = true;
                index.DefaultSaveData = true;

                Fixed = true;
            }

            public CommunicationObjectItemT(CommunicationObjectItemT source)
                : base(source)
            {
                SetFields();
            }

            protected CommunicationObjectItemT(CommunicationObjectItemT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Only forwards to the base; no expressions are attached to Index or Name.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Reassigns this.name implicitly here, since no parameter of that name is in scope
            /// inside SetFields.
            /// </summary>
            private void SetFields()
            {
                index = (StringVar) Members["Index"];
                name = (StringVar) Members["Name"];
            }

            StringVar ICommunicationObjectItemT.Index
            {
                get { return index; }
            }

            StringVar ICommunicationObjectItemT.Name
            {
                get { return name; }
            }

            CommunicationObjectItemT ICommunicationObjectItemT.GetVar()
            {
                return this;
            }
        }

        public partial class ClosedLoopT : GenBaseComplexVar,
                                           IClosedLoopT
        {
            /// <summary>
            /// Typed references to the closed-loop children: the data mode, the current, velocity
            /// and position control groups, torque feed-forward, inertia ratio and an editability
            /// flag.
            /// </summary>
            private ClosedLoopDataModesT dataMode;
            private ClosedLoopT.CurrentControlT currentControl;
            private ClosedLoopT.VelocityControlT velocityControl;
            private ClosedLoopT.PositionControlT positionControl;
            private ClosedLoopT.TorqueFeedForewardT torqueFeedForeward;
            /// <summary>
            /// The inertia ratio is held as a StringVar rather than a numeric variable, so any
            /// arithmetic on it needs parsing first.
            /// </summary>
            private StringVar inertiaRatio;
            private BoolVar closedLoopValuesEditable;
        }
    }
}
