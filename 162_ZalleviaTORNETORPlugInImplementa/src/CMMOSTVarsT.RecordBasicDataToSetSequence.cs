/*
 * Builds three nested variable trees for a record: BasicDataT holds motion parameters,
 * SetMessagesT holds minimum/maximum limits grouped under Position, Velocity, Time and Force, and
 * SetSequenceT holds sequencing settings. Each class follows the same pattern: the name-taking
 * constructor creates each child, registers it with Add under a fixed name, and keeps a typed
 * field to it. The copy constructors hand the source to the base class and then rebind those
 * fields by looking the same names up in Members through SetFields. BasicDataT.DoInit then
 * attaches validators and expressions that read other variables by path.
 */
using System;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.SimpleDialogs;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	//********************************************************************************

	//** CMMOSTVarsT **

	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		//------------------------------------------------------------------------------
		//RecordT (Partial II)
		//------------------------------------------------------------------------------

		public partial class RecordT : GenBaseComplexVar, IRecordT
		{
			//--------------------------------------------------------------------------
			//RecordT.BasicDataT (IRecordT.IBasicDataT)
			//--------------------------------------------------------------------------

			public class BasicDataT : GenBaseComplexVar, IBasicDataT
			{
				//-----------------------------------
				//RecordT.BasicDataT.Constructors
				//-----------------------------------

				public BasicDataT(string name, VariantFactory varFactory) : base(name)
				{
					// Builds the full child set from scratch; each child is created, stored in its
					// typed field and registered with Add in the same expression, so field and
					// member always refer to the same object.
					DefaultSaveData = true;

					// The name strings passed here are the keys SetFields later looks up in
					// Members; renaming one here without renaming it there breaks every copy of
					// this variable.
					Add(startCondition = new RecordStartConditionsT("StartCondition", varFactory));
					Add(velocity = new TypeVelocityRecordLimitedT("Velocity", varFactory));
					Add(acceleration = new TypeAccelerationRecordLimitedT("Acceleration", varFactory));
					Add(deceleration = new TypeDecelerationRecordLimitedT("Deceleration", varFactory));
					TypeSmoothingRecordLimitedT i;
					// Both smoothing children share one type and are told apart only by their
					// member names.
					Add(smoothingAcceleration = i = new TypeSmoothingRecordLimitedT("SmoothingAcceleration", varFactory));
					Add(smoothingDeceleration = i = new TypeSmoothingRecordLimitedT("SmoothingDeceleration", varFactory));
					Add(maximumForce = new TypeForceRecordLimitedT("MaximumForce", varFactory));
					Add(maximumDistance = new TypePositionRecordMaximumDistanceLimitedT("MaximumDistance", varFactory));
					// MaximumOffset is a plain DoubleVar rather than a limited record type, so its
					// allowed range comes only from the validators DoInit adds.
					Add(maximumOffset = new DoubleVar("MaximumOffset"));
					Add(extraLoad = new TypeMassRecordLimitedT("ExtraLoad", varFactory));
					Add(torqueFeedForward = new TypeTorqueFeedForwardRecordLimitedT("TorqueFeedForward", varFactory));

					// DefaultSaveData is set on this child separately, after it has been added; no
					// other child gets this setting here.
					maximumOffset.DefaultSaveData = true;

					// Fixed is set only after every Add call above has run.
					Fixed = true;
				}

				public BasicDataT(BasicDataT source) : base(source)
				{
					// Fields are bound from this instance's own Members after the base constructor
					// has run with source, so they refer to the children the base constructor
					// produced, not to the source's children.
					SetFields();
				}

				protected BasicDataT(BasicDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					// Passes beginInit and excludeExpressions straight to the base class and then
					// binds fields by name, exactly as the public copy constructor does.
					SetFields();
				}


				//-----------------------------------
				//RecordT.BasicDataT.Init
				//-----------------------------------

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					// Base initialisation runs first; the validators and expressions below are
					// then added with the same calcFactory.
					base.DoInit(calcFactory);

					// Each validator pairs a range test on this value with an activation
					// condition. Every condition needs DeactivateValidator false and
					// Configuration.Present true, and then selects on the Type of the grandparent
					// (parent.parent). This first one applies for Type 0x10 and checks against the
					// FollowingError position limits.
					maximumOffset.AddValidator(new Validator(
						"{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}",
						"",
						"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} == 0x10)",
						true,
						calcFactory));

					// Uses the same FollowingError range as the validator above and differs only
					// in its condition, which covers Type 0x11 and 0x12.
					maximumOffset.AddValidator(new Validator(
						"{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}",
						"",
						"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))",
						true,
						calcFactory));

					// For Type 0x20 or 0x28 the bounds switch to the Velocity.User limits. For
					// example, with Type 0x20 only this condition is true, so the value is tested
					// against Velocity.User.Minimum and Velocity.User.Maximum.
					maximumOffset.AddValidator(new Validator(
						"{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
						"",
						"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x20) | ({parent.parent.Type} == 0x28 ))",
						true,
						calcFactory));

					// For Type 0x30 or 0x38 the lower bound is a literal 0 and the upper bound is
					// Force.Maximum. For a Type outside all seven listed codes, none of the four
					// conditions is true.
					maximumOffset.AddValidator(new Validator(
						"{this} >= 0 & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}",
						"",
						"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x30) | ({parent.parent.Type} == 0x38 ))",
						true,
						calcFactory));

					// Each ToInt term acts as a selector on the AsymmetricRampGenerator flag. When
					// the flag is true the expression keeps this child's own value; when it is
					// false the result is SmoothingAcceleration. For example, with the flag off
					// and SmoothingAcceleration at 40, SmoothingDeceleration evaluates to 40
					// whatever it holds itself.
					smoothingDeceleration.AddExpression(
						"this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})",
						calcFactory);

					// Uses the same selector as above, so with the flag off Deceleration follows
					// Acceleration. For example, Acceleration 5 gives Deceleration 5; with the
					// flag on, Deceleration keeps its own value.
					deceleration.AddExpression(
						"this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})",
						calcFactory);
				}


				//-----------------------------------
				//RecordT.BasicDataT.Fields
				//-----------------------------------

				private RecordStartConditionsT startCondition;
				/// <summary>
				/// These fields, together with startCondition, cache typed references to the
				/// children. They are assigned inside the Add calls of the name constructor, or by
				/// SetFields after a copy.
				/// </summary>
				private TypeVelocityRecordLimitedT velocity;
				private TypeAccelerationRecordLimitedT acceleration;
				private TypeDecelerationRecordLimitedT deceleration;
				private TypeSmoothingRecordLimitedT smoothingAcceleration;
				private TypeSmoothingRecordLimitedT smoothingDeceleration;
				private TypeForceRecordLimitedT maximumForce;
				private TypePositionRecordMaximumDistanceLimitedT maximumDistance;
				/// <summary>
				/// The only field of BasicDataT that gets validators in DoInit.
				/// </summary>
				private DoubleVar maximumOffset;
				private TypeMassRecordLimitedT extraLoad;
				private TypeTorqueFeedForwardRecordLimitedT torqueFeedForward;


				//-----------------------------------
				//RecordT.BasicDataT(IRecordT.IBasicDataT).Properties
				//-----------------------------------

				RecordStartConditionsT IBasicDataT.StartCondition
				{
					// The properties are explicit interface implementations, so callers reach them
					// only through an IBasicDataT reference; each one returns the cached field
					// without a lookup.
					get
					{
						return startCondition;
					}
				}

				TypeVelocityRecordLimitedT IBasicDataT.Velocity
				{
					get
					{
						return velocity;
					}
				}

				TypeAccelerationRecordLimitedT IBasicDataT.Acceleration
				{
					get
					{
						return acceleration;
					}
				}

				TypeDecelerationRecordLimitedT IBasicDataT.Deceleration
				{
					get
					{
						return deceleration;
					}
				}

				TypeSmoothingRecordLimitedT IBasicDataT.SmoothingAcceleration
				{
					get
					{
						return smoothingAcceleration;
					}
				}

				TypeSmoothingRecordLimitedT IBasicDataT.SmoothingDeceleration
				{
					get
					{
						return smoothingDeceleration;
					}
				}

				TypeForceRecordLimitedT IBasicDataT.MaximumForce
				{
					get
					{
						return maximumForce;
					}
				}

				TypePositionRecordMaximumDistanceLimitedT IBasicDataT.MaximumDistance
				{
					get
					{
						return maximumDistance;
					}
				}

				DoubleVar IBasicDataT.MaximumOffset
				{
					get
					{
						return maximumOffset; 
					}
				}

				TypeMassRecordLimitedT IBasicDataT.ExtraLoad
				{
					get
					{
						return extraLoad;
					}
				}

				TypeTorqueFeedForwardRecordLimitedT IBasicDataT.TorqueFeedForward
				{
					get
					{
						return torqueFeedForward;
					}
				}


				//-----------------------------------
				//RecordT.BasicDataT(IRecordT.IBasicDataT).Methods
				//-----------------------------------

				BasicDataT IBasicDataT.GetVar()
				{
					// Returns this same instance as the concrete BasicDataT, so code holding only
					// the interface can reach the class itself.
					return this;
				}
				

				//-----------------------------------
				//RecordT.BasicDataT.SetFields
				//-----------------------------------

				private void SetFields()
				{
					// Each member is looked up by the name used in the name constructor and cast
					// to its concrete type; a member of another type makes the cast throw
					// InvalidCastException.
					startCondition = (RecordStartConditionsT)Members["StartCondition"];
					velocity = (TypeVelocityRecordLimitedT)Members["Velocity"];
					acceleration = (TypeAccelerationRecordLimitedT)Members["Acceleration"];
					deceleration = (TypeDecelerationRecordLimitedT)Members["Deceleration"];
					smoothingAcceleration = (TypeSmoothingRecordLimitedT)Members["SmoothingAcceleration"];
					smoothingDeceleration = (TypeSmoothingRecordLimitedT)Members["SmoothingDeceleration"];
					maximumForce = (TypeForceRecordLimitedT)Members["MaximumForce"];
					maximumDistance = (TypePositionRecordMaximumDistanceLimitedT)Members["MaximumDistance"];
					// The cast here is to DoubleVar, matching the plain type MaximumOffset is
					// created with.
					maximumOffset = (DoubleVar)Members["MaximumOffset"];
					extraLoad = (TypeMassRecordLimitedT)Members["ExtraLoad"];
					torqueFeedForward = (TypeTorqueFeedForwardRecordLimitedT)Members["TorqueFeedForward"];
				}
			}


			//--------------------------------------------------------------------------
			//RecordT.SetMessagesT (ISetMessagesT[RecordT])
			//--------------------------------------------------------------------------

			public class SetMessagesT : GenBaseComplexVar, ISetMessagesT
			{
				//-----------------------------------
				//RecordT.SetMessagesT.Constructors
				//-----------------------------------

				public SetMessagesT(string name, VariantFactory varFactory) : base(name)
				{
					// Creates the four message groups. Position, Velocity and Force each carry
					// Minimum, Maximum and WindowTime; Time carries only Minimum and Maximum.
					DefaultSaveData = true;

					// Member names must match the keys read in this class's SetFields.
					Add(position = new PositionT("Position", varFactory));
					Add(velocity = new VelocityT("Velocity", varFactory));
					Add(time = new TimeT("Time", varFactory));
					Add(force = new ForceT("Force", varFactory));

					// Fixed is set only after all four groups are added.
					Fixed = true;
				}

				public SetMessagesT(SetMessagesT source) : base(source)
				{
					// Rebinds the four group fields by name from this instance's Members after the
					// base copy.
					SetFields();
				}

				protected SetMessagesT(SetMessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					// Same binding as the public copy constructor, with the two flags passed
					// through to the base.
					SetFields();
				}


				//-----------------------------------
				//RecordT.SetMessagesT.Fields
				//-----------------------------------
				private PositionT position;
				/// <summary>
				/// Hold the four groups; the declared types are the concrete nested classes, while
				/// the interface properties expose them as their nested interfaces.
				/// </summary>
				private VelocityT velocity;
				private TimeT time;
				private ForceT force;


				//-----------------------------------
				//RecordT.SetMessagesT(ISetMessagesT[RecordT]).Properties
				//-----------------------------------

				IPositionT ISetMessagesT.Position
				{
					// Returns the PositionT field typed as IPositionT, so interface callers see
					// only Minimum, Maximum, WindowTime and GetVar.
					get
					{
						return position;
					}
				}

				IVelocityT ISetMessagesT.Velocity
				{
					get
					{
						return velocity;
					}
				}

				ITimeT ISetMessagesT.Time
				{
					get
					{
						return time;
					}
				}

				IForceT ISetMessagesT.Force
				{
					get
					{
						return force;
					}
				}


				//-----------------------------------
				//RecordT.SetMessagesT(ISetMessagesT[RecordT]).Methods
				//-----------------------------------

				SetMessagesT ISetMessagesT.GetVar()
				{
					// Returns this instance typed as the concrete SetMessagesT.
					return this;
				}


				//-----------------------------------
				//RecordT.SetMessagesT.ForceT (ISetMessagesT.IForceT)
				//-----------------------------------

				public class ForceT : GenBaseComplexVar, IForceT
				{
					//-----------------------------------
					//RecordT.SetMessagesT.ForceT.Constructors
					//-----------------------------------

					public ForceT(string name, VariantFactory varFactory) : base(name)
					{
						// Minimum and Maximum are force-limited children, and WindowTime is a
						// time-limited child.
						DefaultSaveData = true;

						TypeForceRecordMessageLimitedT t;
						// The Minimum and Maximum children share one type and are told apart only
						// by their names.
						Add(minimum = t = new TypeForceRecordMessageLimitedT("Minimum", varFactory));
						Add(maximum = t = new TypeForceRecordMessageLimitedT("Maximum", varFactory));
						Add(windowTime = new TypeTimeRecordMessageLimitedT("WindowTime", varFactory));

						Fixed = true;
					}

					public ForceT(ForceT source) : base(source)
					{
						// Rebinds Minimum, Maximum and WindowTime by name after the base copy.
						SetFields();
					}

					protected ForceT(ForceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}


					//-----------------------------------
					//RecordT.SetMessagesT.ForceT.Fields
					//-----------------------------------
					
					private TypeForceRecordMessageLimitedT minimum;
					/// <summary>
					/// Typed references to the three children, kept equal to the entries in
					/// Members.
					/// </summary>
					private TypeForceRecordMessageLimitedT maximum;
					private TypeTimeRecordMessageLimitedT windowTime;


					//-----------------------------------
					//RecordT.SetMessagesT.ForceT(IForceT).Properties
					//-----------------------------------

					TypeForceRecordMessageLimitedT IForceT.Minimum
					{
						get
						{
							return minimum;
						}
					}

					TypeForceRecordMessageLimitedT IForceT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IForceT.WindowTime
					{
						get
						{
							return windowTime;
						}
					}


					//-----------------------------------
					//RecordT.SetMessagesT.ForceT(IForceT).Methods
					//-----------------------------------

					ForceT IForceT.GetVar()
					{
						// Returns this instance typed as the concrete ForceT.
						return this;
					}


					//-----------------------------------
					//RecordT.SetMessagesT.ForceT.SetFields
					//-----------------------------------

					private void SetFields()
					{
						// The three keys must match the names used in the ForceT name constructor,
						// or the lookups no longer find these children.
						minimum = (TypeForceRecordMessageLimitedT)Members["Minimum"];
						maximum = (TypeForceRecordMessageLimitedT)Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)Members["WindowTime"];
					}
				}

				/// <summary>
				/// Exposes the force limits plus GetVar for reaching the concrete ForceT.
				/// </summary>
				public interface IForceT
				{
					TypeForceRecordMessageLimitedT Minimum
					{
						get;
					}

					TypeForceRecordMessageLimitedT Maximum
					{
						get;
					}

					TypeTimeRecordMessageLimitedT WindowTime
					{
						get;
					}

					ForceT GetVar();
				}


				//-----------------------------------
				//RecordT.SetMessagesT.TimeT (ISetMessagesT.ITimeT)
				//-----------------------------------

				public class TimeT : GenBaseComplexVar, ITimeT
				{
					//-----------------------------------
					//RecordT.SetMessagesT.TimeT.Constructors
					//-----------------------------------

					public TimeT(string name, VariantFactory varFactory) : base(name)
					{
						// Unlike the other three groups, TimeT has no WindowTime child; both of
						// its children are time-limited.
						DefaultSaveData = true;

						TypeTimeRecordMessageLimitedT t;
						Add(minimum = t = new TypeTimeRecordMessageLimitedT("Minimum", varFactory));
						Add(maximum = t = new TypeTimeRecordMessageLimitedT("Maximum", varFactory));

						Fixed = true;
					}

					public TimeT(TimeT source) : base(source)
					{
						// Rebinds Minimum and Maximum by name after the base copy.
						SetFields();
					}

					protected TimeT(TimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						// Passes the two flags to the base and then binds both fields.
						SetFields();
					}


					//-----------------------------------
					//RecordT.SetMessagesT.TimeT.Fields
					//-----------------------------------
					
					private TypeTimeRecordMessageLimitedT minimum;
					private TypeTimeRecordMessageLimitedT maximum;

					
					//-----------------------------------
					//RecordT.SetMessagesT.TimeT(ITimeT).Properties
					//-----------------------------------

					TypeTimeRecordMessageLimitedT ITimeT.Minimum
					{
						get
						{
							return minimum;
						}
					}

					TypeTimeRecordMessageLimitedT ITimeT.Maximum
					{
						get
						{
							return maximum;
						}
					}


					//-----------------------------------
					//RecordT.SetMessagesT.TimeT(ITimeT).Methods
					//-----------------------------------

					TimeT ITimeT.GetVar()
					{
						return this;
					}


					//-----------------------------------
					//RecordT.SetMessagesT.TimeT.SetFields
					//-----------------------------------

					private void SetFields()
					{
						// The two keys must match the names used in the TimeT name constructor.
						minimum = (TypeTimeRecordMessageLimitedT)Members["Minimum"];
						maximum = (TypeTimeRecordMessageLimitedT)Members["Maximum"];
					}
				}

				/// <summary>
				/// Has no WindowTime, matching the two children TimeT creates.
				/// </summary>
				public interface ITimeT
				{
					TypeTimeRecordMessageLimitedT Minimum
					{
						get;
					}

					TypeTimeRecordMessageLimitedT Maximum
					{
						get;
					}

					TimeT GetVar();
				}


				//-----------------------------------
				//RecordT.SetMessagesT.VelocityT (ISetMessagesT.IVelocityT)
				//-----------------------------------

				public class VelocityT : GenBaseComplexVar, IVelocityT
				{
					//-----------------------------------
					//RecordT.SetMessagesT.VelocityT.Constructors
					//-----------------------------------

					public VelocityT(string name, VariantFactory varFactory) : base(name)
					{
						// Minimum and Maximum are velocity-limited children, and WindowTime is a
						// time-limited child.
						DefaultSaveData = true;

						TypeVelocityRecordMessageLimitedT t;
						Add(minimum = t = new TypeVelocityRecordMessageLimitedT("Minimum", varFactory));
						Add(maximum = t = new TypeVelocityRecordMessageLimitedT("Maximum", varFactory));
						Add(windowTime = new TypeTimeRecordMessageLimitedT("WindowTime", varFactory));

						Fixed = true;
					}

					public VelocityT(VelocityT source) : base(source)
					{
						// Rebinds all three children by name after the base copy.
						SetFields();
					}

					protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}


					//-----------------------------------
					//RecordT.SetMessagesT.VelocityT.Fields
					//-----------------------------------

					private TypeVelocityRecordMessageLimitedT minimum;
					private TypeVelocityRecordMessageLimitedT maximum;
					private TypeTimeRecordMessageLimitedT windowTime;


					//-----------------------------------
					//RecordT.SetMessagesT.VelocityT(IVelocityT).Properties
					//-----------------------------------

					TypeVelocityRecordMessageLimitedT IVelocityT.Minimum
					{
						get
						{
							return minimum;
						}
					}

					TypeVelocityRecordMessageLimitedT IVelocityT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IVelocityT.WindowTime
					{
						get
						{
							return windowTime;
						}
					}


					//-----------------------------------
					//RecordT.SetMessagesT.VelocityT(IVelocityT).Methods
					//-----------------------------------

					VelocityT IVelocityT.GetVar()
					{
						return this;
					}


					//-----------------------------------
					//RecordT.SetMessagesT.VelocityT.SetFields
					//-----------------------------------

					private void SetFields()
					{
						// The three keys must match the names used in the VelocityT name
						// constructor.
						minimum = (TypeVelocityRecordMessageLimitedT)Members["Minimum"];
						maximum = (TypeVelocityRecordMessageLimitedT)Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)Members["WindowTime"];
					}
				}

				/// <summary>
				/// Exposes the velocity limits and WindowTime plus GetVar for reaching the concrete
				/// VelocityT.
				/// </summary>
				public interface IVelocityT
				{
					TypeVelocityRecordMessageLimitedT Minimum
					{
						get;
					}

					TypeVelocityRecordMessageLimitedT Maximum
					{
						get;
					}

					TypeTimeRecordMessageLimitedT WindowTime
					{
						get;
					}

					VelocityT GetVar();
				}


				//-----------------------------------
				//RecordT.SetMessagesT.PositionT (ISetMessagesT.IPositionT)
				//-----------------------------------

				public class PositionT : GenBaseComplexVar, IPositionT
				{
					//-----------------------------------
					//RecordT.SetMessagesT.PositionT.Constructors
					//-----------------------------------

					public PositionT(string name, VariantFactory varFactory) : base(name)
					{
						// Minimum and Maximum are position-limited children, and WindowTime is a
						// time-limited child.
						DefaultSaveData = true;

						TypePositionRecordMessageLimitedT t;
						Add(minimum = t = new TypePositionRecordMessageLimitedT("Minimum", varFactory));
						Add(maximum = t = new TypePositionRecordMessageLimitedT("Maximum", varFactory));
						Add(windowTime = new TypeTimeRecordMessageLimitedT("WindowTime", varFactory));

						Fixed = true;
					}

					public PositionT(PositionT source) : base(source)
					{
						// Rebinds all three children by name after the base copy.
						SetFields();
					}

					protected PositionT(PositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}


					//-----------------------------------
					//RecordT.SetMessagesT.PositionT.Fields
					//-----------------------------------

					private TypePositionRecordMessageLimitedT minimum;
					private TypePositionRecordMessageLimitedT maximum;
					private TypeTimeRecordMessageLimitedT windowTime;
					
					
					//-----------------------------------
					//RecordT.SetMessagesT.PositionT(IPositionT).Properties
					//-----------------------------------

					TypePositionRecordMessageLimitedT IPositionT.Minimum
					{
						get
						{
							return minimum;
						}
					}

					TypePositionRecordMessageLimitedT IPositionT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					TypeTimeRecordMessageLimitedT IPositionT.WindowTime
					{
						get
						{
							return windowTime;
						}
					}


					//-----------------------------------
					//RecordT.SetMessagesT.PositionT(IPositionT).Methods
					//-----------------------------------

					PositionT IPositionT.GetVar()
					{
						return this;
					}


					//-----------------------------------
					//RecordT.SetMessagesT.PositionT.SetFields
					//-----------------------------------

					private void SetFields()
					{
						// The three keys must match the names used in the PositionT name
						// constructor.
						minimum = (TypePositionRecordMessageLimitedT)Members["Minimum"];
						maximum = (TypePositionRecordMessageLimitedT)Members["Maximum"];
						windowTime = (TypeTimeRecordMessageLimitedT)Members["WindowTime"];
					}
				}

				/// <summary>
				/// Exposes the position limits and WindowTime plus GetVar for reaching the concrete
				/// PositionT.
				/// </summary>
				public interface IPositionT
				{
					TypePositionRecordMessageLimitedT Minimum
					{
						get;
					}

					TypePositionRecordMessageLimitedT Maximum
					{
						get;
					}

					TypeTimeRecordMessageLimitedT WindowTime
					{
						get;
					}

					PositionT GetVar();
				}


				//-----------------------------------
				//RecordT.SetMessagesT.SetFields
				//-----------------------------------

				private void SetFields()
				{
					// Casts each group to its concrete nested class; the names are the ones used
					// in the SetMessagesT name constructor.
					position = (PositionT)Members["Position"];
					velocity = (VelocityT)Members["Velocity"];
					time = (TimeT)Members["Time"];
					force = (ForceT)Members["Force"];
				}
			}


			//--------------------------------------------------------------------------
			//RecordT.SetSequenceT (ISetSequenceT)
			//--------------------------------------------------------------------------

			public class SetSequenceT : GenBaseComplexVar, ISetSequenceT
			{
				//-----------------------------------
				//RecordT.SetSequenceT.Constructors
				//-----------------------------------

				public SetSequenceT(string name, VariantFactory varFactory) : base(name)
				{
					// Creates the sequence children; as in the other classes, each one is stored
					// in its field and registered under the name SetFields later looks up.
					DefaultSaveData = true;

					Add(condition = new SetSequenceConditionsT("Condition", varFactory));
					Add(startDelay = new TypeTimeRecordLimitedT("StartDelay", varFactory));
					// MCVisible is a plain BoolVar, like MaximumOffset in BasicDataT, and gets
					// DefaultSaveData set separately below.
					Add(mCVisible = new BoolVar("MCVisible"));
					Add(endVelocity = new TypeEndVelocityRecordLimitedT("EndVelocity", varFactory));
					TypeFollowingSetLimitedT i;
					// FollowingSet and FollowingSetDefault share one type and are told apart only
					// by their member names.
					Add(followingSet = i = new TypeFollowingSetLimitedT("FollowingSet", varFactory));
					Add(followingSetDefault = i = new TypeFollowingSetLimitedT("FollowingSetDefault", varFactory));

					mCVisible.DefaultSaveData = true;
					
					// Fixed is set only after all six children are added.
					Fixed = true;
				}

				public SetSequenceT(SetSequenceT source) : base(source)
				{
					// Rebinds the six fields by name after the base copy.
					SetFields();
				}

				protected SetSequenceT(SetSequenceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}


				//-----------------------------------
				//RecordT.SetSequenceT.Init
				//-----------------------------------

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					// This class adds no validators or expressions of its own; only base
					// initialisation runs.
					base.DoInit(calcFactory);
				}


				//-----------------------------------
				//RecordT.SetSequenceT.Fields
				//-----------------------------------

				private SetSequenceConditionsT condition;
				/// <summary>
				/// Typed references to the six children, assigned in the name constructor or by
				/// SetFields.
				/// </summary>
				private TypeTimeRecordLimitedT startDelay;
				private BoolVar mCVisible;
				private TypeEndVelocityRecordLimitedT endVelocity;
				private TypeFollowingSetLimitedT followingSet;
				private TypeFollowingSetLimitedT followingSetDefault;


				//-----------------------------------
				//RecordT.SetSequenceT(ISetSequenceT).Properties
				//-----------------------------------

				SetSequenceConditionsT ISetSequenceT.Condition
				{
					// Each property is an explicit ISetSequenceT implementation that returns its
					// cached field.
					get
					{
						return condition;
					}
				}

				TypeTimeRecordLimitedT ISetSequenceT.StartDelay
				{
					get
					{
						return startDelay;
					}
				}

				BoolVar ISetSequenceT.MCVisible
				{
					get
					{
						return mCVisible;
					}
				}

				TypeEndVelocityRecordLimitedT ISetSequenceT.EndVelocity
				{
					get
					{
						return endVelocity;
					}
				}

				TypeFollowingSetLimitedT ISetSequenceT.FollowingSet
				{
					get
					{
						return followingSet;
					}
				}

				TypeFollowingSetLimitedT ISetSequenceT.FollowingSetDefault
				{
					get
					{
						return followingSetDefault;
					}
				}


				//-----------------------------------
				//RecordT.SetSequenceT(ISetSequenceT).Methods
				//-----------------------------------

				SetSequenceT ISetSequenceT.GetVar()
				{
					// Returns this instance typed as the concrete SetSequenceT.
					return this;
				}


				//-----------------------------------
				//RecordT.SetSequenceT.SetFields
				//-----------------------------------

				private void SetFields()
				{
					// Each key must match the name passed to Add in the name constructor; a member
					// of a different type makes its cast throw InvalidCastException.
					condition = (SetSequenceConditionsT)Members["Condition"];
					startDelay = (TypeTimeRecordLimitedT)Members["StartDelay"];
					mCVisible = (BoolVar)Members["MCVisible"];
					endVelocity = (TypeEndVelocityRecordLimitedT)Members["EndVelocity"];
					followingSet = (TypeFollowingSetLimitedT)Members["FollowingSet"];
					followingSetDefault = (TypeFollowingSetLimitedT)Members["FollowingSetDefault"];
				}
			}
		}
	}
}
