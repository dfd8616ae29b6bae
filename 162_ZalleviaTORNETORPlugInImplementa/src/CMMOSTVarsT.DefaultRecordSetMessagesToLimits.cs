/*
 * Builds editor variable trees for a record's message limits, sequence settings, motion limits and
 * basic data, each a composite variable that owns named child variables. Every composite follows
 * the same two paths: the name-and-factory constructor creates the children, registers them with
 * base.Add under fixed string keys and then sets Fixed. The copy constructors let the base class
 * build the member collection and then call SetFields to point the typed fields at the entries
 * stored under those same keys. Callers reach the children through explicitly implemented
 * interfaces, and GetVar returns the concrete object. LimitsT is marked not to save, and
 * EndVelocityT ties its bounds to expressions during DoInit.
 */
using Zallevia.EditorSDK.Diagnostics;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Commands;
using Zallevia.TORNETOR.PlugInBase;

using Zallevia.EditorSDK;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.ProtocolTemplates;
using Zallevia.TORNETOR.PlugInBase.Drives.VarsT;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	#region Variables "links"
	public partial class CMMOSTVarsT
	{
		public partial class DefaultRecordT
		{
			public partial class SetMessagesT
			{
				public partial class ForceT : GenBaseComplexVar, IForceT
				{
					/// <summary>
					/// Copy path that forwards the init and expression flags to the base; once the
					/// base has built Members, SetFields reads the children back into this class's
					/// typed fields.
					/// </summary>
					protected ForceT(ForceT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Looks up each child by the key it was registered under, so keys here must
					/// match the names given when the children were created; an entry of another
					/// type makes the cast throw InvalidCastException.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeForceRecordMessageLimitedT)base.Members["Minimum"];
						maximum = (TypeForceRecordMessageLimitedT)base.Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)base.Members["WindowTime"];
					}

					#region ICMMOSTVarsT.DefaultRecordT.SetMessagesT.IForceT Members

					/// <summary>
					/// Explicit interface implementation, so these accessors are reachable only
					/// through an IForceT reference, not through a ForceT-typed variable.
					/// </summary>
					TypeForceRecordMessageLimitedT IForceT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypeForceRecordMessageLimitedT IForceT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IForceT.WindowTime
					{
						get
						{
							return this.windowTime;
						}
					}

					/// <summary>
					/// Returns this same instance, so code that holds only the interface can reach
					/// the concrete ForceT and its base-class members.
					/// </summary>
					ForceT IForceT.GetVar()
					{
						return this;
					}

					#endregion
				}

				/// <summary>
				/// Velocity message window: two velocity-typed bounds plus a time window, laid out
				/// like the force variant.
				/// </summary>
				public class VelocityT : GenBaseComplexVar, IVelocityT
				{
					private TypeVelocityRecordMessageLimitedT minimum;
					private TypeVelocityRecordMessageLimitedT maximum;
					private TypeTimeRecordMessageLimitedT windowTime;

					/// <summary>
					/// Each child field is assigned inside the base.Add call, so the field and the
					/// registered member are the same object.
					/// </summary>
					public VelocityT(string name, VariantFactory varFactory)
						: base(name)
					{
						// DefaultSaveData is set on the composite before any child is added.
						DefaultSaveData = true;
						base.Add(this.minimum = new TypeVelocityRecordMessageLimitedT("Minimum", varFactory));
						base.Add(this.maximum = new TypeVelocityRecordMessageLimitedT("Maximum", varFactory));
						base.Add(this.windowTime = new TypeTimeRecordMessageLimitedT("WindowTime", varFactory));

						// Set only after every child is registered; any new child belongs above
						// this line.
						Fixed = true;
					}

					/// <summary>
					/// Public copy constructor with no VariantFactory; it depends on the base to
					/// supply the members and on SetFields to find them by key.
					/// </summary>
					public VelocityT(VelocityT source)
						: base(source)
					{
						SetFields();
					}


					/// <summary>
					/// Same rebinding as the public copy constructor, with the two flags passed
					/// straight to the base.
					/// </summary>
					protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Mirrors the three keys used in the factory constructor; renaming a child
					/// means changing both places.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeVelocityRecordMessageLimitedT)base.Members["Minimum"];
						maximum = (TypeVelocityRecordMessageLimitedT)base.Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)base.Members["WindowTime"];
					}

					#region IVelocityT Members

					TypeVelocityRecordMessageLimitedT IVelocityT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypeVelocityRecordMessageLimitedT IVelocityT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IVelocityT.WindowTime
					{
						get
						{
							return this.windowTime;
						}
					}

					VelocityT IVelocityT.GetVar()
					{
						return this;
					}
					#endregion
				}


				/// <summary>
				/// Position message window with the same layout as VelocityT, but with
				/// position-typed bounds.
				/// </summary>
				public class PositionT : GenBaseComplexVar, IPositionT
				{
					private TypePositionRecordMessageLimitedT minimum;
					private TypePositionRecordMessageLimitedT maximum;
					private TypeTimeRecordMessageLimitedT windowTime;

					/// <summary>
					/// Children are created and registered in the order Minimum, Maximum,
					/// WindowTime, and Fixed is set last.
					/// </summary>
					public PositionT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						base.Add(this.minimum = new TypePositionRecordMessageLimitedT("Minimum", varFactory));
						base.Add(this.maximum = new TypePositionRecordMessageLimitedT("Maximum", varFactory));
						base.Add(this.windowTime = new TypeTimeRecordMessageLimitedT("WindowTime", varFactory));

						Fixed = true;
					}

					public PositionT(PositionT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Rebinds the same three keys after the base copy, as in the public copy
					/// constructor.
					/// </summary>
					protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					private void SetFields()
					{
						minimum = (TypePositionRecordMessageLimitedT)base.Members["Minimum"];
						maximum = (TypePositionRecordMessageLimitedT)base.Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)base.Members["WindowTime"];
					}

					#region IPositionT Members

					TypePositionRecordMessageLimitedT IPositionT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypePositionRecordMessageLimitedT IPositionT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IPositionT.WindowTime
					{
						get
						{
							return this.windowTime;
						}
					}

					PositionT IPositionT.GetVar()
					{
						return this;
					}
					#endregion
				}


				/// <summary>
				/// Time limit pair with no window, so it has two children and ITimeT has no
				/// WindowTime.
				/// </summary>
				public class TimeT : GenBaseComplexVar, ITimeT
				{
					private TypeTimeRecordMessageLimitedT minimum;
					private TypeTimeRecordMessageLimitedT maximum;
					/// <summary>
					/// Only two children are added here; SetFields below looks up exactly these two
					/// keys.
					/// </summary>
					public TimeT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						base.Add(this.minimum = new TypeTimeRecordMessageLimitedT("Minimum", varFactory));
						base.Add(this.maximum = new TypeTimeRecordMessageLimitedT("Maximum", varFactory));

						Fixed = true;
					}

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
					/// Two lookups, matching the two names passed to base.Add in the constructor.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeTimeRecordMessageLimitedT)base.Members["Minimum"];
						maximum = (TypeTimeRecordMessageLimitedT)base.Members["Maximum"];
					}

					#region ITimeT Members

					TypeTimeRecordMessageLimitedT ITimeT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypeTimeRecordMessageLimitedT ITimeT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					TimeT ITimeT.GetVar()
					{
						return this;
					}
					#endregion
				}

				/// <summary>
				/// Read-only views of the message-limit variables; each GetVar returns the
				/// implementing object itself.
				/// </summary>
				public interface IForceT
				{
					TypeForceRecordMessageLimitedT Minimum { get; }
					TypeForceRecordMessageLimitedT Maximum { get; }
					TypeTimeRecordMessageLimitedT WindowTime { get; }
					ForceT GetVar();
				}

				public interface IPositionT
				{
					TypePositionRecordMessageLimitedT Minimum { get; }
					TypePositionRecordMessageLimitedT Maximum { get; }
					TypeTimeRecordMessageLimitedT WindowTime { get; }
					PositionT GetVar();
				}

				public interface ITimeT
				{
					TypeTimeRecordMessageLimitedT Minimum { get; }
					TypeTimeRecordMessageLimitedT Maximum { get; }
					TimeT GetVar();
				}

				public interface IVelocityT
				{
					TypeVelocityRecordMessageLimitedT Minimum { get; }
					TypeVelocityRecordMessageLimitedT Maximum { get; }
					TypeTimeRecordMessageLimitedT WindowTime { get; }
					VelocityT GetVar();
				}
			}

			/// <summary>
			/// Sequence settings for a record: a condition, a start delay, a visibility flag, an
			/// end velocity and two following-set values.
			/// </summary>
			public class SetSequenceT : GenBaseComplexVar, ISetSequenceT
			{
				private SetSequenceConditionsT condition;
				private TypeTimeRecordLimitedT startDelay;
				private BoolVar mCVisible;
				private TypeEndVelocityRecordLimitedT endVelocity;
				private TypeFollowingSetLimitedT followingSet;
				private TypeFollowingSetLimitedT followingSetDefault;

				/// <summary>
				/// Five children come from the factory; MCVisible is a plain BoolVar built without
				/// it.
				/// </summary>
				public SetSequenceT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					base.Add(this.condition = new SetSequenceConditionsT("Condition", varFactory));
					base.Add(this.startDelay = new TypeTimeRecordLimitedT("StartDelay", varFactory));
					base.Add(this.mCVisible = new BoolVar("MCVisible"));
					base.Add(this.endVelocity = new TypeEndVelocityRecordLimitedT("EndVelocity", varFactory));

					base.Add(this.followingSet = new TypeFollowingSetLimitedT("FollowingSet", varFactory));
					base.Add(this.followingSetDefault = new TypeFollowingSetLimitedT("FollowingSetDefault", varFactory));

					// DefaultSaveData is set on the flag itself as well as on this composite; the
					// factory-made children are not given this setting here.
					this.mCVisible.DefaultSaveData = true;
					Fixed = true;
				}

				public SetSequenceT(SetSequenceT source)
					: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Copy path with base flags; SetFields then rebinds all six typed fields.
				/// </summary>
				protected SetSequenceT(SetSequenceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Forwards to the base only; unlike EndVelocityT.DoInit it attaches no expressions
				/// to the children.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					// Call the base member
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Six keys, each matching a name passed to base.Add in the factory constructor.
				/// </summary>
				private void SetFields()
				{
					condition = (SetSequenceConditionsT)base.Members["Condition"];
					startDelay = (TypeTimeRecordLimitedT)base.Members["StartDelay"];
					mCVisible = (BoolVar)base.Members["MCVisible"];
					endVelocity = (TypeEndVelocityRecordLimitedT)base.Members["EndVelocity"];
					followingSet = (TypeFollowingSetLimitedT)base.Members["FollowingSet"];
					followingSetDefault = (TypeFollowingSetLimitedT)base.Members["FollowingSetDefault"];
				}

				#region ICMMOSTVarsT.DefaultRecordT.ISetSequenceT Members

				SetSequenceConditionsT ISetSequenceT.Condition
				{
					get
					{
						return this.condition;
					}
				}

				TypeTimeRecordLimitedT ISetSequenceT.StartDelay
				{
					get
					{
						return this.startDelay;
					}
				}

				BoolVar ISetSequenceT.MCVisible
				{
					get
					{
						return this.mCVisible;
					}
				}

				TypeEndVelocityRecordLimitedT ISetSequenceT.EndVelocity
				{
					get
					{
						return this.endVelocity;
					}
				}

				TypeFollowingSetLimitedT ISetSequenceT.FollowingSet
				{
					get
					{
						return this.followingSet;
					}
				}

				TypeFollowingSetLimitedT ISetSequenceT.FollowingSetDefault
				{
					get
					{
						return this.followingSetDefault;
					}
				}

				SetSequenceT ISetSequenceT.GetVar()
				{
					return this;
				}
				#endregion
			}
			
			/// <summary>
			/// Record limits made of two nested range composites: end velocity and acceleration.
			/// </summary>
			public class LimitsT : GenBaseComplexVar, ILimitsT
			{
				private EndVelocityT endVelocity;
				private AccelerationT acceleration;

				public LimitsT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					// SaveMode is NotSave on this composite, even though DefaultSaveData is also
					// set true just above.
					SaveMode = SaveModes.NotSave;

					// The nested children are themselves composites, so their own constructors add
					// and fix their Minimum and Maximum members.
					base.Add(this.endVelocity = new EndVelocityT("EndVelocity", varFactory));
					base.Add(this.acceleration = new AccelerationT("Acceleration", varFactory));

					Fixed = true;
				}

				public LimitsT(LimitsT source)
					: base(source)
				{
					SetFields();
				}

				protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				private void SetFields()
				{
					endVelocity = (EndVelocityT)base.Members["EndVelocity"];
					acceleration = (AccelerationT)base.Members["Acceleration"];
				}

				#region ICMMOSTVarsT.DefaultRecordT.ILimitsT Members

				/// <summary>
				/// Returned as the nested interface types; the concrete classes are reached through
				/// their GetVar.
				/// </summary>
				LimitsT.IEndVelocityT ILimitsT.EndVelocity
				{
					get 
					{
						return this.endVelocity;
					}
				}

				LimitsT.IAccelerationT ILimitsT.Acceleration
				{
					get 
					{
						return this.acceleration;
					}
				}

				LimitsT ILimitsT.GetVar()
				{
					return this;
				}
				#endregion


				/// <summary>
				/// End velocity range whose bounds are given by expressions in DoInit, not by
				/// values set in the constructor.
				/// </summary>
				public class EndVelocityT : GenBaseComplexVar, IEndVelocityT
				{
					private TypeVelocityT minimum;
					private TypeVelocityT maximum;

					/// <summary>
					/// Creates two velocity-typed bounds with no starting values; DoInit supplies
					/// them later.
					/// </summary>
					public EndVelocityT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						base.Add(this.minimum = new TypeVelocityT("Minimum", varFactory));
						base.Add(this.maximum = new TypeVelocityT("Maximum", varFactory));

						Fixed = true;
					}

					public EndVelocityT(EndVelocityT source)
						: base(source)
					{
						SetFields();
					}

					protected EndVelocityT(EndVelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// The base initialization runs first, then both bounds get expressions through
					/// calcFactory. As written, the maximum's path steps through parent three times
					/// from this variable and then names BasicData.Velocity, so it depends on the
					/// nesting depth of EndVelocityT and on the BasicData and Velocity member
					/// names; moving this class or renaming either member changes what the path
					/// refers to.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						// Call the base member
						base.DoInit(calcFactory);

						// Initialize maximum and minimum
						this.maximum.AddExpression("{parent.parent.parent.BasicData.Velocity}", calcFactory);
						// The lower bound is the constant expression 0, so the range runs from
						// zero up to the referenced velocity.
						this.minimum.AddExpression("0", calcFactory);
					}

					private void SetFields()
					{
						minimum = (TypeVelocityT)base.Members["Minimum"];
						maximum = (TypeVelocityT)base.Members["Maximum"];
					}

					#region IEndVelocityT Members

					TypeVelocityT LimitsT.IEndVelocityT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypeVelocityT LimitsT.IEndVelocityT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					EndVelocityT LimitsT.IEndVelocityT.GetVar()
					{
						return this;
					}
					#endregion
				}

				/// <summary>
				/// Acceleration range with wide fixed bounds and no expressions.
				/// </summary>
				public class AccelerationT : GenBaseComplexVar, IAccelerationT
				{
					private TypeAccelerationT minimum;
					private TypeAccelerationT maximum;

					/// <summary>
					/// The bounds get values directly in this constructor; the copy constructors do
					/// not call SetValue.
					/// </summary>
					public AccelerationT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						base.Add(this.minimum = new TypeAccelerationT("Minimum", varFactory));
						base.Add(this.maximum = new TypeAccelerationT("Maximum", varFactory));

						// The defaults span 2147483647.0 down to -2147483647.0, symmetric around
						// zero; the lower value is the negation of Int32.MaxValue, one above
						// Int32.MinValue.
						this.maximum.SetValue("2147483647.0", null);
						this.minimum.SetValue("-2147483647.0", null);

						Fixed = true;
					}

					public AccelerationT(AccelerationT source)
						: base(source)
					{
						SetFields();
					}

					protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Forwards to the base only; no expressions are attached here, unlike
					/// EndVelocityT.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						// Call the base member
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
						minimum = (TypeAccelerationT)base.Members["Minimum"];
						maximum = (TypeAccelerationT)base.Members["Maximum"];
					}

					#region IAccelerationT Members

					TypeAccelerationT LimitsT.IAccelerationT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}

					TypeAccelerationT LimitsT.IAccelerationT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}

					AccelerationT LimitsT.IAccelerationT.GetVar()
					{
						return this;
					}
					#endregion
				}

				/// <summary>
				/// Nested limit interfaces returned by ILimitsT; each GetVar returns the
				/// implementing object.
				/// </summary>
				public interface IAccelerationT
				{
					TypeAccelerationT Minimum { get; }
					TypeAccelerationT Maximum { get; }
					AccelerationT GetVar();
				}

				public interface IEndVelocityT
				{
					TypeVelocityT Minimum { get; }
					TypeVelocityT Maximum { get; }
					EndVelocityT GetVar();
				}
			}


			public partial class BasicDataT : GenBaseComplexVar, IBasicDataT
			{
				private RecordStartConditionsT startCondition;
				private TypeVelocityDefaultRecordLimitedT velocity;
				private TypeAccelerationDefaultRecordLimitedT acceleration;
				private TypeDecelerationDefaultRecordLimitedT deceleration;
				private TypeSmoothingDefaultRecordLimitedT smoothingAcceleration;
				private TypeSmoothingDefaultRecordLimitedT smoothingDeceleration;
				private TypeForceDefaultRecordLimitedT maximumForce;
				private TypeDefaultRecordMaximumDistanceLimitedT maximumDistance;
				private DoubleVar maximumOffset;
				private TypeMassRecordLimitedT extraLoad;
				private TypeTorqueFeedForwardRecordLimitedT torqueFeedForward;

				/// <summary>
				/// Eleven children are registered in order; ten come from the factory, and
				/// MaximumOffset is a plain DoubleVar. The Velocity child's name is the one that
				/// EndVelocityT's maximum expression refers to.
				/// </summary>
				public BasicDataT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					base.Add(this.startCondition = new RecordStartConditionsT("StartCondition", varFactory));

					base.Add(this.velocity = new TypeVelocityDefaultRecordLimitedT("Velocity", varFactory));
					base.Add(this.acceleration = new TypeAccelerationDefaultRecordLimitedT("Acceleration", varFactory));
					base.Add(this.deceleration = new TypeDecelerationDefaultRecordLimitedT("Deceleration", varFactory));
					base.Add(this.smoothingAcceleration = new TypeSmoothingDefaultRecordLimitedT("SmoothingAcceleration", varFactory));
					base.Add(this.smoothingDeceleration = new TypeSmoothingDefaultRecordLimitedT("SmoothingDeceleration", varFactory));
					base.Add(this.maximumForce = new TypeForceDefaultRecordLimitedT("MaximumForce", varFactory));
					base.Add(this.maximumDistance = new TypeDefaultRecordMaximumDistanceLimitedT("MaximumDistance", varFactory));
					base.Add(this.maximumOffset = new DoubleVar("MaximumOffset"));
					base.Add(this.extraLoad = new TypeMassRecordLimitedT("ExtraLoad", varFactory));
					base.Add(this.torqueFeedForward = new TypeTorqueFeedForwardRecordLimitedT("TorqueFeedForward", varFactory));

					// As with MCVisible, the plain variable gets DefaultSaveData set directly,
					// before Fixed is set last.
					this.maximumOffset.DefaultSaveData = true;
					Fixed = true;
				}

				public BasicDataT(BasicDataT source)
					: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Both copy constructors pass through the base and then call SetFields to rebind
				/// the typed fields.
				/// </summary>
				protected BasicDataT(BasicDataT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
			}
		}
	}

	#endregion
}
