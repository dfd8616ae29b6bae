/*
 * Builds the runtime limit variables for position and time as a tree of GenBaseComplexVar nodes.
 * Each constructor adds its named child variables, gives some of them default text values and then
 * sets Fixed. The copy constructors let the base class duplicate the members, then rebind the
 * private fields by looking the children up by name in SetFields, so each Add name must match the
 * SetFields key. DoInit receives a CalculatorFactory and is where bounds get linked to
 * expressions; Relative and Messages point theirs at Technical's bounds. Callers reach the
 * children through explicitly implemented interfaces, and GetVar hands back the concrete node.
 */
using Zallevia.EditorSDK.Data;

#pragma warning disable 108, 628, 1591

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    /// <summary>
    /// generated class of variable root of CMMO-ST
    /// </summary>
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT {
            
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT {
                
                public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ILimitsT {
                    
                    public partial class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPositionT {
                        
                        public partial class MessagesT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IMessagesT {
                            
                            /// <summary>
                            /// base.DoInit runs first, so the base type's initialization is done
                            /// before this node adds its own expression. The expression needs the
                            /// calcFactory, which is only available here and not in a constructor.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                                // Only Maximum is linked here; Minimum keeps whatever value it was
                                // given. The path text is the same one RelativeT uses, so the two
                                // nodes name Technical.Maximum in the same way.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                            
                            /// <summary>
                            /// This is the only place in this node that assigns the two fields. The
                            /// lookup keys must match the names the children were added under. The
                            /// explicit cast throws InvalidCastException if the stored member is
                            /// not a TypePositionT.
                            /// </summary>
                            private void SetFields() {
                                minimum = ((TypePositionT)(this.Members["Minimum"]));
                                maximum = ((TypePositionT)(this.Members["Maximum"]));
                            }
                            
                            /// <summary>
                            /// Explicit interface implementation, so this getter is reachable only
                            /// through an IMessagesT reference. It returns the field bound in
                            /// SetFields, not a fresh lookup in Members.
                            /// </summary>
                            TypePositionT IMessagesT.Minimum {
                                get {
                                    return minimum;
                                }
                            }
                            
                            TypePositionT IMessagesT.Maximum {
                                get {
                                    return maximum;
                                }
                            }
                            
                            /// <summary>
                            /// Lets code that holds only the interface get the concrete node back,
                            /// for example to reach members of GenBaseComplexVar.
                            /// </summary>
                            MessagesT IMessagesT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Holds the position bounds that the Relative and Messages expressions
                        /// refer to. It keeps fixed default values and adds no expressions of its
                        /// own.
                        /// </summary>
                        public class TechnicalT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITechnicalT {
                            
                            /// <summary>
                            /// Cached reference to the child added under the name "Minimum". It is
                            /// set either directly in the creating constructor or by SetFields
                            /// after a copy.
                            /// </summary>
                            private TypePositionT minimum;
                            
                            private TypePositionT maximum;
                            
                            /// <summary>
                            /// Constructor for creating the type instance.
                            /// </summary>
                            public TechnicalT(string name, VariantFactory varFactory) : 
                                    base(name) {
                                // Set before any child is added, the same way as in every other
                                // creating constructor in this tree.
                                this.DefaultSaveData = true;
                                // The assignment inside Add both stores the child in Members and
                                // caches it in the field, so the creating path needs no SetFields
                                // call.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Defaults are passed as text with a null second argument.
                                // Relative's expressions name these bounds, so in a freshly built
                                // tree they refer to -2147483647.0 and 2147483647.0 until
                                // Technical is changed.
                                minimum.SetValue("-2147483647.0", null);
                                maximum.SetValue("2147483647.0", null);
                                // Comes after all Add calls, so the member list is complete before
                                // the node is marked fixed.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Constructor for copying values.
                            /// </summary>
                            public TechnicalT(TechnicalT source) : 
                                    base(source) {
                                // base(source) is responsible for copying the members. The fields
                                // of this new instance start out null, so SetFields must run here
                                // or the interface getters would return null.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Constructor for copying values and setting expressions on/off.
                            /// </summary>
                            protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                // The two flags are handed straight to the base constructor, and
                                // this class does nothing with them itself. As with the public
                                // copy constructor, SetFields then rebinds the fields to the
                                // copied members.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Adds nothing to the base initialization. Technical is the node other
                            /// nodes point at, so it holds plain values rather than expressions.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }
                            
                            /// <summary>
                            /// Rebinds both cached fields by name after a copy. If a child is
                            /// renamed in the constructor, the key here has to change with it.
                            /// </summary>
                            private void SetFields() {
                                minimum = ((TypePositionT)(this.Members["Minimum"]));
                                maximum = ((TypePositionT)(this.Members["Maximum"]));
                            }
                            
                            /// <summary>
                            /// Returns the cached child. Through this getter, other code reads the
                            /// same object that the Relative and Messages expressions name by path.
                            /// </summary>
                            TypePositionT ITechnicalT.Minimum {
                                get {
                                    return minimum;
                                }
                            }
                            
                            TypePositionT ITechnicalT.Maximum {
                                get {
                                    return maximum;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this node typed as TechnicalT for callers holding an
                            /// ITechnicalT.
                            /// </summary>
                            TechnicalT ITechnicalT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Position bounds with no constant defaults of their own. Both bounds are
                        /// linked to Technical's bounds by the expressions added in DoInit.
                        /// </summary>
                        public class RelativeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRelativeT {
                            
                            private TypePositionT minimum;
                            
                            private TypePositionT maximum;
                            
                            /// <summary>
                            /// Constructor for creating the type instance.
                            /// </summary>
                            public RelativeT(string name, VariantFactory varFactory) : 
                                    base(name) {
                                // Same save-data setting as the other nodes, applied before the
                                // children are added.
                                this.DefaultSaveData = true;
                                // Unlike TechnicalT, no SetValue call follows. The values are
                                // meant to come from the expressions added later in DoInit.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Marked fixed only after both children exist.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Constructor for copying values.
                            /// </summary>
                            public RelativeT(RelativeT source) : 
                                    base(source) {
                                // Rebinds the fields to the members that base(source) copied.
                                // Whether the expressions were copied along with them is decided
                                // in the base class.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Constructor for copying values and setting expressions on/off.
                            /// </summary>
                            protected RelativeT(RelativeT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                // excludeExpressions is passed to the base, which decides whether
                                // the copied members carry their expressions. SetFields is needed
                                // either way.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// The expressions are registered here rather than in the constructor
                            /// because they need the calcFactory that is only passed in at this
                            /// point.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                                // Names Technical.Minimum by a path relative to this member. With
                                // the Technical defaults shown above, that is the node holding
                                // -2147483647.0.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Same pattern for the upper bound, which names the Technical node
                                // holding 2147483647.0 by default.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                            
                            /// <summary>
                            /// Same name-based rebinding as in TechnicalT. The keys must match the
                            /// names passed to Add.
                            /// </summary>
                            private void SetFields() {
                                minimum = ((TypePositionT)(this.Members["Minimum"]));
                                maximum = ((TypePositionT)(this.Members["Maximum"]));
                            }
                            
                            /// <summary>
                            /// Returns the cached bound. After DoInit this bound carries the
                            /// expression to Technical.Minimum.
                            /// </summary>
                            TypePositionT IRelativeT.Minimum {
                                get {
                                    return minimum;
                                }
                            }
                            
                            TypePositionT IRelativeT.Maximum {
                                get {
                                    return maximum;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this node typed as RelativeT for holders of the interface.
                            /// </summary>
                            RelativeT IRelativeT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// generated interface of datattype Absolute
                        /// </summary>
                        public interface IAbsoluteT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// Every interface in this group has the same shape: Minimum and
                            /// Maximum of type TypePositionT, plus GetVar returning the matching
                            /// concrete class.
                            /// </summary>
                            AbsoluteT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype AxisZeroPoint
                        /// </summary>
                        public interface IAxisZeroPointT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// Same shape as the Absolute interface. Only the concrete type
                            /// returned by GetVar differs.
                            /// </summary>
                            AxisZeroPointT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype FollowingError
                        /// </summary>
                        public interface IFollowingErrorT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// GetVar gives access to the concrete node, whose other members the
                            /// interface does not expose.
                            /// </summary>
                            FollowingErrorT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype Messages
                        /// </summary>
                        public interface IMessagesT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// MessagesT implements this interface, and its Maximum is the one
                            /// linked by expression in its DoInit.
                            /// </summary>
                            MessagesT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype RecordMaximumDistance
                        /// </summary>
                        public interface IRecordMaximumDistanceT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            RecordMaximumDistanceT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype Relative
                        /// </summary>
                        public interface IRelativeT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// RelativeT implements this interface. Both of the bounds it exposes
                            /// are linked to Technical by expression.
                            /// </summary>
                            RelativeT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype SoftwareLimitNegative
                        /// </summary>
                        public interface ISoftwareLimitNegativeT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            SoftwareLimitNegativeT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype SoftwareLimitPositive
                        /// </summary>
                        public interface ISoftwareLimitPositiveT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            SoftwareLimitPositiveT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype Technical
                        /// </summary>
                        public interface ITechnicalT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// TechnicalT implements this interface, and its bounds are the ones
                            /// the expressions elsewhere point at.
                            /// </summary>
                            TechnicalT GetVar();
                        }
                        
                        /// <summary>
                        /// generated interface of datattype Trace
                        /// </summary>
                        public interface ITraceT {
                            
                            /// <summary>
                            ///  provide access to Minimum 
                            /// </summary>
                            TypePositionT Minimum {
                                get;
                            }
                            
                            /// <summary>
                            ///  provide access to Maximum 
                            /// </summary>
                            TypePositionT Maximum {
                                get;
                            }
                            
                            /// <summary>
                            /// Shares the name ITraceT with the interface that TimeT's Trace
                            /// property uses. Check which one is in scope before changing either.
                            /// </summary>
                            TraceT GetVar();
                        }
                    }
                    
                    public partial class TimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITimeT {
                        
                        /// <summary>
                        /// Time bound of this node. Its constructor gives a default only to
                        /// Maximum, so Minimum keeps whatever default TypeTimeT itself has.
                        /// </summary>
                        private TypeTimeT minimum;
                        
                        private TypeTimeT maximum;
                        
                        /// <summary>
                        /// Nested child node with its own pair of time bounds. It is exposed
                        /// through an interface rather than as the concrete type.
                        /// </summary>
                        private ActualVelocityFilterT actualVelocityFilter;
                        
                        /// <summary>
                        /// Child node created in the constructor under the name "Timeout".
                        /// SetFields rebinds this field after a copy.
                        /// </summary>
                        private TimeoutT timeout;
                        
                        private CommunicationTimeoutT communicationTimeout;
                        
                        /// <summary>
                        /// Child holding the trace settings. It is typed here as the nested TraceT
                        /// declared further down in TimeT.
                        /// </summary>
                        private TraceT trace;
                        
                        /// <summary>
                        /// Constructor for creating the type instance.
                        /// </summary>
                        public TimeT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Save-data setting first, then six children added in a fixed order:
                            // two bounds and four nested nodes.
                            this.DefaultSaveData = true;
                            // Each Add stores the child in Members under the given name and caches
                            // it in the field at the same time.
                            this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                            this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                            this.Add(actualVelocityFilter = new ActualVelocityFilterT("ActualVelocityFilter", varFactory));
                            this.Add(timeout = new TimeoutT("Timeout", varFactory));
                            this.Add(communicationTimeout = new CommunicationTimeoutT("CommunicationTimeout", varFactory));
                            this.Add(trace = new TraceT("Trace", varFactory));
                            // Only Maximum gets a default here, passed as text with a null second
                            // argument.
                            maximum.SetValue("65535.0", null);
                            // Set after all six children are added.
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Constructor for copying values.
                        /// </summary>
                        public TimeT(TimeT source) : 
                                base(source) {
                            // Rebinds all six fields. If any one is left out, the matching
                            // interface getter returns null on a copy.
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Constructor for copying values and setting expressions on/off.
                        /// </summary>
                        protected TimeT(TimeT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            // The flags go only to the base constructor. SetFields then rebinds
                            // the fields to the copied members.
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// No expressions at this level; only the base initialization runs.
                        /// </summary>
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// Each key matches a name given to Add in the constructor. Each cast
                        /// throws InvalidCastException if the stored child has a different type.
                        /// </summary>
                        private void SetFields() {
                            minimum = ((TypeTimeT)(this.Members["Minimum"]));
                            maximum = ((TypeTimeT)(this.Members["Maximum"]));
                            actualVelocityFilter = ((ActualVelocityFilterT)(this.Members["ActualVelocityFilter"]));
                            timeout = ((TimeoutT)(this.Members["Timeout"]));
                            communicationTimeout = ((CommunicationTimeoutT)(this.Members["CommunicationTimeout"]));
                            trace = ((TraceT)(this.Members["Trace"]));
                        }
                        
                        /// <summary>
                        /// Minimum and Maximum are returned as the concrete TypeTimeT, while the
                        /// nested nodes below are returned through their interfaces.
                        /// </summary>
                        TypeTimeT ITimeT.Minimum {
                            get {
                                return minimum;
                            }
                        }
                        
                        TypeTimeT ITimeT.Maximum {
                            get {
                                return maximum;
                            }
                        }
                        
                        /// <summary>
                        /// The return type is the interface, so callers need GetVar to reach the
                        /// concrete ActualVelocityFilterT.
                        /// </summary>
                        IActualVelocityFilterT ITimeT.ActualVelocityFilter {
                            get {
                                return actualVelocityFilter;
                            }
                        }
                        
                        ITimeoutT ITimeT.Timeout {
                            get {
                                return timeout;
                            }
                        }
                        
                        ICommunicationTimeoutT ITimeT.CommunicationTimeout {
                            get {
                                return communicationTimeout;
                            }
                        }
                        
                        ITraceT ITimeT.Trace {
                            get {
                                return trace;
                            }
                        }
                        
                        /// <summary>
                        /// Returns this node typed as TimeT for holders of ITimeT.
                        /// </summary>
                        TimeT ITimeT.GetVar() {
                            return this;
                        }
                        
                        /// <summary>
                        /// A pair of time bounds with both defaults set in the constructor and no
                        /// expressions.
                        /// </summary>
                        public class ActualVelocityFilterT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IActualVelocityFilterT {
                            
                            private TypeTimeT minimum;
                            
                            private TypeTimeT maximum;
                            
                            /// <summary>
                            /// Constructor for creating the type instance.
                            /// </summary>
                            public ActualVelocityFilterT(string name, VariantFactory varFactory) : 
                                    base(name) {
                                // Same save-data setting as its siblings, applied before the
                                // children are added.
                                this.DefaultSaveData = true;
                                this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                                this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                                // Minimum defaults to 0.2 and Maximum to 65535.0. Both are given
                                // as text.
                                minimum.SetValue("0.2", null);
                                maximum.SetValue("65535.0", null);
                                // Marked fixed after both bounds and their defaults are in place.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Constructor for copying values.
                            /// </summary>
                            public ActualVelocityFilterT(ActualVelocityFilterT source) : 
                                    base(source) {
                                // Rebinds the fields to the members that base(source) copied.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Constructor for copying values and setting expressions on/off.
                            /// </summary>
                            protected ActualVelocityFilterT(ActualVelocityFilterT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                // Passes the flags through to the base and rebinds the fields
                                // after it.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Adds nothing to the base initialization; both bounds keep plain
                            /// values.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }
                            
                            /// <summary>
                            /// Name-based rebinding. The keys must stay in line with the
                            /// constructor's Add names.
                            /// </summary>
                            private void SetFields() {
                                minimum = ((TypeTimeT)(this.Members["Minimum"]));
                                maximum = ((TypeTimeT)(this.Members["Maximum"]));
                            }
                            
                            /// <summary>
                            /// Explicit implementation, reachable only through an
                            /// IActualVelocityFilterT reference.
                            /// </summary>
                            TypeTimeT IActualVelocityFilterT.Minimum {
                                get {
                                    return minimum;
                                }
                            }
                            
                            TypeTimeT IActualVelocityFilterT.Maximum {
                                get {
                                    return maximum;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this node typed as ActualVelocityFilterT for holders of the
                            /// interface.
                            /// </summary>
                            ActualVelocityFilterT IActualVelocityFilterT.GetVar() {
                                return this;
                            }
                        }
                        
                        public partial class TraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITraceT {
                            
                            /// <summary>
                            /// The three fields are typed with the TraceT qualifier to the nested
                            /// classes declared inside this TraceT.
                            /// </summary>
                            private TraceT.ResolutionT resolution;
                            
                            private TraceT.DurationT duration;
                            
                            private TraceT.DelayT delay;
                            
                            /// <summary>
                            /// Constructor for creating the type instance.
                            /// </summary>
                            public TraceT(string name, VariantFactory varFactory) : 
                                    base(name) {
                                // Adds three child nodes, each of which holds its own pair of time
                                // bounds.
                                this.DefaultSaveData = true;
                                this.Add(resolution = new TraceT.ResolutionT("Resolution", varFactory));
                                this.Add(duration = new TraceT.DurationT("Duration", varFactory));
                                this.Add(delay = new TraceT.DelayT("Delay", varFactory));
                                // Set after the three children are added.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Constructor for copying values.
                            /// </summary>
                            public TraceT(TraceT source) : 
                                    base(source) {
                                // Rebinds the three nested-node fields after the base copies the
                                // members.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Constructor for copying values and setting expressions on/off.
                            /// </summary>
                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                // The flags go only to the base constructor. SetFields then runs
                                // as in the public copy constructor.
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Each key matches the name used in the constructor's Add call. Each
                            /// cast names the nested class qualified by TraceT.
                            /// </summary>
                            private void SetFields() {
                                resolution = ((TraceT.ResolutionT)(this.Members["Resolution"]));
                                duration = ((TraceT.DurationT)(this.Members["Duration"]));
                                delay = ((TraceT.DelayT)(this.Members["Delay"]));
                            }
                            
                            /// <summary>
                            /// Returned as the interface, so callers reach the concrete ResolutionT
                            /// through its GetVar.
                            /// </summary>
                            IResolutionT ITraceT.Resolution {
                                get {
                                    return resolution;
                                }
                            }
                            
                            IDurationT ITraceT.Duration {
                                get {
                                    return duration;
                                }
                            }
                            
                            IDelayT ITraceT.Delay {
                                get {
                                    return delay;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this node typed as TraceT for holders of ITraceT.
                            /// </summary>
                            TraceT ITraceT.GetVar() {
                                return this;
                            }

                            /// <summary>
                            /// Time bounds where only Maximum is given a default.
                            /// </summary>
                            public class DelayT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDelayT {
                                
                                private TypeTimeT minimum;
                                
                                private TypeTimeT maximum;
                                
                                /// <summary>
                                /// Constructor for creating the type instance.
                                /// </summary>
                                public DelayT(string name, VariantFactory varFactory) : 
                                        base(name) {
                                    // Save-data setting, then the two bounds.
                                    this.DefaultSaveData = true;
                                    this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                                    this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                                    // Maximum defaults to the text "800". Minimum gets no SetValue
                                    // call, so it keeps TypeTimeT's own default.
                                    maximum.SetValue("800", null);
                                    this.Fixed = true;
                                }
                                
                                /// <summary>
                                /// Constructor for copying values.
                                /// </summary>
                                public DelayT(DelayT source) : 
                                        base(source) {
                                    // Rebinds both fields to the members that base(source) copied.
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// Constructor for copying values and setting expressions on/off.
                                /// </summary>
                                protected DelayT(DelayT source, bool beginInit, bool excludeExpressions) : 
                                        base(source, beginInit, excludeExpressions) {
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// Only the base initialization runs; no expressions are added.
                                /// </summary>
                                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                    base.DoInit(calcFactory);
                                }
                                
                                /// <summary>
                                /// Keys must match the constructor's Add names. A mismatched type
                                /// fails at the cast.
                                /// </summary>
                                private void SetFields() {
                                    minimum = ((TypeTimeT)(this.Members["Minimum"]));
                                    maximum = ((TypeTimeT)(this.Members["Maximum"]));
                                }
                                
                                /// <summary>
                                /// Returns the cached Minimum, which has no default set in this
                                /// class.
                                /// </summary>
                                TypeTimeT IDelayT.Minimum {
                                    get {
                                        return minimum;
                                    }
                                }

                                TypeTimeT IDelayT.Maximum {
                                    get {
                                        return maximum;
                                    }
                                }
                                /// <summary>
                                /// Returns this node typed as DelayT for holders of the interface.
                                /// </summary>
                                DelayT IDelayT.GetVar() {
                                    return this;
                                }
                            }

                            /// <summary>
                            /// Time bounds with both defaults set: Minimum "1" and Maximum
                            /// "4294967".
                            /// </summary>
                            public class ResolutionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IResolutionT {
                                
                                private TypeTimeT minimum;
                                
                                private TypeTimeT maximum;
                                
                                /// <summary>
                                /// Constructor for creating the type instance.
                                /// </summary>
                                public ResolutionT(string name, VariantFactory varFactory) : 
                                        base(name) {
                                    // Same save-data setting as the other nodes.
                                    this.DefaultSaveData = true;
                                    this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                                    this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                                    // Maximum is set before Minimum here. Both calls run before
                                    // Fixed is set.
                                    maximum.SetValue("4294967", null);
                                    minimum.SetValue("1", null);
                                    // Marked fixed after both bounds hold their defaults.
                                    this.Fixed = true;
                                }
                                
                                /// <summary>
                                /// Constructor for copying values.
                                /// </summary>
                                public ResolutionT(ResolutionT source) : 
                                        base(source) {
                                    // Rebinds the fields after the base copy.
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// Constructor for copying values and setting expressions on/off.
                                /// </summary>
                                protected ResolutionT(ResolutionT source, bool beginInit, bool excludeExpressions) : 
                                        base(source, beginInit, excludeExpressions) {
                                    // Passes the flags to the base, then rebinds.
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// No expressions at this level.
                                /// </summary>
                                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                    base.DoInit(calcFactory);
                                }
                                
                                /// <summary>
                                /// Name-based rebinding, keyed to the constructor's Add names.
                                /// </summary>
                                private void SetFields() {
                                    minimum = ((TypeTimeT)(this.Members["Minimum"]));
                                    maximum = ((TypeTimeT)(this.Members["Maximum"]));
                                }
                                
                                /// <summary>
                                /// Explicit implementation returning the cached Minimum.
                                /// </summary>
                                TypeTimeT IResolutionT.Minimum {
                                    get {
                                        return minimum;
                                    }
                                }

                                TypeTimeT IResolutionT.Maximum {
                                    get {
                                        return maximum;
                                    }
                                }

                                /// <summary>
                                /// Returns this node typed as ResolutionT for holders of
                                /// IResolutionT.
                                /// </summary>
                                ResolutionT IResolutionT.GetVar() {
                                    return this;
                                }
                            }

                            public partial class DurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDurationT {
                                
                                private TypeTimeT minimum;
                                
                                private TypeTimeT maximum;
                                
                                /// <summary>
                                /// Constructor for creating the type instance.
                                /// </summary>
                                public DurationT(string name, VariantFactory varFactory) : 
                                        base(name) {
                                    // Same save-data setting and the same pair of time bounds as
                                    // the sibling trace nodes.
                                    this.DefaultSaveData = true;
                                    this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                                    this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                                    // Maximum defaults to "16000" and Minimum to "1". As in
                                    // ResolutionT, Maximum is set first.
                                    maximum.SetValue("16000", null);
                                    minimum.SetValue("1", null);
                                    this.Fixed = true;
                                }
                                
                                /// <summary>
                                /// Constructor for copying values.
                                /// </summary>
                                public DurationT(DurationT source) : 
                                        base(source) {
                                    // Rebinds both fields to the copied members.
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// Constructor for copying values and setting expressions on/off.
                                /// </summary>
                                protected DurationT(DurationT source, bool beginInit, bool excludeExpressions) : 
                                        base(source, beginInit, excludeExpressions) {
                                    // The flags go to the base constructor; SetFields follows.
                                    this.SetFields();
                                }
                                
                                /// <summary>
                                /// Only the base initialization runs.
                                /// </summary>
                                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                    base.DoInit(calcFactory);
                                }
                                
                                /// <summary>
                                /// Keys must stay in line with the names passed to Add in the
                                /// constructor.
                                /// </summary>
                                private void SetFields() {
                                    minimum = ((TypeTimeT)(this.Members["Minimum"]));
                                    maximum = ((TypeTimeT)(this.Members["Maximum"]));
                                }
                                
                                /// <summary>
                                /// Returns the cached Minimum, which defaults to 1.
                                /// </summary>
                                TypeTimeT IDurationT.Minimum {
                                    get {
                                        return minimum;
                                    }
                                }
                                
                                /// <summary>
                                /// Returns the cached Maximum, which defaults to 16000.
                                /// </summary>
                                TypeTimeT IDurationT.Maximum {
                                    get {
                                        return maximum;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore 108, 628, 1591
