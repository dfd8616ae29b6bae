/*
 * Builds fixed trees of named limit variables for acceleration and force, where each node is a
 * GenBaseComplexVar whose leaves are Minimum and Maximum values. Each concrete type has a building
 * constructor that creates and adds its children under fixed names and then writes constant
 * defaults. It also has two copy constructors that pass the source to the base and then look the
 * children up again in Members by those same names. Some groups override DoInit to attach
 * expressions that tie their limits to a sibling group or to a setpoint path, and callers reach
 * children through explicitly implemented interfaces whose GetVar hands back the concrete object.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface.Process.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
                    {

                        public partial class MeasuredT : GenBaseComplexVar, IMeasuredT {

                            /// <summary>
                            /// Lets code that holds only an IMeasuredT reference get the concrete
                            /// MeasuredT back; it returns the same instance, not a copy.
                            /// </summary>
                            MeasuredT IMeasuredT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Read-only view of a measured feed-constant range; the Minimum and
                        /// Maximum it exposes are implemented by members not declared in this part
                        /// of MeasuredT.
                        /// </summary>
                        [NoSDKDoc]
                        public interface IMeasuredT {

                            /// <summary>
                            /// Lower bound of the measured range, typed as TypeFeedConstantT rather
                            /// than the acceleration or force types used further down.
                            /// </summary>
                            TypeFeedConstantT Minimum { get; }

                            TypeFeedConstantT Maximum { get; }

                            /// <summary>
                            /// Returns the concrete MeasuredT so callers can reach members that
                            /// this interface does not expose.
                            /// </summary>
                            MeasuredT GetVar();
                        }


                        /// <summary>
                        /// This ITechnicalT is nested in FeedConstantT and uses TypeFeedConstantT
                        /// bounds; it is a separate type from the ITechnicalT nested in
                        /// AccelerationT, which uses TypeAccelerationT, so the enclosing class
                        /// decides which one a reference means.
                        /// </summary>
                        [NoSDKDoc]
                        public interface ITechnicalT {

                            /// <summary>
                            /// Lower technical bound of the feed constant.
                            /// </summary>
                            TypeFeedConstantT Minimum { get; }

                            TypeFeedConstantT Maximum { get; }

                            /// <summary>
                            /// Hands back the concrete TechnicalT that implements this view.
                            /// </summary>
                            TechnicalT GetVar();
                        }
                    }

                    /// <summary>
                    /// Groups four acceleration ranges under one node: Technical holds wide
                    /// constant bounds, User and DirectMode take their maximum from a setpoint path
                    /// and their minimum from Technical, and UserNegative mirrors User's maximum as
                    /// a symmetric range.
                    /// </summary>
                    [NoSDKDoc]
                    public class AccelerationT : GenBaseComplexVar, IAccelerationT
                    {
                        /// <summary>
                        /// These four fields cache the children that are also held in Members, so
                        /// the interface getters avoid a lookup by name; SetFields must refill them
                        /// after every copy.
                        /// </summary>
                        private TechnicalT technical;
                        private UserT user;
                        private DirectModeT directMode;
                        private UserNegativeT userNegative;

                        /// <summary>
                        /// Child names passed here are the keys that SetFields later reads from
                        /// Members, and the expressions in the nested DoInit methods refer to
                        /// Technical and User by these names, so renaming one breaks both.
                        /// </summary>
                        public AccelerationT(String name, VariantFactory varFactory)
                                : base(name)
                        {


                            // Set before any child is added, so the flag is already in place while
                            // the members are being registered.
                            DefaultSaveData = true;

                            // Each child is assigned to its field and registered with Add in one
                            // expression, so the cached field and the member entry point to the
                            // same object.
                            Add(technical = new TechnicalT("Technical", varFactory));

                            Add(user = new UserT("User", varFactory));

                            Add(directMode = new DirectModeT("DirectMode", varFactory));

                            Add(userNegative = new UserNegativeT("UserNegative", varFactory));

                            // Set only after all four children have been added.
                            Fixed = true;
                        }

                        /// <summary>
                        /// The base constructor copies the source's members, and SetFields then
                        /// points the cached fields at those copied members; without this call the
                        /// fields would stay null and every interface getter would return null.
                        /// </summary>
                        public AccelerationT(AccelerationT source) 
                            : base(source)
                        {



                            SetFields();
                        }

                        /// <summary>
                        /// Same rebinding as the public copy constructor, but with the beginInit
                        /// and excludeExpressions flags forwarded to the base unchanged.
                        /// </summary>
                        protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {



                            SetFields();
                        }



                        /// <summary>
                        /// Fetches each child by the name used at construction and casts it to its
                        /// concrete type; if a member under that name has a different type, the
                        /// cast throws InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            technical = (TechnicalT)Members["Technical"];
                            user = (UserT)Members["User"];
                            directMode = (DirectModeT)Members["DirectMode"];
                            userNegative = (UserNegativeT)Members["UserNegative"];
                        }


                        /// <summary>
                        /// Explicit interface implementation, so Technical is reachable only
                        /// through an IAccelerationT reference, never through an AccelerationT
                        /// variable directly.
                        /// </summary>
                        ITechnicalT IAccelerationT.Technical { get {
                            return technical;
                        } }


                        IUserT IAccelerationT.User { get {
                            return user;
                        } }


                        IDirectModeT IAccelerationT.DirectMode { get {
                            return directMode;
                        } }


                        IUserNegativeT IAccelerationT.UserNegative { get {
                            return userNegative;
                        } }

                        /// <summary>
                        /// Returns this instance itself, letting interface holders reach the
                        /// concrete class and its nested types.
                        /// </summary>
                        AccelerationT IAccelerationT.GetVar() {
                            return this;
                        }

                        /// <summary>
                        /// The widest acceleration range, which has fixed constant bounds and
                        /// attaches no expressions; User and DirectMode take their minimum from the
                        /// Minimum stored here.
                        /// </summary>
                        [NoSDKDoc]
                        public class TechnicalT : GenBaseComplexVar, ITechnicalT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;

                            public TechnicalT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                DefaultSaveData = true;
                                // Each bound is created with a fixed name and registered at once,
                                // because SetFields and the expressions in sibling groups find it
                                // by that name.
                                minimum = new TypeAccelerationT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeAccelerationT("Maximum", varFactory);
                                Add(maximum);
                                // The defaults are written after both members are added; they are
                                // equal in magnitude and opposite in sign, and their magnitude
                                // equals Int32.MaxValue.
                                maximum.SetValue("2147483647.0", null);
                                minimum.SetValue("-2147483647.0", null);



                                // Fixed is set only once both bounds exist and hold their
                                // defaults.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Public copy; SetFields rebinds minimum and maximum to the copied
                            /// members.
                            /// </summary>
                            public TechnicalT(TechnicalT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// Adds nothing beyond the base call, so these bounds keep the constant
                            /// defaults written in the constructor rather than following any
                            /// expression.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both bounds by name after a copy, so the interface getters
                            /// return the copied members and not those of the source.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeAccelerationT)Members["Minimum"];
                                maximum = (TypeAccelerationT)Members["Maximum"];
                            }


                            /// <summary>
                            /// Exposed only through ITechnicalT, like every bound accessor in this
                            /// file.
                            /// </summary>
                            TypeAccelerationT ITechnicalT.Minimum { get {
                                return minimum;
                            } }


                            TypeAccelerationT ITechnicalT.Maximum { get {
                                return maximum;
                            } }

                            TechnicalT ITechnicalT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// A range derived entirely from User: both bounds are set by expressions
                        /// in DoInit, and the constructor writes no defaults for them.
                        /// </summary>
                        [NoSDKDoc]
                        public class UserNegativeT : GenBaseComplexVar, IUserNegativeT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;

                            /// <summary>
                            /// Unlike TechnicalT, this constructor calls no SetValue; until DoInit
                            /// attaches the expressions, both bounds hold whatever
                            /// TypeAccelerationT starts with.
                            /// </summary>
                            public UserNegativeT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                DefaultSaveData = true;
                                minimum = new TypeAccelerationT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeAccelerationT("Maximum", varFactory);
                                Add(maximum);
                                Fixed = true;
                            }

                            public UserNegativeT(UserNegativeT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected UserNegativeT(UserNegativeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// The base call runs first, and then the two expressions are attached
                            /// to the fields that the constructor or SetFields bound.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Read from this Maximum, the two parent steps climb past
                                // UserNegative to Acceleration, so the path names the sibling User
                                // group's Maximum; for example, if User.Maximum evaluates to 5000,
                                // this Maximum is also 5000.
                                maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
                                // The leading minus negates the same source value, so with
                                // User.Maximum at 5000 this Minimum becomes -5000 and the range
                                // stays symmetric around zero.
                                minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Same name-based rebinding as in the other groups; the names must
                            /// match those added in the constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeAccelerationT)Members["Minimum"];
                                maximum = (TypeAccelerationT)Members["Maximum"];
                            }


                            /// <summary>
                            /// Lower bound of the mirrored range, always the negative of User's
                            /// maximum once DoInit has run.
                            /// </summary>
                            TypeAccelerationT IUserNegativeT.Minimum { get {
                                return minimum;
                            } }


                            TypeAccelerationT IUserNegativeT.Maximum { get {
                                return maximum;
                            } }

                            UserNegativeT IUserNegativeT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// The user-adjustable acceleration range: its upper bound follows a
                        /// setpoint path, its lower bound follows Technical, and UserNegative
                        /// copies its Maximum.
                        /// </summary>
                        [NoSDKDoc]
                        public class UserT : GenBaseComplexVar, IUserT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;

                            public UserT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                // No constant defaults are written here; both bounds get their
                                // values from the expressions attached in DoInit.
                                DefaultSaveData = true;
                                minimum = new TypeAccelerationT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeAccelerationT("Maximum", varFactory);
                                Add(maximum);
                                Fixed = true;
                            }

                            public UserT(UserT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected UserT(UserT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// Two expressions link this group to values elsewhere, so a change in
                            /// the setpoint or in Technical.Minimum is reflected in these bounds
                            /// through the expressions.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // This path starts at CmmoBase instead of climbing with parent, so
                                // it names a setpoint outside the Limits subtree instead of a
                                // sibling group.
                                maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration}", calcFactory);
                                // Two parent steps lead from this Minimum up to Acceleration, so
                                // this reads Technical's Minimum; with the constructor default
                                // there, it takes the negative of Int32.MaxValue.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both bounds after a copy so the getters and any later DoInit
                            /// call act on the copied members.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeAccelerationT)Members["Minimum"];
                                maximum = (TypeAccelerationT)Members["Maximum"];
                            }


                            /// <summary>
                            /// Lower user bound, tied to Technical.Minimum by the expression in
                            /// DoInit.
                            /// </summary>
                            TypeAccelerationT IUserT.Minimum { get {
                                return minimum;
                            } }


                            /// <summary>
                            /// Upper user bound; UserNegative reads this member through its parent
                            /// path.
                            /// </summary>
                            TypeAccelerationT IUserT.Maximum { get {
                                return maximum;
                            } }

                            UserT IUserT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Uses the same sources as UserT, with Technical.Minimum for the lower
                        /// bound and the common setpoint acceleration for the upper bound, but it
                        /// is a separate group, so its values can be read apart from User.
                        /// </summary>
                        [NoSDKDoc]
                        public class DirectModeT : GenBaseComplexVar, IDirectModeT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;

                            public DirectModeT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                // As in UserT, no SetValue defaults are written; DoInit supplies
                                // both bounds.
                                DefaultSaveData = true;
                                minimum = new TypeAccelerationT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeAccelerationT("Maximum", varFactory);
                                Add(maximum);
                                Fixed = true;
                            }

                            public DirectModeT(DirectModeT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// The expressions here are attached Minimum first and Maximum second,
                            /// the reverse of UserT; the two bounds do not refer to each other.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Two parent steps from this Minimum reach Acceleration, so this
                                // follows Technical.Minimum as UserT does.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Same setpoint path as UserT's Maximum, so both groups share one
                                // upper acceleration limit.
                                maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds the cached bounds by name after a copy.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeAccelerationT)Members["Minimum"];
                                maximum = (TypeAccelerationT)Members["Maximum"];
                            }


                            TypeAccelerationT IDirectModeT.Minimum { get {
                                return minimum;
                            } }


                            TypeAccelerationT IDirectModeT.Maximum { get {
                                return maximum;
                            } }

                            DirectModeT IDirectModeT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// View onto AccelerationT.TechnicalT with TypeAccelerationT bounds; it is
                        /// not the FeedConstantT interface of the same name.
                        /// </summary>
                        [NoSDKDoc]
                        public interface ITechnicalT {

                            TypeAccelerationT Minimum { get; }

                            TypeAccelerationT Maximum { get; }

                            TechnicalT GetVar();
                        }

                        /// <summary>
                        /// View onto the mirrored range derived from User.Maximum.
                        /// </summary>
                        [NoSDKDoc]
                        public interface IUserNegativeT {

                            TypeAccelerationT Minimum { get; }

                            TypeAccelerationT Maximum { get; }

                            UserNegativeT GetVar();
                        }

                        /// <summary>
                        /// View onto the user range; IAccelerationT.User returns this type.
                        /// </summary>
                        [NoSDKDoc]
                        public interface IUserT {

                            TypeAccelerationT Minimum { get; }

                            TypeAccelerationT Maximum { get; }

                            UserT GetVar();
                        }

                        /// <summary>
                        /// View onto the direct-mode range, which has the same shape as IUserT but
                        /// is a distinct type.
                        /// </summary>
                        [NoSDKDoc]
                        public interface IDirectModeT {

                            TypeAccelerationT Minimum { get; }

                            TypeAccelerationT Maximum { get; }

                            DirectModeT GetVar();
                        }
                    }

                    [NoSDKDoc]
                    public partial class ForceT : GenBaseComplexVar, IForceT
                    {
                        /// <summary>
                        /// Unlike AccelerationT, this group has its own Minimum and Maximum besides
                        /// three nested ranges.
                        /// </summary>
                        private TypeForceT minimum;
                        private TypeForceT maximum;
                        private ForceRecordT forceRecord;
                        private TraceT trace;
                        private HomingT homing;

                        /// <summary>
                        /// Children are added in this order: Minimum, Maximum, ForceRecord, Trace,
                        /// Homing; SetFields looks up all five by these names.
                        /// </summary>
                        public ForceT(String name, VariantFactory varFactory)
                                : base(name)
                        {


                            DefaultSaveData = true;
                            minimum = new TypeForceT("Minimum", varFactory);
                            Add(minimum);
                            maximum = new TypeForceT("Maximum", varFactory);
                            Add(maximum);
                            // Each nested range writes its own defaults in its constructor, so
                            // they are already set when Add registers them.
                            Add(forceRecord = new ForceRecordT("ForceRecord", varFactory));

                            Add(trace = new TraceT("Trace", varFactory));

                            Add(homing = new HomingT("Homing", varFactory));

                            // Only the upper bound gets a default at this level, and it is written
                            // after all five children are added; this code sets no value for the
                            // lower bound.
                            maximum.SetValue("100.0", null);

                            // Set after every child is added and the default is written.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor; SetFields restores all five cached references from the
                        /// copied members.
                        /// </summary>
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
                        /// No expressions are attached, so none of this group's bounds or its
                        /// nested ranges are linked to other values by this code.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds the two bounds and the three nested groups by name, casting each
                        /// one to its concrete type.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeForceT)Members["Minimum"];
                            maximum = (TypeForceT)Members["Maximum"];
                            forceRecord = (ForceRecordT)Members["ForceRecord"];
                            trace = (TraceT)Members["Trace"];
                            homing = (HomingT)Members["Homing"];
                        }


                        /// <summary>
                        /// Top-level lower force bound, which keeps whatever TypeForceT starts
                        /// with, since this code sets no default for it.
                        /// </summary>
                        TypeForceT IForceT.Minimum { get {
                            return minimum;
                        } }


                        TypeForceT IForceT.Maximum { get {
                            return maximum;
                        } }


                        /// <summary>
                        /// Returns the nested ForceRecord range, which is reachable only through an
                        /// IForceT reference.
                        /// </summary>
                        IForceRecordT IForceT.ForceRecord { get {
                            return forceRecord;
                        } }


                        ITraceT IForceT.Trace { get {
                            return trace;
                        } }


                        IHomingT IForceT.Homing { get {
                            return homing;
                        } }

                        /// <summary>
                        /// Returns this instance, so callers holding an IForceT can reach the
                        /// concrete type.
                        /// </summary>
                        ForceT IForceT.GetVar() {
                            return this;
                        }

                        /// <summary>
                        /// A symmetric force range with constant defaults and no expressions.
                        /// </summary>
                        [NoSDKDoc]
                        public class TraceT : GenBaseComplexVar, ITraceT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public TraceT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                DefaultSaveData = true;
                                minimum = new TypeForceT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeForceT("Maximum", varFactory);
                                Add(maximum);
                                // The defaults give a span of 200, running from -100 to 100.
                                maximum.SetValue("100.0", null);
                                minimum.SetValue("-100.0", null);



                                Fixed = true;
                            }

                            public TraceT(TraceT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// No expressions are attached, so the constructor defaults stay in
                            /// effect unless something else sets them.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Name-based rebinding after a copy.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }


                            TypeForceT ITraceT.Minimum { get {
                                return minimum;
                            } }


                            TypeForceT ITraceT.Maximum { get {
                                return maximum;
                            } }

                            TraceT ITraceT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Force range whose defaults are both positive, unlike the symmetric Trace
                        /// and ForceRecord ranges.
                        /// </summary>
                        [NoSDKDoc]
                        public class HomingT : GenBaseComplexVar, IHomingT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public HomingT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                DefaultSaveData = true;
                                minimum = new TypeForceT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeForceT("Maximum", varFactory);
                                Add(maximum);
                                // The upper default matches the ones in Trace, ForceRecord and the
                                // parent ForceT.
                                maximum.SetValue("100.0", null);
                                // The lower default is positive, so the range spans 50 to 100, a
                                // width of 50, and zero lies outside it.
                                minimum.SetValue("50.0", null);



                                Fixed = true;
                            }

                            public HomingT(HomingT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected HomingT(HomingT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// Adds nothing beyond the base call, so the 50 to 100 defaults are not
                            /// linked to any other value by this code.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both bounds by name after a copy.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }


                            TypeForceT IHomingT.Minimum { get {
                                return minimum;
                            } }


                            TypeForceT IHomingT.Maximum { get {
                                return maximum;
                            } }

                            HomingT IHomingT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Symmetric force range with the same defaults as TraceT, kept as a
                        /// separate group so each can be stored and changed on its own.
                        /// </summary>
                        [NoSDKDoc]
                        public class ForceRecordT : GenBaseComplexVar, IForceRecordT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public ForceRecordT(String name, VariantFactory varFactory)
                                    : base(name)
                            {


                                DefaultSaveData = true;
                                minimum = new TypeForceT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeForceT("Maximum", varFactory);
                                Add(maximum);
                                // Written after both Add calls, in the same order as TraceT: the
                                // maximum first, then the minimum.
                                maximum.SetValue("100.0", null);
                                minimum.SetValue("-100.0", null);



                                Fixed = true;
                            }

                            public ForceRecordT(ForceRecordT source)
                                : base(source)
                            {



                                SetFields();
                            }

                            protected ForceRecordT(ForceRecordT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {



                                SetFields();
                            }

                            /// <summary>
                            /// No expressions are attached, so both bounds keep their constant
                            /// defaults.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Restores the cached bounds from Members; the names must match the
                            /// ones used in the constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }


                            TypeForceT IForceRecordT.Minimum { get {
                                return minimum;
                            } }


                            TypeForceT IForceRecordT.Maximum { get {
                                return maximum;
                            } }

                            ForceRecordT IForceRecordT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Read-only view of the ForceRecord range, with TypeForceT bounds.
                        /// </summary>
                        [NoSDKDoc]
                        public interface IForceRecordT {

                            /// <summary>
                            /// Defaults to -100 through the ForceRecordT constructor.
                            /// </summary>
                            TypeForceT Minimum { get; }

                            TypeForceT Maximum { get; }

                            /// <summary>
                            /// Returns the concrete ForceRecordT behind this view.
                            /// </summary>
                            ForceRecordT GetVar();
                        }
                    }
                }
            }
        }
    }
}
