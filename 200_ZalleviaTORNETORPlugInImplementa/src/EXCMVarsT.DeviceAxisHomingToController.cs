/*
 * Builds the typed variable trees for an axis's homing settings, its system-of-measurements group
 * and its controller settings, each node being a GenBaseComplexVar that owns named child
 * variables. A group is created in one of two ways. The name-and-factory constructor makes each
 * child, registers it with Add under a fixed string key, sets DefaultSaveData and finally Fixed.
 * The copy constructors let the base class copy the members, then call SetFields, which looks each
 * child up in Members by the same key and casts it back into a typed field. Callers reach children
 * through explicit interface properties, and each GetVar hands back the concrete object, so key
 * strings in a constructor and its SetFields must stay identical.
 */
using System;

using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.Cmmo;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT
    {

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                public partial class AxisT : GenBaseComplexVar, IAxisT
                {
                    public partial class HomingT : GenBaseComplexVar, IHomingT
                    {
                        /// <summary>
                        /// Rebinds the three typed fields to the children stored in Members under
                        /// "Method", "Parameters" and "ExtraParameters". Each cast expects exactly
                        /// the nested type registered under that key, and a member of another type
                        /// there makes the cast throw InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            method = (MethodT)Members["Method"];
                            parameters = (ParametersT)Members["Parameters"];
                            extraParameters = (ExtraParametersT)Members["ExtraParameters"];
                        }

                        /// <summary>
                        /// Explicit implementation, so the child is visible as IMethodT only to
                        /// code holding the object through IHomingT; on HomingT itself the field
                        /// stays private.
                        /// </summary>
                        HomingT.IMethodT IHomingT.Method
                        {
                            get { return method; }
                        }

                        HomingT.IParametersT IHomingT.Parameters
                        {
                            get { return parameters; }
                        }

                        HomingT.IExtraParametersT IHomingT.ExtraParameters
                        {
                            get { return extraParameters; }
                        }

                        /// <summary>
                        /// Lets code that holds only the IHomingT interface recover the concrete
                        /// HomingT, for example to reach GenBaseComplexVar members; it returns the
                        /// same object.
                        /// </summary>
                        HomingT IHomingT.GetVar() { return this; }


                        /// <summary>
                        /// Homing parameters group with a single child, SearchVelocity, stored
                        /// under that key.
                        /// </summary>
                        public class ParametersT : GenBaseComplexVar, HomingT.IParametersT
                        {
                            private TypeVelocityHomingLimitedT searchVelocity;

                            /// <summary>
                            /// Building constructor: creates the child with the shared
                            /// VariantFactory, marks the group as saved by default and closes it
                            /// with Fixed once the child is in place.
                            /// </summary>
                            public ParametersT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                // The key "SearchVelocity" passed here is the one SetFields reads
                                // back; renaming one without the other breaks copies of this
                                // group.
                                Add(searchVelocity = new TypeVelocityHomingLimitedT("SearchVelocity", varFactory));

                                // Fixed is set only after the last Add, so the child list is
                                // complete before the group is marked fixed.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor: the base copies the members, but it cannot assign
                            /// this class's private field, so SetFields must rebind searchVelocity
                            /// to the copied child; without it the interface property would return
                            /// null.
                            /// </summary>
                            public ParametersT(ParametersT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Passes beginInit and excludeExpressions through to the base
                            /// unchanged; the typed field is bound the same way afterwards.
                            /// </summary>
                            protected ParametersT(ParametersT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Looks up the child by key and casts it; a member of another type
                            /// under "SearchVelocity" makes the cast throw InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {
                                searchVelocity = (TypeVelocityHomingLimitedT)Members["SearchVelocity"];
                            }

                            TypeVelocityHomingLimitedT HomingT.IParametersT.SearchVelocity
                            {
                                get { return searchVelocity; }
                            }

                            /// <summary>
                            /// Returns this same instance so callers holding IParametersT can get
                            /// the concrete ParametersT.
                            /// </summary>
                            ParametersT HomingT.IParametersT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Homing method group holding three children: the target, the direction
                        /// and the execution order, each built from the VariantFactory.
                        /// </summary>
                        public class MethodT : GenBaseComplexVar, HomingT.IMethodT
                        {
                            private HomingMethodTargetsT target;
                            private HomingMethodDirectionsT direction;
                            private HomingExecutionOrderT executionOrder;

                            /// <summary>
                            /// Children are added in the order Target, Direction, ExecutionOrder
                            /// before Fixed is set; SetFields relies on the same three keys, not on
                            /// this order.
                            /// </summary>
                            public MethodT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(target = new HomingMethodTargetsT("Target", varFactory));
                                Add(direction = new HomingMethodDirectionsT("Direction", varFactory));
                                Add(executionOrder = new HomingExecutionOrderT("ExecutionOrder", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields points the typed fields at whatever
                            /// objects the base left in Members under the three keys.
                            /// </summary>
                            public MethodT(MethodT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Forwards beginInit and excludeExpressions to the base untouched,
                            /// then binds the fields exactly as the public copy constructor does.
                            /// </summary>
                            protected MethodT(MethodT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Each line casts the Members entry for its key to the exact child
                            /// type created in the building constructor; the three keys must match
                            /// those used with Add.
                            /// </summary>
                            private void SetFields()
                            {
                                target = (HomingMethodTargetsT)Members["Target"];
                                direction = (HomingMethodDirectionsT)Members["Direction"];
                                executionOrder = (HomingExecutionOrderT)Members["ExecutionOrder"];
                            }

                            HomingMethodTargetsT HomingT.IMethodT.Target
                            {
                                get { return target; }
                            }

                            HomingMethodDirectionsT HomingT.IMethodT.Direction
                            {
                                get { return direction; }
                            }

                            HomingExecutionOrderT HomingT.IMethodT.ExecutionOrder
                            {
                                get { return executionOrder; }
                            }

                            /// <summary>
                            /// Returns this, giving IMethodT holders the concrete MethodT.
                            /// </summary>
                            MethodT HomingT.IMethodT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Extra homing settings: two user-limited velocities (crawling and drive),
                        /// a TypeVelocityT velocity limit, a message delay, two on/off flags and a
                        /// timeout.
                        /// </summary>
                        public class ExtraParametersT : GenBaseComplexVar, HomingT.IExtraParametersT
                        {
                            private TypeVelocityUserLimitedT crawlingVelocity;
                            private TypeVelocityUserLimitedT driveVelocity;
                            private TypeVelocityT velocityLimit;
                            private TypeTimeHomingLimitedT messageDelay;
                            private BoolVar goToAxisZeroPoint;
							private BoolVar automaticHoming;
                            private TypeTimeTimeoutLimitedT timeout;

                            /// <summary>
                            /// Builds seven children; the five typed ones take the VariantFactory,
                            /// while the two BoolVar flags are created with only their name.
                            /// </summary>
                            public ExtraParametersT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                TypeVelocityUserLimitedT item;
                                Add(crawlingVelocity = item = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory));
                                Add(driveVelocity = item = new TypeVelocityUserLimitedT("DriveVelocity", varFactory));
                                Add(velocityLimit = new TypeVelocityT("VelocityLimit", varFactory));
                                Add(messageDelay = new TypeTimeHomingLimitedT("MessageDelay", varFactory));
                                BoolVar item2;
                                // Both flags are added before Timeout, so Timeout is the last
                                // child added before Fixed.
                                Add(goToAxisZeroPoint = item2 = new BoolVar("GoToAxisZeroPoint"));
                                Add(automaticHoming = item2 = new BoolVar("AutomaticHoming"));
                                Add(timeout = new TypeTimeTimeoutLimitedT("Timeout", varFactory));

                                // These two flags get DefaultSaveData set explicitly after being
                                // added; the other five children keep whatever default their own
                                // types give them, while the group itself is marked at the top of
                                // the constructor.
                                goToAxisZeroPoint.DefaultSaveData = true;
                                automaticHoming.DefaultSaveData = true;

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields rebinds all seven fields from the copied
                            /// Members, since the base cannot fill this class's private fields.
                            /// </summary>
                            public ExtraParametersT(ExtraParametersT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Forwards beginInit and excludeExpressions to the base and binds the
                            /// fields afterwards.
                            /// </summary>
                            protected ExtraParametersT(ExtraParametersT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Overrides only to call the base; unlike SystemOfMeasurementsT.DoInit
                            /// it attaches no expression to any child.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// The seven keys read here must match the seven names passed to the
                            /// child constructors above, and the casts use the same types those
                            /// constructors created.
                            /// </summary>
                            private void SetFields()
                            {
                                crawlingVelocity = (TypeVelocityUserLimitedT)Members["CrawlingVelocity"];
                                driveVelocity = (TypeVelocityUserLimitedT)Members["DriveVelocity"];
                                velocityLimit = (TypeVelocityT)Members["VelocityLimit"];
                                messageDelay = (TypeTimeHomingLimitedT)Members["MessageDelay"];
                                goToAxisZeroPoint = (BoolVar)Members["GoToAxisZeroPoint"];
								automaticHoming = (BoolVar)Members["AutomaticHoming"];
                                timeout = (TypeTimeTimeoutLimitedT)Members["Timeout"];
                            }

                            TypeVelocityUserLimitedT HomingT.IExtraParametersT.CrawlingVelocity
                            {
                                get { return crawlingVelocity; }
                            }

                            TypeVelocityUserLimitedT HomingT.IExtraParametersT.DriveVelocity
                            {
                                get { return driveVelocity; }
                            }

                            TypeVelocityT HomingT.IExtraParametersT.VelocityLimit
                            {
                                get { return velocityLimit; }
                            }

                            TypeTimeHomingLimitedT HomingT.IExtraParametersT.MessageDelay
                            {
                                get { return messageDelay; }
                            }

                            BoolVar HomingT.IExtraParametersT.GoToAxisZeroPoint
                            {
                                get { return goToAxisZeroPoint; }
                            }

                            BoolVar HomingT.IExtraParametersT.AutomaticHoming
                            {
                                get { return automaticHoming; }
                            }

                            TypeTimeTimeoutLimitedT HomingT.IExtraParametersT.Timeout
                            {
                                get { return timeout; }
                            }

                            /// <summary>
                            /// Returns this so IExtraParametersT holders can reach the concrete
                            /// ExtraParametersT.
                            /// </summary>
                            ExtraParametersT HomingT.IExtraParametersT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Read-only views of the homing child groups; each pairs its getters with
                        /// a GetVar that returns the concrete class, so code can work against the
                        /// interface and still reach the full object.
                        /// </summary>
                        public interface IMethodT
                        {
                            HomingMethodTargetsT Target { get; }
                            HomingMethodDirectionsT Direction { get; }
                            HomingExecutionOrderT ExecutionOrder { get; }
                            MethodT GetVar();
                        }

                        public interface IParametersT
                        {
                            TypeVelocityHomingLimitedT SearchVelocity { get; }
                            ParametersT GetVar();
                        }

                        public interface IExtraParametersT
                        {
                            TypeVelocityUserLimitedT CrawlingVelocity { get; }
                            TypeVelocityUserLimitedT DriveVelocity { get; }
                            TypeVelocityT VelocityLimit { get; }
                            TypeTimeHomingLimitedT MessageDelay { get; }
                            BoolVar GoToAxisZeroPoint { get; }
							BoolVar AutomaticHoming { get; }
                            TypeTimeTimeoutLimitedT Timeout { get; }
                            ExtraParametersT GetVar();
                        }

                    }


                    /// <summary>
                    /// Interface view of HomingT: exposes its three child groups as their
                    /// interfaces, and GetVar returns the concrete HomingT.
                    /// </summary>
                    public interface IHomingT
                    {
                        HomingT.IMethodT Method { get; }
                        HomingT.IParametersT Parameters { get; }
                        HomingT.IExtraParametersT ExtraParameters { get; }

                        HomingT GetVar();
                    }

                    /// <summary>
                    /// Interface for an axis's measurement settings: point of origin, axis zero
                    /// point and a GetVar back to MeasurementsT.
                    /// </summary>
                    public interface IMeasurementsT
                    {
                        PointOfOriginT PointOfOrigin { get; }
                        TypePositionAxisZeroPointLimitedT AxisZeroPoint { get; }

                        MeasurementsT GetVar();
                    }

                    /// <summary>
                    /// Exposes the switch configuration as an unsigned integer variable, with
                    /// GetVar back to OptionsT.
                    /// </summary>
                    public interface IOptionsT
                    {
                        UIntVar SwitchConfiguration { get; }

                        OptionsT GetVar();
                    }

                    /// <summary>
                    /// Exposes the direct-mode setpoint group as its interface, with GetVar back to
                    /// SetpointsT.
                    /// </summary>
                    public interface ISetpointsT
                    {
                        SetpointsT.IDirectModeT DirectMode { get; }

                        SetpointsT GetVar();
                    }
                }

                /// <summary>
                /// Holds three integer variables, Index, FixedIndex and Accuracy, and at init ties
                /// FixedIndex to Index through an expression.
                /// </summary>
                public class SystemOfMeasurementsT : GenBaseComplexVar, ISystemOfMeasurementsT
                {
                    private IntVar index;
                    private IntVar fixedIndex;
                    private IntVar accuracy;


                    public SystemOfMeasurementsT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        // The only group in this code that selects SaveModes.Sequence; the others
                        // here leave SaveMode as the base class sets it.
                        SaveMode = SaveModes.Sequence;

                        IntVar item;
                        Add(index = item = new IntVar("Index"));
                        Add(fixedIndex = item = new IntVar("FixedIndex"));
                        Add(accuracy = item = new IntVar("Accuracy"));

                        // All three children are marked DefaultSaveData individually, including
                        // FixedIndex, whose value is derived by expression in DoInit.
                        accuracy.DefaultSaveData = true;
                        fixedIndex.DefaultSaveData = true;
                        index.DefaultSaveData = true;

                        Fixed = true;
                    }


                    /// <summary>
                    /// Copy constructor; SetFields rebinds index, fixedIndex and accuracy to the
                    /// members the base copied.
                    /// </summary>
                    public SystemOfMeasurementsT(SystemOfMeasurementsT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Forwards beginInit and excludeExpressions to the base unchanged before
                    /// binding fields.
                    /// </summary>
                    protected SystemOfMeasurementsT(SystemOfMeasurementsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Runs the base initialisation first, then attaches the FixedIndex expression
                    /// with the supplied CalculatorFactory; the constructors receive no
                    /// CalculatorFactory, so the expression can only be added here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // The expression multiplies Index by the integer form of the test Index >=
                        // 0. With Index 3 it gives 3 * 1 = 3, with Index -2 it gives -2 * 0 = 0,
                        // and with Index 0 it gives 0, so FixedIndex is Index floored at zero.
                        fixedIndex.AddExpression("{Index} * ToInt(Index >= 0)", calcFactory);
                    }

                    /// <summary>
                    /// Binds the three IntVar fields by key; DoInit dereferences fixedIndex, so on
                    /// a copied instance this binding must be in place before DoInit runs.
                    /// </summary>
                    private void SetFields()
                    {
                        index = (IntVar)Members["Index"];
                        fixedIndex = (IntVar)Members["FixedIndex"];
                        accuracy = (IntVar)Members["Accuracy"];
                    }

                    IntVar ISystemOfMeasurementsT.Index
                    {
                        get { return index; }
                    }

                    IntVar ISystemOfMeasurementsT.FixedIndex
                    {
                        get { return fixedIndex; }
                    }

                    IntVar ISystemOfMeasurementsT.Accuracy
                    {
                        get { return accuracy; }
                    }

                    /// <summary>
                    /// Returns this so ISystemOfMeasurementsT holders can reach the concrete class.
                    /// </summary>
                    SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar() { return this; }
                }


                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    /// <summary>
                    /// Typed handles to the three controller sub-groups, bound either when built or
                    /// by SetFields after copying.
                    /// </summary>
                    private ControllerT.JogModeT jogMode;
                    private ControllerT.MessagesT messages;
                    private ControllerT.ClosedLoopT closedLoop;


                    /// <summary>
                    /// Builds JogMode, Messages and ClosedLoop in that order, each receiving the
                    /// same VariantFactory, then sets Fixed.
                    /// </summary>
                    public ControllerT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(jogMode = new JogModeT("JogMode", varFactory));
                        Add(messages = new MessagesT("Messages", varFactory));
                        Add(closedLoop = new ClosedLoopT("ClosedLoop", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor; the base copies members and SetFields rebinds the three
                    /// sub-group fields that the interface properties return.
                    /// </summary>
                    public ControllerT(ControllerT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Each cast must match the type added under that key in the building
                    /// constructor, or it throws InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        jogMode = (JogModeT)Members["JogMode"];
                        messages = (MessagesT)Members["Messages"];
                        closedLoop = (ClosedLoopT)Members["ClosedLoop"];
                    }

                    /// <summary>
                    /// Exposes the jog-mode group only as its interface; GetVar on that interface
                    /// returns the concrete JogModeT.
                    /// </summary>
                    ControllerT.IJogModeT IControllerT.JogMode
                    {
                        get { return jogMode; }
                    }

                    ControllerT.IMessagesT IControllerT.Messages
                    {
                        get { return messages; }
                    }

                    ControllerT.IClosedLoopT IControllerT.ClosedLoop
                    {
                        get { return closedLoop; }
                    }

                    ControllerT IControllerT.GetVar() { return this; }

                    /// <summary>
                    /// Jog-mode settings: a maximum following error, using the same position type
                    /// as the following-error message window, and a message delay.
                    /// </summary>
                    public class JogModeT : GenBaseComplexVar, ControllerT.IJogModeT
                    {
                        private TypePositionFollowingErrorLimitedT maxFollowingError;
                        private TypeTimeLimitedT messageDelay;

                        /// <summary>
                        /// Adds MaxFollowingError then MessageDelay, both built with the factory,
                        /// before Fixed.
                        /// </summary>
                        public JogModeT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            Add(maxFollowingError = new TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
                            Add(messageDelay = new TypeTimeLimitedT("MessageDelay", varFactory));

                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds both fields after the base copies members; without it the
                        /// interface getters would return null.
                        /// </summary>
                        public JogModeT(JogModeT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        
                        /// <summary>
                        /// Keys "MaxFollowingError" and "MessageDelay" must match the names given
                        /// in the building constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            maxFollowingError = (TypePositionFollowingErrorLimitedT)Members["MaxFollowingError"];
                            messageDelay = (TypeTimeLimitedT)Members["MessageDelay"];
                        }

                        TypePositionFollowingErrorLimitedT ControllerT.IJogModeT.MaxFollowingError
                        {
                            get { return maxFollowingError; }
                        }

                        TypeTimeLimitedT ControllerT.IJogModeT.MessageDelay
                        {
                            get { return messageDelay; }
                        }

                        JogModeT ControllerT.IJogModeT.GetVar() { return this; }
                    }

                    public partial class MessagesT : GenBaseComplexVar, ControllerT.IMessagesT
                    {
                        /// <summary>
                        /// Typed handles to the two message sub-groups declared below.
                        /// </summary>
                        private MessagesT.FollowingErrorT followingError;
                        private MessagesT.MotionCompleteT motionComplete;

                        /// <summary>
                        /// Creates the FollowingError and MotionComplete sub-groups with the shared
                        /// factory and marks the group saved by default before fixing it.
                        /// </summary>
                        public MessagesT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            Add(followingError = new FollowingErrorT("FollowingError", varFactory));
                            Add(motionComplete = new MotionCompleteT("MotionComplete", varFactory));

                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds both sub-group fields from the members copied by the base.
                        /// </summary>
                        public MessagesT(MessagesT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Casts each member to its nested sub-group type; keys match those used in
                        /// the building constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            followingError = (FollowingErrorT)Members["FollowingError"];
                            motionComplete = (MotionCompleteT)Members["MotionComplete"];
                        }

                        MessagesT.IFollowingErrorT IMessagesT.FollowingError
                        {
                            get { return followingError; }
                        }

                        MessagesT.IMotionCompleteT IMessagesT.MotionComplete
                        {
                            get { return motionComplete; }
                        }

                        MessagesT IMessagesT.GetVar() { return this; }

                        /// <summary>
                        /// Motion-complete message settings: a velocity window and a force window.
                        /// </summary>
                        public class MotionCompleteT : GenBaseComplexVar, MessagesT.IMotionCompleteT
                        {
                            private TypeVelocityUserLimitedT velocityWindow;
                            private TypeForceTechnicalLimitedT forceWindow;

                            /// <summary>
                            /// Adds VelocityWindow then ForceWindow through the factory, then sets
                            /// Fixed.
                            /// </summary>
                            public MotionCompleteT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(velocityWindow = new TypeVelocityUserLimitedT("VelocityWindow", varFactory));
                                Add(forceWindow = new TypeForceTechnicalLimitedT("ForceWindow", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields rebinds both window fields, which the
                            /// two interface getters return.
                            /// </summary>
                            public MotionCompleteT(MotionCompleteT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            protected MotionCompleteT(MotionCompleteT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// A member of another type under either key makes the cast throw
                            /// InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {
                                velocityWindow = (TypeVelocityUserLimitedT)Members["VelocityWindow"];
                                forceWindow = (TypeForceTechnicalLimitedT)Members["ForceWindow"];
                            }

                            TypeVelocityUserLimitedT MessagesT.IMotionCompleteT.VelocityWindow
                            {
                                get { return velocityWindow; }
                            }

                            TypeForceTechnicalLimitedT MessagesT.IMotionCompleteT.ForceWindow
                            {
                                get { return forceWindow; }
                            }

                            MotionCompleteT MessagesT.IMotionCompleteT.GetVar() { return this; }
                        }


                        public partial class FollowingErrorT : GenBaseComplexVar, MessagesT.IFollowingErrorT
                        {
                            /// <summary>
                            /// Following-error message settings: a position window and a time
                            /// delay, typed like JogModeT's MaxFollowingError and MessageDelay.
                            /// </summary>
                            private TypePositionFollowingErrorLimitedT window;
                            private TypeTimeLimitedT delay;

                            /// <summary>
                            /// Adds Window and Delay with the shared factory, marks the group saved
                            /// by default and fixes it.
                            /// </summary>
                            public FollowingErrorT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(window = new TypePositionFollowingErrorLimitedT("Window", varFactory));
                                Add(delay = new TypeTimeLimitedT("Delay", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields rebinds window and delay to the members
                            /// the base copied.
                            /// </summary>
                            public FollowingErrorT(FollowingErrorT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Binds both fields by the same keys used in the building constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                window = (TypePositionFollowingErrorLimitedT)Members["Window"];
                                delay = (TypeTimeLimitedT)Members["Delay"];
                            }
                        }
                    }
                }


            }
        }
    }
}
