/*
 * Builds a fixed tree of position-limit data for the editor. PositionT owns ten named child
 * structures, and each of the eight child types defined here holds a Minimum and a Maximum
 * TypePositionT member. The naming constructors create every child through the shared
 * VariantFactory, add it to the base member collection under a fixed key and keep a typed
 * reference in a private field. Copy constructors let the base class build the members and then
 * re-read the fields by key through SetFields. The children that override DoInit bind their bounds
 * to expressions that name the Technical sibling, and interface members return the cached fields.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TornetorProjectGenerator.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT
            {
                public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ILimitsT
                {
                    /// <summary>
                    /// Structure with position limits.
                    /// </summary>
                    public partial class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPositionT
                    {
                        /// <summary>
                        /// Typed shortcuts to the ten children held in the base member collection.
                        /// The naming constructor sets them as each child is added, and SetFields
                        /// sets them after a copy. The explicit interface properties below return
                        /// them directly, so they must never be left unset.
                        /// </summary>
                        private TechnicalT technical;
                        private MessagesT messages;
                        private TraceT trace;
                        private AxisZeroPointT axisZeroPoint;
                        private FollowingErrorT followingError;
                        private SoftwareLimitNegativeT softwareLimitNegative;
                        private SoftwareLimitPositiveT softwareLimitPositive;
                        private RecordMaximumDistanceT recordMaximumDistance;
                        private AbsoluteT absolute;
                        private RelativeT relative;

                        /// <summary>
                        /// Constructor.
                        /// </summary>
                        /// <param name="name">Name of this member.</param>
                        /// <param name="varFactory">Factory to create new variables.</param>
                        public PositionT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // DefaultSaveData is set on the container before any child is added,
                            // and each child type below sets it on itself in its own constructor
                            // in the same way.
                            base.DefaultSaveData = true;
                            // Each child is created with the same string that SetFields later uses
                            // as a key into base.Members. A name changed here must be changed
                            // there too, or the lookup will not find the child. All children share
                            // the one varFactory passed in.
                            base.Add(technical = new TechnicalT("Technical", varFactory));
                            base.Add(messages = new MessagesT("Messages", varFactory));
                            base.Add(trace = new TraceT("Trace", varFactory));
                            base.Add(axisZeroPoint = new AxisZeroPointT("AxisZeroPoint", varFactory));
                            base.Add(followingError = new FollowingErrorT("FollowingError", varFactory));
                            base.Add(softwareLimitNegative = new SoftwareLimitNegativeT("SoftwareLimitNegative", varFactory));
                            base.Add(softwareLimitPositive = new SoftwareLimitPositiveT("SoftwareLimitPositive", varFactory));
                            base.Add(recordMaximumDistance = new RecordMaximumDistanceT("RecordMaximumDistance", varFactory));
                            base.Add(absolute = new AbsoluteT("Absolute", varFactory));
                            base.Add(relative = new RelativeT("Relative", varFactory));
                            // Fixed is set only after all ten children are in the collection. The
                            // copy constructors do not set it themselves.
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public PositionT(PositionT source)
                            : base(source)
                        {
                            // A copied instance runs no field assignments of its own, so its
                            // private fields start out null even though the base copy gives it
                            // members. SetFields re-binds them to the copy's own children. Without
                            // this call, every interface property on the copy would return null.
                            SetFields();
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source variable</param>
                        /// <param name="beginInit">Indicates if initialization has to be started</param>
                        /// <param name="excludeExpressions">If true all expressions will be removed</param>
                        protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same re-binding as the public copy constructor. The beginInit and
                            // excludeExpressions flags are only passed on to the base constructor,
                            // so which expressions survive the copy is decided there and not in
                            // this class.
                            SetFields();
                        }


                        /// <summary>
                        /// Looks up each child by the key used in the naming constructor and casts
                        /// it to its concrete type. A member under that key of another type makes
                        /// the cast throw InvalidCastException, so every key and type here must
                        /// stay paired with the matching Add call.
                        /// </summary>
                        private void SetFields()
                        {
                            technical = (TechnicalT)base.Members["Technical"];
                            messages = (MessagesT)base.Members["Messages"];
                            trace = (TraceT)base.Members["Trace"];
                            axisZeroPoint = (AxisZeroPointT)base.Members["AxisZeroPoint"];
                            followingError = (FollowingErrorT)base.Members["FollowingError"];
                            softwareLimitNegative = (SoftwareLimitNegativeT)base.Members["SoftwareLimitNegative"];
                            softwareLimitPositive = (SoftwareLimitPositiveT)base.Members["SoftwareLimitPositive"];
                            recordMaximumDistance = (RecordMaximumDistanceT)base.Members["RecordMaximumDistance"];
                            absolute = (AbsoluteT)base.Members["Absolute"];
                            relative = (RelativeT)base.Members["Relative"];
                        }

                        /// <summary>
                        /// Explicit interface properties expose the children only through their
                        /// interfaces and return the cached fields without a lookup. Code holding a
                        /// PositionT reference rather than IPositionT needs a cast to call them.
                        /// </summary>
                        ITechnicalT IPositionT.Technical { get { return technical; } }
                        IMessagesT IPositionT.Messages { get { return messages; } }
                        ITraceT IPositionT.Trace { get { return trace; } }
                        IAxisZeroPointT IPositionT.AxisZeroPoint { get { return axisZeroPoint; } }
                        IFollowingErrorT IPositionT.FollowingError { get { return followingError; } }
                        ISoftwareLimitNegativeT IPositionT.SoftwareLimitNegative { get { return softwareLimitNegative; } }
                        ISoftwareLimitPositiveT IPositionT.SoftwareLimitPositive { get { return softwareLimitPositive; } }
                        IRecordMaximumDistanceT IPositionT.RecordMaximumDistance { get { return recordMaximumDistance; } }
                        IAbsoluteT IPositionT.Absolute { get { return absolute; } }
                        IRelativeT IPositionT.Relative { get { return relative; } }

                        /// <summary>
                        /// Gives a caller that holds only IPositionT the concrete PositionT. It
                        /// returns the same instance, not a copy, so changes made through it affect
                        /// this tree.
                        /// </summary>
                        PositionT IPositionT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Pair of Minimum and Maximum positions whose values are bound by
                        /// expression to the Technical child of the enclosing PositionT. Its
                        /// fields, constructors and SetFields follow the same pattern as PositionT
                        /// on a smaller scale.
                        /// </summary>
                        public class AxisZeroPointT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAxisZeroPointT
                        {
                            /// <summary>
                            /// Cached references to the two bounds, kept in step with base.Members
                            /// by the naming constructor and by SetFields.
                            /// </summary>
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public AxisZeroPointT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                // The assignment chain stores each new bound in its field before
                                // Add puts it into the member collection under "Minimum" or
                                // "Maximum".
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public AxisZeroPointT(AxisZeroPointT source)
                                : base(source)
                            {
                                // A copy gets its members from the base class, so the fields are
                                // re-read by key. Without this, minimum and maximum would stay
                                // null, and DoInit, if run on the copy, would throw
                                // NullReferenceException on the first AddExpression.
                                SetFields();
                            }
                            protected AxisZeroPointT(AxisZeroPointT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Runs the base initialization first, then attaches one expression to
                            /// each bound. Read as a path from a bound, parent is this
                            /// AxisZeroPointT and parent.parent is the enclosing PositionT. Minimum
                            /// is then tied to Technical.Minimum, and Maximum to Technical.Maximum,
                            /// of that same PositionT.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Relies on the minimum field already being set, which both kinds
                                // of constructor guarantee before initialization can run.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                            /// <summary>
                            /// Keys must match the strings passed to the TypePositionT constructors
                            /// above.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            /// <summary>
                            /// Unlike PositionT's children, the bounds are handed out as the
                            /// concrete TypePositionT rather than through an interface.
                            /// </summary>
                            TypePositionT IAxisZeroPointT.Minimum { get { return minimum; } }
                            TypePositionT IAxisZeroPointT.Maximum { get { return maximum; } }

                            /// <summary>
                            /// Returns this same instance in its concrete type.
                            /// </summary>
                            AxisZeroPointT IAxisZeroPointT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Same two-bound structure as AxisZeroPointT, with both bounds tied to the
                        /// Technical limits of the enclosing PositionT.
                        /// </summary>
                        public class TraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITraceT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public TraceT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public TraceT(TraceT source)
                                : base(source)
                            {
                                // Re-binds the fields to the copy's own Minimum and Maximum
                                // members, which the base copy constructor created.
                                SetFields();
                            }
                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Maximum is given its expression before Minimum here, the reverse of
                            /// AxisZeroPointT. Each call targets its own member, and both paths
                            /// reach the Technical child two levels up.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT ITraceT.Minimum { get { return minimum; } }
                            TypePositionT ITraceT.Maximum { get { return maximum; } }

                            TraceT ITraceT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Another Minimum and Maximum pair built, copied and initialized the same
                        /// way as AxisZeroPointT.
                        /// </summary>
                        public class SoftwareLimitNegativeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ISoftwareLimitNegativeT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public SoftwareLimitNegativeT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public SoftwareLimitNegativeT(SoftwareLimitNegativeT source)
                                : base(source)
                            {
                                // Without this re-binding, the fields of a copy would stay null
                                // while its members exist in the base collection.
                                SetFields();
                            }
                            protected SoftwareLimitNegativeT(SoftwareLimitNegativeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// After base initialization, ties both bounds to the matching
                            /// Technical bound of the enclosing PositionT. With Technical at -500
                            /// and 500, this pair would evaluate to -500 and 500.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT ISoftwareLimitNegativeT.Minimum { get { return minimum; } }
                            TypePositionT ISoftwareLimitNegativeT.Maximum { get { return maximum; } }

                            /// <summary>
                            /// Returns this same instance in its concrete type.
                            /// </summary>
                            SoftwareLimitNegativeT ISoftwareLimitNegativeT.GetVar() { return this; }

                        }
                        /// <summary>
                        /// Minimum and Maximum pair with the same construction, copy and
                        /// initialization pattern as its siblings.
                        /// </summary>
                        public class RecordMaximumDistanceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRecordMaximumDistanceT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public RecordMaximumDistanceT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public RecordMaximumDistanceT(RecordMaximumDistanceT source)
                                : base(source)
                            {
                                // Re-reads both bounds by key from the copied member collection.
                                SetFields();
                            }
                            protected RecordMaximumDistanceT(RecordMaximumDistanceT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Ties Maximum, then Minimum, to the matching Technical bound two
                            /// parents up, after the base initialization has run.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT IRecordMaximumDistanceT.Minimum { get { return minimum; } }
                            TypePositionT IRecordMaximumDistanceT.Maximum { get { return maximum; } }

                            RecordMaximumDistanceT IRecordMaximumDistanceT.GetVar() { return this; }
                        }
                        /// <summary>
                        /// Minimum and Maximum pair bound to the Technical limits in the same way
                        /// as AxisZeroPointT.
                        /// </summary>
                        public class AbsoluteT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAbsoluteT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public AbsoluteT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public AbsoluteT(AbsoluteT source)
                                : base(source)
                            {
                                // Re-binds the fields after the base copy so that the interface
                                // properties return the copy's own bounds.
                                SetFields();
                            }
                            protected AbsoluteT(AbsoluteT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Both bounds take their expressions from the Technical child of the
                            /// enclosing PositionT. Maximum is set first, and each call targets its
                            /// own member.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT IAbsoluteT.Minimum { get { return minimum; } }
                            TypePositionT IAbsoluteT.Maximum { get { return maximum; } }

                            AbsoluteT IAbsoluteT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Unlike the other pairs in this file, only Maximum follows the Technical
                        /// limit. Minimum is given the constant expression 0, so this range starts
                        /// at zero rather than at Technical.Minimum.
                        /// </summary>
                        public class FollowingErrorT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IFollowingErrorT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public FollowingErrorT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public FollowingErrorT(FollowingErrorT source)
                                : base(source)
                            {
                                // Re-reads the bounds by key. DoInit below dereferences both
                                // fields, so they must be set on a copy as well.
                                SetFields();
                            }
                            protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // With Technical.Minimum at -500 and Technical.Maximum at 500,
                                // this pair would evaluate to 0 and 500, while AxisZeroPointT
                                // would evaluate to -500 and 500.
                                minimum.AddExpression("0", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT IFollowingErrorT.Minimum { get { return minimum; } }
                            TypePositionT IFollowingErrorT.Maximum { get { return maximum; } }

                            FollowingErrorT IFollowingErrorT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// Minimum and Maximum pair with the same pattern as
                        /// SoftwareLimitNegativeT, also tied to both Technical bounds.
                        /// </summary>
                        public class SoftwareLimitPositiveT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ISoftwareLimitPositiveT
                        {
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public SoftwareLimitPositiveT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public SoftwareLimitPositiveT(SoftwareLimitPositiveT source)
                                : base(source)
                            {
                                // Re-binds the fields to the copy's own members, as in every
                                // sibling type.
                                SetFields();
                            }
                            protected SoftwareLimitPositiveT(SoftwareLimitPositiveT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Runs the base initialization, then ties Maximum and Minimum to the
                            /// matching Technical bound two parents up.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypePositionT)base.Members["Minimum"];
                                maximum = (TypePositionT)base.Members["Maximum"];
                            }
                            TypePositionT ISoftwareLimitPositiveT.Minimum { get { return minimum; } }
                            TypePositionT ISoftwareLimitPositiveT.Maximum { get { return maximum; } }

                            SoftwareLimitPositiveT ISoftwareLimitPositiveT.GetVar() { return this; }
                        }

                        public partial class MessagesT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IMessagesT
                        {
                            /// <summary>
                            /// MessagesT holds the same Minimum and Maximum pair as its siblings.
                            /// The constructors below bind no expressions to those bounds.
                            /// </summary>
                            private TypePositionT minimum;
                            private TypePositionT maximum;
                            public MessagesT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                TypePositionT e;
                                base.Add(minimum = e = new TypePositionT("Minimum", varFactory));
                                base.Add(maximum = e = new TypePositionT("Maximum", varFactory));
                                base.Fixed = true;
                            }
                            public MessagesT(MessagesT source)
                                : base(source)
                            {
                                // Re-binds the fields after the base copy, as in the sibling
                                // types, so that the cached references point at this copy's
                                // members.
                                SetFields();
                            }
                            protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                        }
                    }
                }
            }
        }
    }
}
