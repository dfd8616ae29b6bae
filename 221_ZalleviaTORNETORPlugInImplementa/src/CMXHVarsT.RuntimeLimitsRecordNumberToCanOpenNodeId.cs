/*
 * Defines the Limits part of the runtime variable tree, where each limit is a complex variable
 * holding a Minimum and a Maximum child variable. Every group has two kinds of constructor: a
 * name-and-factory constructor that adds the two children, gives some of them default values and
 * then sets Fixed, and copy constructors that let the base class copy the members and then re-bind
 * the private fields by looking the children up in Members by name. The Velocity group nests five
 * such pairs, and their DoInit overrides attach expressions so that most velocity limits follow
 * User.Maximum, and User follows an axis setpoint and Technical.Minimum.
 */
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;

using Zallevia.TORNETOR.PlugInBase.Drives;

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
                    public partial class TorqueFeedForwardT : GenBaseComplexVar, ITorqueFeedForwardT
                    {
                        /// <summary>
                        /// Copy constructor that passes beginInit and excludeExpressions straight
                        /// to the base copy; the typed fields are then re-bound from the copied
                        /// Members, because the base copy does not fill them.
                        /// </summary>
                        protected TorqueFeedForwardT(TorqueFeedForwardT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
    						SetFields();
  						}
						
						/// <summary>
						/// Adds nothing beyond the base, so neither limit of this group gets an
						/// expression and both keep whatever values they were given.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
    						base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// Looks the children up by the names "Minimum" and "Maximum" and casts
						/// them; the cast throws if a member under that name is not a
						/// TypeTorqueFeedForwardT.
						/// </summary>
						void SetFields()
						{
    						minimum = (TypeTorqueFeedForwardT)Members["Minimum"];
    						maximum = (TypeTorqueFeedForwardT)Members["Maximum"];
						}						
                        /// <summary>
                        /// Explicit interface members: Minimum and Maximum are reachable only
                        /// through an ITorqueFeedForwardT reference, not through the class itself.
                        /// </summary>
                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Minimum
                        {
                            get { return minimum; }
                        }
                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Maximum
                        {
                            get { return maximum; }
                        }
                        /// <summary>
                        /// Gives a caller that holds only the interface the concrete instance back,
                        /// with no copy.
                        /// </summary>
                        TorqueFeedForwardT ITorqueFeedForwardT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Record-number limits, where only the upper bound gets a default; the lower
                    /// bound keeps whatever initial value TypeRecordNumberT gives it.
                    /// </summary>
                    public class RecordNumberT : GenBaseComplexVar, IRecordNumberT
                    {
                        /// <summary>
                        /// Builds a new group from scratch: both children are created with the
                        /// shared factory and added under the names that SetFields later relies on.
                        /// </summary>
                        public RecordNumberT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeRecordNumberT("Minimum", varFactory));
                            Add(maximum = new TypeRecordNumberT("Maximum", varFactory));
                            // Default upper bound of 31; the minimum is left unset here.
                            maximum.SetValue("31");
                            // In every from-scratch constructor of this file, Fixed is set only
                            // after all children are added and the defaults are in place, so new
                            // Add calls belong above this line.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Public copy constructor; the base copies the members and SetFields then
                        /// points the private fields at the copied children rather than at those of
                        /// the source.
                        /// </summary>
                        public RecordNumberT(RecordNumberT source)
                            : base(source)
                        {
    						SetFields();
  						}
						
                        /// <summary>
                        /// Copy variant taking the two flags, which go unchanged to the base copy;
                        /// fields are re-bound exactly as in the public copy constructor.
                        /// </summary>
                        protected RecordNumberT(RecordNumberT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
    						SetFields();
  						}
						
						protected override void DoInit(CalculatorFactory calcFactory)
						{
    						base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// The names here must match the names used in the from-scratch
						/// constructor, or a copied group cannot find its children.
						/// </summary>
						void SetFields()
						{
    						minimum = (TypeRecordNumberT)Members["Minimum"];
    						maximum = (TypeRecordNumberT)Members["Maximum"];
						}
						
						
                        /// <summary>
                        /// Backing field for the lower record-number bound; it is set by the
                        /// constructor or by SetFields and read only through
                        /// IRecordNumberT.Minimum.
                        /// </summary>
                        private TypeRecordNumberT minimum;
                        TypeRecordNumberT IRecordNumberT.Minimum
                        {
                            get { return minimum; }
                        }
                        private TypeRecordNumberT maximum;
                        TypeRecordNumberT IRecordNumberT.Maximum
                        {
                            get { return maximum; }
                        }
                        RecordNumberT IRecordNumberT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Network-port limits, with both bounds given defaults when the group is built
                    /// from scratch.
                    /// </summary>
                    public class NetworkPortT : GenBaseComplexVar, INetworkPortT
                    {
                        /// <summary>
                        /// Defaults give the range 1 to 65535 inclusive, so port 0 falls below the
                        /// default minimum.
                        /// </summary>
                        public NetworkPortT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeNetworkPortT("Minimum", varFactory));
                            Add(maximum = new TypeNetworkPortT("Maximum", varFactory));
                            // The maximum is given its value before the minimum here; the two
                            // calls are independent, since no expression ties them together in
                            // this group.
                            maximum.SetValue("65535");
                            minimum.SetValue("1");
                            Fixed = true;
                        }

                        /// <summary>
                        /// The public copy constructor re-binds the fields the same way as the
                        /// other groups, so the Minimum and Maximum names must stay as they are.
                        /// </summary>
                        public NetworkPortT(NetworkPortT source)
                            : base(source)
                        {
    						SetFields();
  						}
						
                        protected NetworkPortT(NetworkPortT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
    						SetFields();
  						}
						
						protected override void DoInit(CalculatorFactory calcFactory)
						{
    						base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// The casts expect TypeNetworkPortT children; a group whose members were
						/// added with another type under these names fails here.
						/// </summary>
						void SetFields()
						{
    						minimum = (TypeNetworkPortT)Members["Minimum"];
    						maximum = (TypeNetworkPortT)Members["Maximum"];
						}
						
						
                        private TypeNetworkPortT minimum;
                        TypeNetworkPortT INetworkPortT.Minimum
                        {
                            get { return minimum; }
                        }
                        private TypeNetworkPortT maximum;
                        TypeNetworkPortT INetworkPortT.Maximum
                        {
                            get { return maximum; }
                        }
                        /// <summary>
                        /// Returns this same instance typed as NetworkPortT for callers that hold
                        /// only INetworkPortT.
                        /// </summary>
                        NetworkPortT INetworkPortT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Gain limits, stored as decimal text values with a default range from 0.1 to
                    /// 64.0.
                    /// </summary>
                    public class GainT : GenBaseComplexVar, IGainT
                    {
                        /// <summary>
                        /// Builds the group from scratch; the bounds are plain values, and DoInit
                        /// adds no expression, so later changes to one bound do not move the other.
                        /// </summary>
                        public GainT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeGainT("Minimum", varFactory));
                            Add(maximum = new TypeGainT("Maximum", varFactory));
                            // Upper default 64.0 and lower default 0.1; together they keep a
                            // default gain above zero.
                            maximum.SetValue("64.0");
                            minimum.SetValue("0.1");
                            Fixed = true;
                        }

                        public GainT(GainT source)
                            : base(source)
                        {
    						SetFields();
  						}
						
                        protected GainT(GainT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
    						SetFields();
  						}
						
						protected override void DoInit(CalculatorFactory calcFactory)
						{
    						base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// Re-binds the gain bounds after a copy, matching the names used when the
						/// group was first built.
						/// </summary>
						void SetFields()
						{
    						minimum = (TypeGainT)Members["Minimum"];
    						maximum = (TypeGainT)Members["Maximum"];
						}
						
						
                        private TypeGainT minimum;
                        TypeGainT IGainT.Minimum
                        {
                            get { return minimum; }
                        }
                        private TypeGainT maximum;
                        TypeGainT IGainT.Maximum
                        {
                            get { return maximum; }
                        }
                        /// <summary>
                        /// Explicit GetVar, reached only through IGainT, that returns the concrete
                        /// GainT.
                        /// </summary>
                        GainT IGainT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Velocity limits grouped into five sub-ranges; it has no bounds of its own,
                    /// only the Technical, User, UserNegative, Trace and Homing children.
                    /// </summary>
                    public class VelocityT : GenBaseComplexVar, IVelocityT
                    {
                        /// <summary>
                        /// The child names added here are the ones the sub-group expressions refer
                        /// to: for example, "{parent.parent.User.Maximum}" reaches this group's
                        /// User child, so renaming User or Technical breaks those expressions.
                        /// </summary>
                        public VelocityT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            // Technical is added first and holds the widest range, and
                            // User.Minimum follows it through its expression.
                            Add(technical = new TechnicalT("Technical", varFactory));
                            Add(user = new UserT("User", varFactory));
                            Add(userNegative = new UserNegativeT("UserNegative", varFactory));
                            Add(trace = new TraceT("Trace", varFactory));
                            Add(homing = new HomingT("Homing", varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor for the whole velocity group; the base copies the five
                        /// children and SetFields re-binds each typed field to its copy.
                        /// </summary>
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
						/// Each lookup casts to the concrete sub-group type, so the member under
						/// each name must be of that type.
						/// </summary>
						void SetFields()
						{
    						technical = (TechnicalT)Members["Technical"];
    						user = (UserT)Members["User"];
    						userNegative = (UserNegativeT)Members["UserNegative"];
    						trace = (TraceT)Members["Trace"];
    						homing = (HomingT)Members["Homing"];
						}
						
						
                        /// <summary>
                        /// Backing fields for the five sub-groups; each is exposed only through the
                        /// matching explicit IVelocityT property, typed as the sub-group's
                        /// interface.
                        /// </summary>
                        private TechnicalT technical;
                        ITechnicalT IVelocityT.Technical
                        {
                            get { return technical; }
                        }
                        private UserT user;
                        IUserT IVelocityT.User
                        {
                            get { return user; }
                        }
                        private UserNegativeT userNegative;
                        IUserNegativeT IVelocityT.UserNegative
                        {
                            get { return userNegative; }
                        }
                        private TraceT trace;
                        ITraceT IVelocityT.Trace
                        {
                            get { return trace; }
                        }
                        private HomingT homing;
                        IHomingT IVelocityT.Homing
                        {
                            get { return homing; }
                        }
                        /// <summary>
                        /// Returns the concrete VelocityT to a caller holding only IVelocityT.
                        /// </summary>
                        VelocityT IVelocityT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Homing velocity limits: a fixed default lower bound and an upper bound
                        /// taken from User.Maximum.
                        /// </summary>
                        public class HomingT : GenBaseComplexVar, IHomingT
                        {
                            /// <summary>
                            /// Only Minimum gets a default; Maximum is left for the expression
                            /// attached in DoInit.
                            /// </summary>
                            public HomingT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeVelocityT("Minimum", varFactory));
                                Add(maximum = new TypeVelocityT("Maximum", varFactory));
                                // Default lower homing velocity of 1.0; no expression replaces it,
                                // so it stays at 1.0 unless changed directly.
                                minimum.SetValue("1.0");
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
							/// Expressions are attached in DoInit with the calculator factory it
							/// receives.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
    							base.DoInit(calcFactory);
    							// Counted from this Maximum, the path climbs to the Homing group,
    							// then to Velocity, and then reads User.Maximum; if User.Maximum
    							// is 500, the homing maximum becomes 500.
    							maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
							}
						
							void SetFields()
							{
    							minimum = (TypeVelocityT)Members["Minimum"];
    							maximum = (TypeVelocityT)Members["Maximum"];
							}
							
							
                            private TypeVelocityT minimum;
                            TypeVelocityT IHomingT.Minimum
                            {
                                get { return minimum; }
                            }
                            private TypeVelocityT maximum;
                            TypeVelocityT IHomingT.Maximum
                            {
                                get { return maximum; }
                            }
                            HomingT IHomingT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Velocity range for the negative direction, mirrored around zero from
                        /// User.Maximum.
                        /// </summary>
                        public class UserNegativeT : GenBaseComplexVar, IUserNegativeT
                        {
                            public UserNegativeT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeVelocityT("Minimum", varFactory));
                                Add(maximum = new TypeVelocityT("Maximum", varFactory));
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
							/// Both bounds get expressions, so neither needs a default value in the
							/// constructor.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
    							base.DoInit(calcFactory);
    							// Upper bound follows User.Maximum directly, so it is the same as
    							// the positive user limit.
    							maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
    							// Lower bound is the negated User.Maximum: with User.Maximum at
    							// 500 this group's range is -500 to 500.
    							minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
							}
						
							void SetFields()
							{
    							minimum = (TypeVelocityT)Members["Minimum"];
    							maximum = (TypeVelocityT)Members["Maximum"];
							}
							
							
                            private TypeVelocityT minimum;
                            TypeVelocityT IUserNegativeT.Minimum
                            {
                                get { return minimum; }
                            }
                            private TypeVelocityT maximum;
                            TypeVelocityT IUserNegativeT.Maximum
                            {
                                get { return maximum; }
                            }
                            UserNegativeT IUserNegativeT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Trace velocity limits, built and linked the same way as UserNegative.
                        /// </summary>
                        public class TraceT : GenBaseComplexVar, ITraceT
                        {
                            public TraceT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeVelocityT("Minimum", varFactory));
                                Add(maximum = new TypeVelocityT("Maximum", varFactory));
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
							/// Ties both trace bounds to the user velocity limit, so they change
							/// whenever User.Maximum changes.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
    							base.DoInit(calcFactory);
    							// With User.Maximum at 500, the trace range becomes -500 to 500;
    							// the symmetric range depends on both expressions reading the same
    							// source.
    							maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
    							minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
							}
						
							void SetFields()
							{
    							minimum = (TypeVelocityT)Members["Minimum"];
    							maximum = (TypeVelocityT)Members["Maximum"];
							}
							
							
                            private TypeVelocityT minimum;
                            TypeVelocityT ITraceT.Minimum
                            {
                                get { return minimum; }
                            }
                            private TypeVelocityT maximum;
                            TypeVelocityT ITraceT.Maximum
                            {
                                get { return maximum; }
                            }
                            TraceT ITraceT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Technical velocity limits: the widest range, given as constants, and the
                        /// source that User.Minimum reads.
                        /// </summary>
                        public class TechnicalT : GenBaseComplexVar, ITechnicalT
                        {
                            /// <summary>
                            /// No expressions are attached to this group, so its bounds stay at the
                            /// constants set here unless set directly.
                            /// </summary>
                            public TechnicalT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeVelocityT("Minimum", varFactory));
                                Add(maximum = new TypeVelocityT("Maximum", varFactory));
                                // Defaults of -2147483647.0 and 2147483647.0, the magnitude of
                                // int.MaxValue, so the range is symmetric around zero.
                                minimum.SetValue("-2147483647.0");
                                maximum.SetValue("2147483647.0");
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
							/// Adds no expressions; other groups read these bounds, but nothing
							/// feeds into them.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
    							base.DoInit(calcFactory);
							}
						
							void SetFields()
							{
    							minimum = (TypeVelocityT)Members["Minimum"];
    							maximum = (TypeVelocityT)Members["Maximum"];
							}
							
							
                            private TypeVelocityT minimum;
                            TypeVelocityT ITechnicalT.Minimum
                            {
                                get { return minimum; }
                            }
                            private TypeVelocityT maximum;
                            TypeVelocityT ITechnicalT.Maximum
                            {
                                get { return maximum; }
                            }
                            TechnicalT ITechnicalT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// User velocity limits, which the Homing, UserNegative and Trace groups
                        /// all read through User.Maximum.
                        /// </summary>
                        public class UserT : GenBaseComplexVar, IUserT
                        {
                            /// <summary>
                            /// No defaults are set; both bounds get their values from the
                            /// expressions added in DoInit.
                            /// </summary>
                            public UserT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeVelocityT("Minimum", varFactory));
                                Add(maximum = new TypeVelocityT("Maximum", varFactory));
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
							/// Links this group to an axis setpoint and to the Technical group, so
							/// the chain reads: axis setpoint to User.Maximum, then on to Homing,
							/// Trace and UserNegative.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
    							base.DoInit(calcFactory);
    							// The path starts at CmmoBase instead of parent, so it names an
    							// absolute location in the variable tree; if that velocity
    							// setpoint is 500, User.Maximum becomes 500.
    							maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity}", calcFactory);
    							// Lower user bound follows the Technical minimum, which is
    							// -2147483647.0 by default.
    							minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							}
						
							void SetFields()
							{
    							minimum = (TypeVelocityT)Members["Minimum"];
    							maximum = (TypeVelocityT)Members["Maximum"];
							}
							
							
                            private TypeVelocityT minimum;
                            TypeVelocityT IUserT.Minimum
                            {
                                get { return minimum; }
                            }
                            private TypeVelocityT maximum;
                            TypeVelocityT IUserT.Maximum
                            {
                                get { return maximum; }
                            }
                            UserT IUserT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Read-only views of the five velocity sub-groups: each gives its bounds
                        /// and a GetVar that returns the concrete class.
                        /// </summary>
                        public interface IHomingT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            HomingT GetVar();
                        }

                        public interface ITechnicalT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            TechnicalT GetVar();
                        }

                        public interface ITraceT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            TraceT GetVar();
                        }

                        public interface IUserNegativeT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            UserNegativeT GetVar();
                        }

                        public interface IUserT
                        {
                            TypeVelocityT Minimum { get; }
                            TypeVelocityT Maximum { get; }
                            UserT GetVar();
                        }

                    }

                    public partial class CanOpenNodeIdT : GenBaseComplexVar, ICanOpenNodeIdT
                    {
                        /// <summary>
                        /// Backing fields for the CAN node-ID bounds, filled by the constructor
                        /// below or after a copy.
                        /// </summary>
                        private TypeCanOpenNodeIdT minimum;
                        private TypeCanOpenNodeIdT maximum;

                        /// <summary>
                        /// Default node-ID range of 1 to 127, so a default setup rejects node ID 0
                        /// and anything above 127.
                        /// </summary>
                        public CanOpenNodeIdT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeCanOpenNodeIdT("Minimum", varFactory));
                            Add(maximum = new TypeCanOpenNodeIdT("Maximum", varFactory));
                            // Both bounds are plain values with no expression, so they change only
                            // when set directly.
                            minimum.SetValue("1");
                            maximum.SetValue("127");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Public copy constructor; the base copies the members and SetFields
                        /// re-binds minimum and maximum to the copied children by name.
                        /// </summary>
                        public CanOpenNodeIdT(CanOpenNodeIdT source)
                            : base(source)
                        {
    						SetFields();
  						}
					}

                }
            }
        }
    }
}
