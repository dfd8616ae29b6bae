/*
 * Defines runtime limit variables for a drive as a tree of complex variables, each holding named
 * Minimum and Maximum children or nested limit groups. A constructor adds the children under fixed
 * names and sets default values as text. The copy constructors rebuild the tree from a source and
 * then rebind the private fields by looking the children up in Members under the same names, so
 * each name passed to Add must match the key read back. In DoInit some limits attach expressions
 * instead of fixed numbers, tying them to configuration values or to sibling limits. Children are
 * exposed only through explicit interface members, and GetVar returns the concrete object behind
 * an interface.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	
	/// <summary>
	/// Description of CMMOSTVarsT.
	/// </summary>
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{	
		#region --- CmmoBase >>> ---

		public partial class CmmoBaseT
		{
			#region --- Runtime >>> ---

			public partial class RuntimeT
			{
				#region --- Limits >>> ---

				public partial class LimitsT
				{
					#region --- FeedConstant >>> ---

					public partial class FeedConstantT
					{
						#region --- Measured >>> ---

						public partial class MeasuredT
						{
							#region --- AccessMembers ---

							/// <summary>
							/// Explicit interface implementation, so Minimum is reachable only
							/// through an IMeasuredT reference; it returns the field that SetFields
							/// binds to the "Minimum" member.
							/// </summary>
							TypeFeedConstantT IMeasuredT.Minimum
							{
								get { return minimum; }
							}

							/// <summary>
							/// Returns the field bound to the "Maximum" member; like Minimum, it is
							/// visible only through IMeasuredT.
							/// </summary>
							TypeFeedConstantT IMeasuredT.Maximum
							{
								get { return maximum; }
							}

							/// <summary>
							/// Lets a caller holding only the interface get back the concrete
							/// MeasuredT instance, with no copy made.
							/// </summary>
							MeasuredT IMeasuredT.GetVar()
							{
								return this;
							}

							#endregion
							
							#region --- Init ---

							/// <summary>
							/// Runs the base initialisation first, then builds a band of plus and
							/// minus one percent around the configured axis feed; with a Feed of
							/// 100 the maximum evaluates to 101 and the minimum to 99.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
								// The upper bound is 1.01 times the feed referenced by path in
								// braces, so it follows that configuration value instead of
								// holding a fixed number.
								maximum.AddExpression("{CmmoBase.Data.Configuration.Axis.Feed} * 1.01",calcFactory);
								// The lower bound uses the same feed with factor 0.99, so the two
								// bounds stay symmetric around the feed.
								minimum.AddExpression("{CmmoBase.Data.Configuration.Axis.Feed} * 0.99",calcFactory);
							}
	
							/// <summary>
							/// Rebinds both fields to the members stored under "Minimum" and
							/// "Maximum"; the cast requires each stored member to be a
							/// TypeFeedConstantT.
							/// </summary>
							private void SetFields()
							{
								minimum = (TypeFeedConstantT)Members["Minimum"];
								maximum = (TypeFeedConstantT)Members["Maximum"];
							}

							#endregion
						}

						#endregion

						#region --- Interface ---
						
						/// <summary>
						/// Read-only view of the measured feed-constant limits, giving the two
						/// bounds and the underlying object.
						/// </summary>
						public interface IMeasuredT
						{
							#region --- AccessMembers ---

							TypeFeedConstantT Minimum { get; }

							TypeFeedConstantT Maximum { get; }

							MeasuredT GetVar();

							#endregion
						}

						/// <summary>
						/// Same shape as IMeasuredT, with GetVar returning a TechnicalT.
						/// </summary>
						public interface ITechnicalT
						{
							#region --- AccessMembers ---

							TypeFeedConstantT Minimum { get; }

							TypeFeedConstantT Maximum { get; }

							TechnicalT GetVar();

							#endregion
						}

						#endregion
					}

					#endregion

					#region --- OperationMode >>> ---

					/// <summary>
					/// Fixed limit pair for the operation mode, with defaults set in the
					/// constructor and no expressions added in DoInit.
					/// </summary>
					public class OperationModeT : GenBaseComplexVar, IOperationModeT
					{
						#region --- Members ---
						
						private TypeI2TLevelT minimum;
						private TypeI2TLevelT maximum;

						#endregion

						#region --- Lifecycle ---

						/// <summary>
						/// Adds the two children under the names "Minimum" and "Maximum", then sets
						/// the defaults; these names are the keys SetFields later uses to find the
						/// children again.
						/// </summary>
						public OperationModeT(string name, VariantFactory varFactory)
							: base(name)
						{
							// Set before any child is added, in the same order as in every
							// constructor of this file.
							DefaultSaveData = true;
							Add(minimum = new TypeI2TLevelT("Minimum", varFactory));
							Add(maximum = new TypeI2TLevelT("Maximum", varFactory));
							// Default upper bound of 6, passed as text and parsed by the variable
							// type.
							maximum.SetValue("6", null);
							// Default lower bound of -4, so the default range is -4 to 6.
							minimum.SetValue("-4", null);

							// Set only after both children exist and have their defaults, as the
							// last step of construction.
							Fixed = true;
						}

						#endregion

						#region --- Init ---

						/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
						public OperationModeT(OperationModeT source) : base(source) => SetFields();

						/// <summary>Construct a copy of a source.</summary>
						protected OperationModeT(OperationModeT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) => SetFields();

						/// <summary>
						/// Called by both copy constructors; without it the fields would stay null
						/// after copying, because the base copy fills Members but not these fields.
						/// The casts require the copied members to keep their types.
						/// </summary>
						private void SetFields()
						{
							minimum = (TypeI2TLevelT)Members["Minimum"];
							maximum = (TypeI2TLevelT)Members["Maximum"];
						}

						/// <summary>
						/// Adds nothing beyond the base initialisation, so the bounds keep the
						/// values set in the constructor or copied from a source.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						#endregion

						#region --- AccessMembers ---

						/// <summary>
						/// Available only through IOperationModeT and returns the bound Minimum
						/// field.
						/// </summary>
						TypeI2TLevelT IOperationModeT.Minimum => minimum;
					
						TypeI2TLevelT IOperationModeT.Maximum => maximum;

						/// <summary>
						/// Returns this same instance as its concrete type.
						/// </summary>
						OperationModeT IOperationModeT.GetVar()
						{
							return this;
						}

						#endregion
					}

					#endregion

					#region --- Smoothing >>> ---

					/// <summary>
					/// Limit pair for smoothing; the constructor sets only the upper default.
					/// </summary>
					public class SmoothingT : GenBaseComplexVar, ISmoothingT
					{
						#region --- Members ---
						
						private TypeSmoothingT minimum;
						private TypeSmoothingT maximum;

						#endregion

						#region --- Lifecycle ---

						/// <summary>
						/// Adds "Minimum" and "Maximum" children and sets only the maximum, so the
						/// minimum keeps whatever initial value a new TypeSmoothingT has.
						/// </summary>
						public SmoothingT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(minimum = new TypeSmoothingT("Minimum", varFactory));
							Add(maximum = new TypeSmoothingT("Maximum", varFactory));
							// Default upper smoothing bound of 10000.0, given as text.
							maximum.SetValue("10000.0", null);

							Fixed = true;
						}
						
						#endregion

						#region --- Init ---

						/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
						public SmoothingT(SmoothingT source) : base(source) => SetFields();

						/// <summary>Construct a copy of a source.</summary>
						protected SmoothingT(SmoothingT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) => SetFields();

						/// <summary>
						/// Rebinds the fields after a copy by looking up the same names used in the
						/// constructor.
						/// </summary>
						private void SetFields()
						{
							minimum = (TypeSmoothingT)Members["Minimum"];
							maximum = (TypeSmoothingT)Members["Maximum"];
						}

						/// <summary>
						/// No expressions are added, so both bounds stay plain values.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						#endregion

						#region --- AccessMembers ---

						TypeSmoothingT ISmoothingT.Minimum => minimum;
					
						TypeSmoothingT ISmoothingT.Maximum => maximum;

						SmoothingT ISmoothingT.GetVar()
						{
							return this;
						}

						#endregion
					}

					#endregion

					#region --- Acceleration >>> ---

					/// <summary>
					/// Groups three acceleration limit pairs: a wide technical range, a user range
					/// tied to configuration, and a negative-direction range mirrored from the user
					/// maximum.
					/// </summary>
					public class AccelerationT : GenBaseComplexVar, IAccelerationT
					{
						#region --- Members ---

						private TechnicalT technical;
						private UserT user;
						private UserNegativeT userNegative;

						#endregion

						#region --- Lifecycle ---

						/// <summary>
						/// Child names "Technical", "User" and "UserNegative" matter beyond this
						/// constructor: the expressions in UserT and UserNegativeT reach their
						/// siblings by these names through parent.parent.
						/// </summary>
						public AccelerationT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(technical = new TechnicalT("Technical", varFactory));
							Add(user = new UserT("User", varFactory));
							Add(userNegative = new UserNegativeT("UserNegative", varFactory));

							Fixed = true;
						}

						#endregion

						#region --- Init ---

						/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
						public AccelerationT(AccelerationT source) : base(source) => SetFields();

						/// <summary>Construct a copy of a source.</summary>
						protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) => SetFields();

						/// <summary>
						/// Restores all three child fields from Members after a copy; a renamed
						/// child would break both this lookup and the sibling expressions.
						/// </summary>
						private void SetFields()
						{
							technical = (TechnicalT)Members["Technical"];
							user = (UserT)Members["User"];
							userNegative = (UserNegativeT)Members["UserNegative"];
						}

						#endregion

						#region --- AccessMembers ---

						/// <summary>
						/// Returns the technical group typed as the interface, so callers see only
						/// its bounds and GetVar.
						/// </summary>
						ITechnicalT IAccelerationT.Technical => technical;

						IUserT IAccelerationT.User => user;

						IUserNegativeT IAccelerationT.UserNegative => userNegative;

						AccelerationT IAccelerationT.GetVar()
						{
							return this;
						}

						#endregion

						#region --- Technical >>> ---

						/// <summary>
						/// Acceleration bounds spanning the full default range, with no expressions
						/// added.
						/// </summary>
						public class TechnicalT : GenBaseComplexVar, ITechnicalT
						{
							#region --- Members ---
						
							private TypeAccelerationT minimum;
							private TypeAccelerationT maximum;

							#endregion

							#region --- Lifecycle ---
						
							/// <summary>
							/// Adds the two children and sets them to plus and minus 2147483647.0,
							/// the value of Int32.MaxValue, so by default the technical range does
							/// not narrow the user limits.
							/// </summary>
							public TechnicalT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(minimum = new TypeAccelerationT("Minimum", varFactory));
								Add(maximum = new TypeAccelerationT("Maximum", varFactory));
								minimum.SetValue("-2147483647.0", null);
								maximum.SetValue("2147483647.0", null);

								Fixed = true;
							}
						
							#endregion

							#region --- Init ---

							/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
							public TechnicalT(TechnicalT source) : base(source) => SetFields();

							/// <summary>Construct a copy of a source.</summary>
							protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions) => SetFields();
						
							/// <summary>
							/// Only the base initialisation runs, so the wide defaults stay in
							/// place unless set from outside.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							/// <summary>
							/// Rebinds both fields by name after a copy.
							/// </summary>
							private void SetFields()
							{
								minimum = (TypeAccelerationT)Members["Minimum"];
								maximum = (TypeAccelerationT)Members["Maximum"];
							}

							#endregion

							#region --- AccessMembers ---

							TypeAccelerationT ITechnicalT.Minimum => minimum;
						
							TypeAccelerationT ITechnicalT.Maximum => maximum;
						
							TechnicalT ITechnicalT.GetVar()
							{
								return this;
							}

							#endregion
						}

						#endregion

						#region --- User >>> ---

						/// <summary>
						/// User acceleration bounds whose values come only from expressions added
						/// in DoInit, since the constructor sets no defaults.
						/// </summary>
						public class UserT : GenBaseComplexVar, IUserT
						{
							#region --- Members ---
						
							private TypeAccelerationT minimum;
							private TypeAccelerationT maximum;

							#endregion

							#region --- Lifecycle ---
						
							/// <summary>
							/// Creates the two children with no default values; their values come
							/// from the expressions added in DoInit.
							/// </summary>
							public UserT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(minimum = new TypeAccelerationT("Minimum", varFactory));
								Add(maximum = new TypeAccelerationT("Maximum", varFactory));

								Fixed = true;
							}
						
							#endregion

							#region --- Init ---

							/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
							public UserT(UserT source) : base(source) => SetFields();

							/// <summary>Construct a copy of a source.</summary>
							protected UserT(UserT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions) => SetFields();
						
							/// <summary>
							/// Ties the maximum to the axis common acceleration restriction and the
							/// minimum to the Technical minimum, so changing either source moves
							/// these bounds.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
								maximum.AddExpression("{CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration}", calcFactory);
								// parent.parent leads from this bound through UserT to the
								// enclosing AccelerationT, where "Technical" is the sibling group;
								// with the default technical minimum this gives -2147483647.0.
								minimum.AddExpression("{parent.parent.Technical.Minimum}",calcFactory);
							}

							/// <summary>
							/// Rebinds both fields by name after a copy.
							/// </summary>
							private void SetFields()
							{
								minimum = (TypeAccelerationT)Members["Minimum"];
								maximum = (TypeAccelerationT)Members["Maximum"];
							}

							#endregion

							#region --- AccessMembers ---

							TypeAccelerationT IUserT.Minimum => minimum;
						
							TypeAccelerationT IUserT.Maximum => maximum;
						
							UserT IUserT.GetVar()
							{
								return this;
							}

							#endregion
						}

						#endregion

						#region --- UserNegative >>> ---

						/// <summary>
						/// Acceleration bounds for the negative direction, both derived from the
						/// User maximum.
						/// </summary>
						public class UserNegativeT : GenBaseComplexVar, IUserNegativeT
						{
							#region --- Members ---
						
							private TypeAccelerationT minimum;
							private TypeAccelerationT maximum;

							#endregion

							#region --- Lifecycle ---
						
							/// <summary>
							/// Creates the two children without defaults; DoInit supplies both
							/// values as expressions.
							/// </summary>
							public UserNegativeT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(minimum = new TypeAccelerationT("Minimum", varFactory));
								Add(maximum = new TypeAccelerationT("Maximum", varFactory));

								Fixed = true;
							}
						
							#endregion

							#region --- Init ---

							/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
							public UserNegativeT(UserNegativeT source) : base(source) => SetFields();

							/// <summary>Construct a copy of a source.</summary>
							protected UserNegativeT(UserNegativeT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions) => SetFields();
						
							/// <summary>
							/// Both bounds follow the user maximum with opposite signs; if
							/// User.Maximum evaluates to 500 the range becomes -500 to 500.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
								// The leading minus negates the referenced sibling value, which
								// parent.parent reaches through the enclosing AccelerationT.
								minimum.AddExpression("-{parent.parent.User.Maximum}",calcFactory);
								maximum.AddExpression("{parent.parent.User.Maximum}",calcFactory);
							}

							/// <summary>
							/// Rebinds both fields by name after a copy.
							/// </summary>
							private void SetFields()
							{
								minimum = (TypeAccelerationT)Members["Minimum"];
								maximum = (TypeAccelerationT)Members["Maximum"];
							}

							#endregion

							#region --- AccessMembers ---

							TypeAccelerationT IUserNegativeT.Minimum => minimum;
						
							TypeAccelerationT IUserNegativeT.Maximum => maximum;
						
							UserNegativeT IUserNegativeT.GetVar()
							{
								return this;
							}

							#endregion
						}

						#endregion

						#region --- Interface ---

						/// <summary>
						/// Read-only view of the technical acceleration bounds.
						/// </summary>
						public interface ITechnicalT
						{
							#region --- AccessMembers ---

							TypeAccelerationT Minimum { get; }

							TypeAccelerationT Maximum { get; }

							TechnicalT GetVar();

							#endregion
						}

						/// <summary>
						/// Read-only view of the user acceleration bounds.
						/// </summary>
						public interface IUserT
						{
							#region --- AccessMembers ---

							TypeAccelerationT Minimum { get; }

							TypeAccelerationT Maximum { get; }

							UserT GetVar();

							#endregion
						}

						/// <summary>
						/// Read-only view of the negative-direction acceleration bounds.
						/// </summary>
						public interface IUserNegativeT
						{
							#region --- AccessMembers ---

							TypeAccelerationT Minimum { get; }

							TypeAccelerationT Maximum { get; }

							UserNegativeT GetVar();

							#endregion
						}

						#endregion
					}

					#endregion

					#region --- Voltage >>> ---

					/// <summary>
					/// Voltage limit pair with a nested intermediate-circuit pair; the outer bounds
					/// default to the full range.
					/// </summary>
					public class VoltageT : GenBaseComplexVar, IVoltageT
					{
						#region --- Members ---
						
						private TypeVoltageT minimum;
						private TypeVoltageT maximum;
						private IntermediateCircuitT intermediateCircuit;

						#endregion

						#region --- Lifecycle ---

						/// <summary>
						/// Adds the outer bounds and the nested "IntermediateCircuit" group, then
						/// sets the outer defaults to plus and minus 2147483647.0; the nested group
						/// sets its own defaults.
						/// </summary>
						public VoltageT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(minimum = new TypeVoltageT("Minimum", varFactory));
							Add(maximum = new TypeVoltageT("Maximum", varFactory));
							Add(intermediateCircuit = new IntermediateCircuitT("IntermediateCircuit", varFactory));
							minimum.SetValue("-2147483647.0", null);
							maximum.SetValue("2147483647.0", null);

							Fixed = true;
						}

						#endregion

						#region --- Init ---

						/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
						public VoltageT(VoltageT source) : base(source) => SetFields();

						/// <summary>Construct a copy of a source.</summary>
						protected VoltageT(VoltageT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) => SetFields();

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Restores all three fields by name after a copy, including the nested
						/// group.
						/// </summary>
						private void SetFields()
						{
							minimum = (TypeVoltageT)Members["Minimum"];
							maximum = (TypeVoltageT)Members["Maximum"];
							intermediateCircuit = (IntermediateCircuitT)Members["IntermediateCircuit"];
						}

						#endregion

						#region --- AccessMembers ---

						TypeVoltageT IVoltageT.Minimum => minimum;

						TypeVoltageT IVoltageT.Maximum => maximum;

						/// <summary>
						/// Exposes the nested group only through its interface.
						/// </summary>
						IIntermediateCircuitT IVoltageT.IntermediateCircuit => intermediateCircuit;

						VoltageT IVoltageT.GetVar()
						{
							return this;
						}

						#endregion

						#region --- IntermediateCircuit >>> ---

						/// <summary>
						/// Voltage bounds for the intermediate circuit, with fixed defaults and no
						/// expressions.
						/// </summary>
						public class IntermediateCircuitT : GenBaseComplexVar, IIntermediateCircuitT
						{
							#region --- Members ---
						
							private TypeVoltageT minimum;
							private TypeVoltageT maximum;

							#endregion

							#region --- Lifecycle ---
						
							/// <summary>
							/// Sets defaults of 5 for the minimum and 35 for the maximum, both
							/// given as text.
							/// </summary>
							public IntermediateCircuitT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(minimum = new TypeVoltageT("Minimum", varFactory));
								Add(maximum = new TypeVoltageT("Maximum", varFactory));
								minimum.SetValue("5", null);
								maximum.SetValue("35", null);

								Fixed = true;
							}
						
							#endregion

							#region --- Init ---

							/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
							public IntermediateCircuitT(IntermediateCircuitT source) : base(source) => SetFields();

							/// <summary>Construct a copy of a source.</summary>
							protected IntermediateCircuitT(IntermediateCircuitT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions) => SetFields();

							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							/// <summary>
							/// Rebinds both fields by name after a copy.
							/// </summary>
							private void SetFields()
							{
								minimum = (TypeVoltageT)Members["Minimum"];
								maximum = (TypeVoltageT)Members["Maximum"];
							}

							#endregion

							#region --- AccessMembers ---

							TypeVoltageT IIntermediateCircuitT.Minimum => minimum;
					
							TypeVoltageT IIntermediateCircuitT.Maximum => maximum;

							IntermediateCircuitT IIntermediateCircuitT.GetVar()
							{
								return this;
							}

							#endregion
						}

						#endregion

						#region --- Interface ---

						/// <summary>
						/// Read-only view of the intermediate-circuit voltage bounds.
						/// </summary>
						public interface IIntermediateCircuitT
						{
							#region --- AccessMembers ---

							TypeVoltageT Minimum { get; }

							TypeVoltageT Maximum { get; }

							IntermediateCircuitT GetVar();

							#endregion
						}

						#endregion
					}

					#endregion

					#region --- Velocity >>> ---

					public partial class VelocityT : GenBaseComplexVar, IVelocityT
					{
						#region --- Members ---
						
						private TechnicalT technical;
						private UserT user;
						private UserNegativeT userNegative;
						private TraceT trace;
						private RecordMessageT recordMessage;
						private JogModeT jogMode;

						#endregion

						#region --- Lifecycle ---

						/// <summary>
						/// Adds six child groups under fixed names in a set order; the names are
						/// the keys used to find the children after a copy.
						/// </summary>
						public VelocityT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(technical = new TechnicalT("Technical", varFactory));
							Add(user = new UserT("User", varFactory));
							Add(userNegative = new UserNegativeT("UserNegative", varFactory));
							Add(trace = new TraceT("Trace", varFactory));
							Add(recordMessage = new RecordMessageT("RecordMessage", varFactory));
							Add(jogMode = new JogModeT("JogMode", varFactory));

							Fixed = true;
						}

						#endregion

						#region --- Init ---

						/// <summary>Construct a copy of a source, but exclude all expressions.</summary>
						public VelocityT(VelocityT source) : base(source) => SetFields();

						/// <summary>Construct a copy of a source.</summary>
						protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) => SetFields();

						#endregion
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
