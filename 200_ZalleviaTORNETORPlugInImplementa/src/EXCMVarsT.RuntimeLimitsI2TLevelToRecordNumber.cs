/*
 * Builds a tree of limit variables in which each group holds a Minimum and a Maximum child of one
 * typed variable: the I2T level, mass, warning/error, temperature and record number groups hold
 * the pair directly, and the velocity group nests five such pairs. Each naming constructor creates
 * the children, adds them, writes any default through SetValue and sets Fixed last. The copy
 * constructors rebuild the cached fields from Members by name through SetFields. DoInit attaches
 * path expressions, so the homing, trace and user-negative velocity bounds follow User.Maximum,
 * and User follows a setpoint restriction and Technical.Minimum. Callers reach children through
 * explicit interface members.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.Drives.UI;
using System.Diagnostics;
using Zallevia.Common;
using Zallevia.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FhppPlus;
using Zallevia.MultiVariant;
using Zallevia.MultiVariant.SoftMotion;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region Nested type: CmmoBaseT

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region Nested type: RuntimeT

            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                #region Nested type: LimitsT

                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    #region Nested type: I2TLevelT

                    public partial class I2TLevelT : GenBaseComplexVar, II2TLevelT
                    {
                        /// <summary>
                        /// Naming constructor that builds the pair from scratch; varFactory is
                        /// passed on to each child so it can create its own value storage.
                        /// </summary>
                        public I2TLevelT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Set first, before any child exists, so the group is flagged for
                            // default saving during the whole build.
                            DefaultSaveData = true;
                            // Minimum is added before Maximum, so Members holds them in that
                            // order; SetFields later looks both up by these exact names, so
                            // renaming one here without the other breaks every copy.
                            minimum = new TypeI2TLevelT("Minimum", varFactory);
                            base.Add(minimum);
                            maximum = new TypeI2TLevelT("Maximum", varFactory);
                            base.Add(maximum);

                            // Only the upper bound gets a default; Minimum keeps whatever initial
                            // value TypeI2TLevelT gives it. The value is passed as a string and
                            // the second argument is null, the same pattern every group in this
                            // file uses.
                            maximum.SetValue("1000", null);


                            // Set as the last step, after every Add and default value, matching
                            // the order used by every naming constructor here.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor; the base call builds the copy's content, and SetFields
                        /// then points the cached fields at the entries held in Members.
                        /// </summary>
                        public I2TLevelT(I2TLevelT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Copy variant that forwards the begin-init and exclude-expressions flags
                        /// to the base; the fields are rebound the same way as in the public copy
                        /// constructor.
                        /// </summary>
                        protected I2TLevelT(I2TLevelT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing after the base step, so the I2T bounds carry no expressions
                        /// and change only through direct values.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Casts the Members entries back to their concrete type; if a stored
                        /// member had another type the cast would throw InvalidCastException, so
                        /// the names and types must match those used in the naming constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeI2TLevelT)Members["Minimum"];
                            maximum = (TypeI2TLevelT)Members["Maximum"];
                        }

                        #region II2TLevelT Members

                        /// <summary>
                        /// Explicit implementation, so Minimum and Maximum are only visible through
                        /// the II2TLevelT interface, not on the class itself.
                        /// </summary>
                        TypeI2TLevelT II2TLevelT.Minimum => minimum;

                        TypeI2TLevelT II2TLevelT.Maximum => maximum;


                        #region I2TLevelT II2TLevelT.GetVar()

                        /// <summary>
                        /// Returns the object itself, giving interface holders a way back to the
                        /// concrete I2TLevelT and its base-class API.
                        /// </summary>
                        I2TLevelT II2TLevelT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion
                    }

                    #endregion
                    #region Nested type: VelocityT

                    /// <summary>
                    /// Velocity group with five bound pairs: Technical, User, UserNegative, Trace
                    /// and Homing. Their expressions reference each other through parent paths, so
                    /// the five must stay siblings under this one parent for those paths to
                    /// resolve.
                    /// </summary>
                    [TypeId("{6D72C218-17C5-49E0-A0D0-6AC8145825D3}")]
                    public class VelocityT : GenBaseComplexVar, IVelocityT
                    {
                        /// <summary>
                        /// Cached references to the five children; the naming constructor fills
                        /// them as it creates the children, and SetFields fills them on every copy.
                        /// </summary>
                        private HomingT homing;
                        private TechnicalT technical;
                        private TraceT trace;
                        private UserNegativeT userNegative;
                        private UserT user;

                        /// <summary>
                        /// Creates the five sub-groups in a fixed order; only the names matter for
                        /// SetFields and for the parent.parent paths in the children's expressions.
                        /// </summary>
                        public VelocityT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            // Technical is added first; User.Minimum later takes its value from
                            // Technical.Minimum through an expression.
                            technical = new TechnicalT("Technical", varFactory);
                            Add(technical);
                            user = new UserT("User", varFactory);
                            Add(user);
                            userNegative = new UserNegativeT("UserNegative", varFactory);
                            Add(userNegative);
                            trace = new TraceT("Trace", varFactory);
                            Add(trace);
                            homing = new HomingT("Homing", varFactory);
                            Add(homing);
                            // Set only after all five children have been added.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds the five cached fields from Members after the base copy, so the
                        /// interface properties return the copy's children rather than null.
                        /// </summary>
                        public VelocityT(VelocityT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Flag-forwarding copy; with excludeExpressions set, the children's DoInit
                        /// expressions are the part that may be left out of the copy.
                        /// </summary>
                        protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Each lookup name must equal the name given in the naming constructor,
                        /// and each cast must match the type created there.
                        /// </summary>
                        private void SetFields()
                        {
                            technical = (TechnicalT)Members["Technical"];
                            user = (UserT)Members["User"];
                            userNegative = (UserNegativeT)Members["UserNegative"];
                            trace = (TraceT)Members["Trace"];
                            homing = (HomingT)Members["Homing"];
                        }

                        #region Nested type: HomingT

                        /// <summary>
                        /// Homing bounds: Minimum gets a fixed default, while Maximum is tied to
                        /// User.Maximum in DoInit.
                        /// </summary>
                        [TypeId("{C0D40DCC-09B6-462D-A26E-F382FCB35ED8}")]
                        public class HomingT : GenBaseComplexVar, IHomingT
                        {
                            /// <summary>
                            /// Held as fields so DoInit can attach expressions without looking the
                            /// children up again.
                            /// </summary>
                            private TypeVelocityT maximum;
                            private TypeVelocityT minimum;

                            /// <summary>
                            /// Builds the Minimum and Maximum children, registers both, then writes
                            /// the homing default.
                            /// </summary>
                            public HomingT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                minimum = new TypeVelocityT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeVelocityT("Maximum", varFactory);
                                Add(maximum);
                                // The default is written after both Add calls, once the child
                                // belongs to the group. Example: with User.Maximum at 500, homing
                                // runs from 10.0 to 500.
                                minimum.SetValue("10.0", null);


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
                            /// Runs the base initialisation first, then attaches the expression, so
                            /// the base step never sees an expression it did not set up.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // parent.parent climbs from this Maximum to HomingT and then to
                                // VelocityT, from where User.Maximum is resolved; moving HomingT
                                // out of VelocityT would break this path.
                                maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both fields after a copy; without it DoInit would call
                            /// AddExpression on a null field and throw NullReferenceException.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }

                            #region IHomingT Members

                            /// <summary>
                            /// Exposes the children only through IHomingT, which VelocityT returns
                            /// from its Homing property.
                            /// </summary>
                            TypeVelocityT IHomingT.Minimum => minimum;

                            TypeVelocityT IHomingT.Maximum => maximum;


                            #region HomingT IHomingT.GetVar()

                            /// <summary>
                            /// Returns the object itself so holders of IHomingT can reach the
                            /// concrete HomingT.
                            /// </summary>
                            HomingT IHomingT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                            #endregion
                        }

                        #endregion
                        #region Nested type: TechnicalT

                        /// <summary>
                        /// Technical bounds: a wide fixed range with no expressions, which
                        /// User.Minimum reads back.
                        /// </summary>
                        [TypeId("{4967E307-DE16-4B2E-A798-FFFBA3546B61}")]
                        public class TechnicalT : GenBaseComplexVar, ITechnicalT
                        {
                            private TypeVelocityT maximum;
                            private TypeVelocityT minimum;

                            /// <summary>
                            /// Sets both bounds directly, since nothing in DoInit ties them to
                            /// other variables.
                            /// </summary>
                            public TechnicalT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                minimum = new TypeVelocityT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeVelocityT("Maximum", varFactory);
                                Add(maximum);

                                // Maximum and Minimum are written as the same magnitude with
                                // opposite signs, giving a range symmetric about zero;
                                // User.Minimum then follows -2147483647.0 unless Technical.Minimum
                                // is changed.
                                maximum.SetValue("2147483647.0", null);
                                minimum.SetValue("-2147483647.0", null);


                                Fixed = true;
                            }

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
                            /// Base step only, so Technical stays a plain source of values that
                            /// other groups reference.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Same name-and-type contract as the other SetFields methods: the
                            /// strings must match the naming constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }

                            #region ITechnicalT Members

                            TypeVelocityT ITechnicalT.Minimum => minimum;

                            TypeVelocityT ITechnicalT.Maximum => maximum;


                            #region TechnicalT ITechnicalT.GetVar()

                            TechnicalT ITechnicalT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                            #endregion
                        }

                        #endregion
                        #region Nested type: TraceT

                        /// <summary>
                        /// Trace bounds, both derived from User.Maximum so the range is symmetric
                        /// about zero.
                        /// </summary>
                        [TypeId("{00D660E5-7E46-4686-98CB-48A77C276456}")]
                        public class TraceT : GenBaseComplexVar, ITraceT
                        {
                            private TypeVelocityT maximum;
                            private TypeVelocityT minimum;

                            /// <summary>
                            /// No defaults are written, since DoInit replaces both bounds with
                            /// expressions.
                            /// </summary>
                            public TraceT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                minimum = new TypeVelocityT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeVelocityT("Maximum", varFactory);
                                Add(maximum);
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
                            /// Both expressions are added after the base step, and both use the
                            /// same parent.parent path up to VelocityT.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Prefixed with a minus, so Minimum is the negated user maximum.
                                // Example: User.Maximum 500 gives Trace.Minimum -500.
                                minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
                                // Same path without the sign, so Trace.Maximum is 500 in that
                                // example, making the trace range -500 to 500.
                                maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Must run in both copy constructors, or DoInit on a copy would
                            /// dereference null fields.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }

                            #region ITraceT Members

                            TypeVelocityT ITraceT.Minimum => minimum;

                            TypeVelocityT ITraceT.Maximum => maximum;


                            #region TraceT ITraceT.GetVar()

                            TraceT ITraceT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                            #endregion
                        }

                        #endregion
                        #region Nested type: UserNegativeT

                        /// <summary>
                        /// UserNegative bounds, computed with the same two expressions as Trace, so
                        /// both groups always hold the same range.
                        /// </summary>
                        [TypeId("{D5D7B02E-E7C5-4086-AA4F-93087EE6F89B}")]
                        public class UserNegativeT : GenBaseComplexVar, IUserNegativeT
                        {
                            private TypeVelocityT maximum;
                            private TypeVelocityT minimum;

                            /// <summary>
                            /// No defaults, as with Trace; the expressions set in DoInit supply the
                            /// values.
                            /// </summary>
                            public UserNegativeT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                minimum = new TypeVelocityT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeVelocityT("Maximum", varFactory);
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
                            /// Expressions are added in the opposite order from TraceT, Maximum
                            /// first, but each child gets one expression, so the order does not
                            /// change the result.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Maximum follows User.Maximum unchanged.
                                maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
                                // Minimum is the negated user maximum. Example: User.Maximum 120
                                // gives UserNegative from -120 to 120.
                                minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
                            }

                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }

                            #region IUserNegativeT Members

                            TypeVelocityT IUserNegativeT.Minimum => minimum;

                            TypeVelocityT IUserNegativeT.Maximum => maximum;


                            #region UserNegativeT IUserNegativeT.GetVar()

                            UserNegativeT IUserNegativeT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                            #endregion
                        }

                        #endregion
                        #region Nested type: UserT

                        /// <summary>
                        /// User bounds, the root that Homing, Trace and UserNegative read from; its
                        /// own values come from outside this group.
                        /// </summary>
                        [TypeId("{5E730DE4-C578-4490-972B-FBE200830B60}")]
                        public class UserT : GenBaseComplexVar, IUserT
                        {
                            private TypeVelocityT maximum;
                            private TypeVelocityT minimum;

                            /// <summary>
                            /// No defaults are written, since both bounds get expressions in
                            /// DoInit.
                            /// </summary>
                            public UserT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                minimum = new TypeVelocityT("Minimum", varFactory);
                                Add(minimum);
                                maximum = new TypeVelocityT("Maximum", varFactory);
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
                            /// Adds the two expressions that feed the rest of the velocity group.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // This path has no parent prefix, unlike the others in this file,
                                // and starts from a CmmoBase name; it links User.Maximum to a
                                // setpoint restriction, so changing that setpoint moves Homing,
                                // Trace and UserNegative too.
                                maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity}", calcFactory);
                                // Minimum follows the Technical sibling; with Technical's default
                                // it is -2147483647.0.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds the pair after a copy so DoInit and the interface members
                            /// use the copy's children.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }

                            #region IUserT Members

                            TypeVelocityT IUserT.Minimum => minimum;

                            TypeVelocityT IUserT.Maximum => maximum;


                            #region UserT IUserT.GetVar()

                            UserT IUserT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                            #endregion
                        }

                        #endregion

                        #region IHomingT Members

                        /// <summary>
                        /// Read-only view of the homing bounds; GetVar returns the concrete object.
                        /// </summary>
                        public interface IHomingT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            HomingT GetVar();
                        }

                        #endregion

                        #region ITechnicalT Members

                        /// <summary>
                        /// The five interfaces below share one shape, Minimum, Maximum and GetVar,
                        /// and differ only in the concrete type GetVar returns.
                        /// </summary>
                        public interface ITechnicalT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            TechnicalT GetVar();
                        }

                        #endregion

                        #region ITraceT Members

                        /// <summary>
                        /// View of the trace bounds, returned by VelocityT's Trace property.
                        /// </summary>
                        public interface ITraceT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            TraceT GetVar();
                        }

                        #endregion

                        #region IUserNegativeT Members

                        /// <summary>
                        /// View of the user-negative bounds, returned by VelocityT's UserNegative
                        /// property.
                        /// </summary>
                        public interface IUserNegativeT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            UserNegativeT GetVar();
                        }

                        #endregion

                        #region IUserT Members

                        /// <summary>
                        /// View of the user bounds, returned by VelocityT's User property.
                        /// </summary>
                        public interface IUserT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            UserT GetVar();
                        }

                        #endregion

                        #region IVelocityT Members

                        /// <summary>
                        /// Each property returns the cached field, so it gives the right child only
                        /// after the naming constructor or SetFields has run.
                        /// </summary>
                        ITechnicalT IVelocityT.Technical => technical;

                        IUserT IVelocityT.User => user;

                        IUserNegativeT IVelocityT.UserNegative => userNegative;

                        ITraceT IVelocityT.Trace => trace;

                        IHomingT IVelocityT.Homing => homing;

                        /// <summary>
                        /// Returns the object itself, the same pattern used by every group in this
                        /// file.
                        /// </summary>
                        VelocityT IVelocityT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    #endregion
                    #region Nested type: MassT

                    /// <summary>
                    /// Mass bounds with a fixed upper default and no expressions.
                    /// </summary>
                    [TypeId("{B7B90058-FF55-402B-BA98-DAB3610F534D}")]
                    public class MassT : GenBaseComplexVar, IMassT
                    {
                        private TypeMassT maximum;
                        private TypeMassT minimum;

                        /// <summary>
                        /// Same build order as the other groups: flag, children, default, then
                        /// Fixed.
                        /// </summary>
                        public MassT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            minimum = new TypeMassT("Minimum", varFactory);
                            Add(minimum);
                            maximum = new TypeMassT("Maximum", varFactory);
                            Add(maximum);
                            // Only Maximum gets a default; Minimum keeps the initial value
                            // TypeMassT gives it.
                            maximum.SetValue("10000.0", null);


                            Fixed = true;
                        }

                        public MassT(MassT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected MassT(MassT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Base step only; mass bounds are not linked to other variables.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Lookup names and casts must match the naming constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeMassT)Members["Minimum"];
                            maximum = (TypeMassT)Members["Maximum"];
                        }

                        #region IMassT Members

                        TypeMassT IMassT.Minimum => minimum;

                        TypeMassT IMassT.Maximum => maximum;


                        #region MassT IMassT.GetVar()

                        MassT IMassT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion
                    }

                    #endregion
                    #region Nested type: WarningErrorT

                    /// <summary>
                    /// Warning/error bounds typed as TypeErrorT, with a fixed upper default.
                    /// </summary>
                    [TypeId("{6B1B7ADB-8399-4C35-9070-863E4AD9D08C}")]
                    public class WarningErrorT : GenBaseComplexVar, IWarningErrorT
                    {
                        private TypeErrorT maximum;
                        private TypeErrorT minimum;

                        /// <summary>
                        /// Creates the two TypeErrorT children in the usual Minimum-then-Maximum
                        /// order.
                        /// </summary>
                        public WarningErrorT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            minimum = new TypeErrorT("Minimum", varFactory);
                            Add(minimum);
                            maximum = new TypeErrorT("Maximum", varFactory);
                            Add(maximum);

                            // The value has no decimal part, as with the I2T and record-number
                            // defaults, while the velocity, mass and temperature defaults are
                            // written with one.
                            maximum.SetValue("65535", null);


                            Fixed = true;
                        }

                        public WarningErrorT(WarningErrorT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected WarningErrorT(WarningErrorT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds the pair after a copy, as in the other groups.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeErrorT)Members["Minimum"];
                            maximum = (TypeErrorT)Members["Maximum"];
                        }

                        #region IWarningErrorT Members

                        TypeErrorT IWarningErrorT.Minimum => minimum;

                        TypeErrorT IWarningErrorT.Maximum => maximum;


                        #region WarningErrorT IWarningErrorT.GetVar()

                        WarningErrorT IWarningErrorT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion
                    }

                    #endregion
                    #region Nested type: TemperatureT

                    /// <summary>
                    /// Temperature bounds with a wide symmetric default range and no expressions.
                    /// </summary>
                    [TypeId("{F9DB23E5-9858-4C70-89FC-E3C3E43F8C38}")]
                    public class TemperatureT : GenBaseComplexVar, ITemperatureT
                    {
                        private TypeTemperatureT maximum;
                        private TypeTemperatureT minimum;

                        /// <summary>
                        /// Builds the pair and writes both defaults before setting Fixed.
                        /// </summary>
                        public TemperatureT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            minimum = new TypeTemperatureT("Minimum", varFactory);
                            Add(minimum);
                            maximum = new TypeTemperatureT("Maximum", varFactory);
                            Add(maximum);

                            // Both bounds are written as the same magnitude with opposite signs,
                            // as in TechnicalT, giving a range symmetric about zero.
                            maximum.SetValue("2147483647.0", null);
                            minimum.SetValue("-2147483647.0", null);


                            Fixed = true;
                        }

                        public TemperatureT(TemperatureT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected TemperatureT(TemperatureT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Same name-and-type contract as the other SetFields methods.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeTemperatureT)Members["Minimum"];
                            maximum = (TypeTemperatureT)Members["Maximum"];
                        }

                        #region ITemperatureT Members

                        TypeTemperatureT ITemperatureT.Minimum => minimum;

                        TypeTemperatureT ITemperatureT.Maximum => maximum;


                        #region TemperatureT ITemperatureT.GetVar()

                        TemperatureT ITemperatureT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion
                    }

                    #endregion
                    #region Nested type: RecordNumberT

                    [TypeId("{F3976F33-7EFF-4B54-98CC-09D3417C5C28}")]
                    public partial class RecordNumberT : GenBaseComplexVar, IRecordNumberT
                    {
                        /// <summary>
                        /// Cached children, filled here by the naming constructor as it creates
                        /// them.
                        /// </summary>
                        private TypeRecordNumberT maximum;
                        private TypeRecordNumberT minimum;

                        /// <summary>
                        /// Same build order as the other groups: flag, two children, one default,
                        /// then Fixed.
                        /// </summary>
                        public RecordNumberT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            minimum = new TypeRecordNumberT("Minimum", varFactory);
                            Add(minimum);
                            maximum = new TypeRecordNumberT("Maximum", varFactory);
                            Add(maximum);

                            // Only the upper record-number bound gets a default; Minimum keeps its
                            // type's initial value.
                            maximum.SetValue("31", null);


                            // Set last, after both children and the default are in place.
                            Fixed = true;
                        }

                    }

                    #endregion
                }

                #endregion
            }

            #endregion
        }

        #endregion
    }
}
