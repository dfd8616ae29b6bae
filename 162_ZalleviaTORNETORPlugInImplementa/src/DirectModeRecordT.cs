/*
 * Builds the variable tree for a direct-mode record, which groups positioning, velocity and force
 * mode settings with general settings, set messages and limits. Each group is a complex variable
 * that holds typed child variables. Every class follows one pattern: the name-based constructor
 * creates and adds the children, the copy constructors bind the typed fields by looking the
 * children up by name in Members, and explicit interface getters expose those fields. DoInit
 * overrides attach calculator expressions that link values together. One makes the end-velocity
 * maximum follow the positioning velocity, and others make deceleration values follow their
 * acceleration counterparts unless the asymmetric ramp generator is in use.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Info;

	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;

	using Motor = Zallevia.TORNETOR.PlugInBase.Drives.MotorVarsT;

	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		public partial class DirectModeRecordT : GenBaseComplexVar, IDirectModeRecordT
		{
			/// <summary>
			/// Creates the six groups fresh and stores each one in its field as it is added, so the
			/// fields and Members hold the same objects from the start. Every group in this file
			/// keeps the same order: DefaultSaveData first, then the Add calls, then Fixed last.
			/// </summary>
			public DirectModeRecordT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;

				Add(positioningMode = new PositioningModeT("PositioningMode", varFactory));
				Add(velocityMode = new VelocityModeT("VelocityMode", varFactory));
				Add(forceMode = new ForceModeT("ForceMode", varFactory));

				Add(general = new GeneralT("General", varFactory));
				Add(setMessages = new SetMessagesT("SetMessages", varFactory));
				Add(limits = new LimitsT("Limits", varFactory));

				Fixed = true;
			} // constructor

			/// <summary>
			/// This constructor never assigns the fields itself, so SetFields must run here to bind
			/// them to the children in Members; without it every interface getter would return
			/// null.
			/// </summary>
			public DirectModeRecordT(DirectModeRecordT source)
				: base(source)
			{
				SetFields();
			} // constructor

			/// <summary>
			/// Binds the fields the same way as the public copy constructor; beginInit and
			/// excludeExpressions are only passed on to the base.
			/// </summary>
			protected DirectModeRecordT(DirectModeRecordT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			} // constructor

			/// <summary>
			/// Looks each child up by the exact name string used in the name-based constructor and
			/// casts it to the field's type. If a child is renamed in one place but not the other,
			/// the lookup or the cast fails.
			/// </summary>
			private void SetFields()
			{
				positioningMode = (PositioningModeT)Members["PositioningMode"];
				velocityMode = (VelocityModeT)Members["VelocityMode"];
				forceMode = (ForceModeT)Members["ForceMode"];
				general = (GeneralT)Members["General"];
				setMessages = (SetMessagesT)Members["SetMessages"];
				limits = (LimitsT)Members["Limits"];
			}

			#region Fields

			/// <summary>
			/// These fields mirror entries in Members for typed access. Any code that replaces a
			/// child in Members must also refresh them through SetFields.
			/// </summary>
			private PositioningModeT positioningMode;
			private VelocityModeT velocityMode;
			private ForceModeT forceMode;
			private GeneralT general;
			private SetMessagesT setMessages;
			private LimitsT limits;

			#endregion Fields

			#region Interface

			/// <summary>
			/// These are explicit implementations, so the getters are reachable only through
			/// IDirectModeRecordT and not through a plain DirectModeRecordT reference.
			/// </summary>
			IPositioningModeT IDirectModeRecordT.PositioningMode { get { return positioningMode; } }
			IVelocityModeT IDirectModeRecordT.VelocityMode { get { return velocityMode; } }
			IForceModeT IDirectModeRecordT.ForceMode { get { return forceMode; } }
			IGeneralT IDirectModeRecordT.General { get { return general; } }
			ISetMessagesT IDirectModeRecordT.SetMessages { get { return setMessages; } }
			ILimitsT IDirectModeRecordT.Limits { get { return limits; } }

			/// <summary>
			/// Returns this object, so a caller holding the interface gets back the concrete class.
			/// </summary>
			DirectModeRecordT IDirectModeRecordT.GetVar() { return this; }

			#endregion Interface

			#region Velocity Class

			/// <summary>
			/// Velocity-mode settings: a basis acceleration plus distance and offset bounds. Unlike
			/// the positioning and general groups, it attaches no expressions.
			/// </summary>
			public class VelocityModeT : GenBaseComplexVar, DirectModeRecordT.IVelocityModeT
			{
				public VelocityModeT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					// BasisAcceleration uses the same direct-mode acceleration type as
					// PositioningModeT.Acceleration.
					Add(basisAcceleration = new TypeAccelerationDirectModeLimitedT("BasisAcceleration", varFactory));
					Add(maximumDistance = new TypePositionTechnicalLimitedT("MaximumDistance", varFactory));
					Add(maximumOffset = new TypeVelocityMaximumOffsetLimitedT("MaximumOffset", varFactory));

					Fixed = true;
				} // constructor

				public VelocityModeT(VelocityModeT source)
					: base(source)
				{
					SetFields();
				} // constructor

				protected VelocityModeT(VelocityModeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				} // constructor

				private void SetFields()
				{
					// The names here must match the ones used in this class's Add calls.
					basisAcceleration = (TypeAccelerationDirectModeLimitedT)Members["BasisAcceleration"];
					maximumDistance = (TypePositionTechnicalLimitedT)Members["MaximumDistance"];
					maximumOffset = (TypeVelocityMaximumOffsetLimitedT)Members["MaximumOffset"];
				}

				#region Fields

				private TypeAccelerationDirectModeLimitedT basisAcceleration;
				private TypePositionTechnicalLimitedT maximumDistance;
				private TypeVelocityMaximumOffsetLimitedT maximumOffset;

				#endregion Fields

				#region Interface

				TypeAccelerationDirectModeLimitedT IVelocityModeT.BasisAcceleration { get { return basisAcceleration; } }
				TypePositionTechnicalLimitedT IVelocityModeT.MaximumDistance { get { return maximumDistance; } }
				TypeVelocityMaximumOffsetLimitedT IVelocityModeT.MaximumOffset { get { return maximumOffset; } }

				VelocityModeT IVelocityModeT.GetVar() { return this; }

				#endregion Interface

			} // class VelocityModeT

			#endregion Velocity Class

			#region Limits Class

			/// <summary>
			/// Holds the minimum and maximum bounds for end velocity and acceleration, as two
			/// nested groups.
			/// </summary>
			public class LimitsT : GenBaseComplexVar, DirectModeRecordT.ILimitsT
			{
				public LimitsT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					// Sets SaveMode to the enum's default value; no other group in this file
					// assigns SaveMode.
					SaveMode = default(SaveModes);

					Add(endVelocity = new EndVelocityT("EndVelocity", varFactory));
					Add(acceleration = new AccelerationT("Acceleration", varFactory));

					Fixed = true;
				} // constructor

				public LimitsT(LimitsT source)
					: base(source)
				{
					SetFields();
				} // constructor

				protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				} // constructor

				private void SetFields()
				{
					endVelocity = (EndVelocityT)Members["EndVelocity"];
					acceleration = (AccelerationT)Members["Acceleration"];
				}

				#region Fields

				private EndVelocityT endVelocity;
				private AccelerationT acceleration;

				#endregion Fields

				#region Interface

				IEndVelocityT ILimitsT.EndVelocity { get { return endVelocity; } }
				IAccelerationT ILimitsT.Acceleration { get { return acceleration; } }

				LimitsT ILimitsT.GetVar() { return this; }

				#endregion Interface

				#region EndVelocity Class

				/// <summary>
				/// The end-velocity bounds. Both bounds get their values from expressions attached
				/// in DoInit, not from the constructor.
				/// </summary>
				public class EndVelocityT : GenBaseComplexVar, DirectModeRecordT.LimitsT.IEndVelocityT
				{
					public EndVelocityT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeVelocityT("Minimum", varFactory));
						Add(maximum = new TypeVelocityT("Maximum", varFactory));

						Fixed = true;
					} // constructor

					public EndVelocityT(EndVelocityT source)
						: base(source)
					{
						SetFields();
					} // constructor

					protected EndVelocityT(EndVelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					} // constructor

					/// <summary>
					/// Runs the base initialization first, then attaches one expression to each
					/// bound.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);

						// The minimum is the constant 0, so the allowed range never includes a
						// negative end velocity.
						minimum.AddExpression(@"0", calcFactory);
						// The maximum follows the Velocity of the record's PositioningMode group.
						// The three parent hops climb from this nesting depth back to
						// DirectModeRecordT, so moving EndVelocityT to another depth breaks the
						// path. For example, a positioning velocity of 500 gives an allowed end
						// velocity of 0 to 500.
						maximum.AddExpression(@"{parent.parent.parent.PositioningMode.Velocity}", calcFactory);
					}

					private void SetFields()
					{
						minimum = (TypeVelocityT)Members["Minimum"];
						maximum = (TypeVelocityT)Members["Maximum"];
					}

					#region Fields

					private TypeVelocityT minimum;
					private TypeVelocityT maximum;

					#endregion Fields

					#region Interface

					TypeVelocityT IEndVelocityT.Minimum { get { return minimum; } }
					TypeVelocityT IEndVelocityT.Maximum { get { return maximum; } }

					EndVelocityT IEndVelocityT.GetVar() { return this; }

					#endregion Interface
				} // class EndVelocityT

				#endregion EndVelocity Class

				#region Acceleration Class

				/// <summary>
				/// The acceleration bounds. Unlike EndVelocityT, its bounds are literal values set
				/// in the constructor and are not linked to other variables.
				/// </summary>
				public class AccelerationT : GenBaseComplexVar, DirectModeRecordT.LimitsT.IAccelerationT
				{
					public AccelerationT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeAccelerationT("Minimum", varFactory));
						Add(maximum = new TypeAccelerationT("Maximum", varFactory));

						// These values give a range symmetric around zero. They are passed as
						// strings, with null as the second argument.
						minimum.SetValue("-2147483647.0", null);
						maximum.SetValue("2147483647.0", null);

						Fixed = true;
					} // constructor

					public AccelerationT(AccelerationT source)
						: base(source)
					{
						SetFields();
					} // constructor

					protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					} // constructor

					/// <summary>
					/// Only defers to the base; no expression is attached here, so neither bound is
					/// tied to another variable.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
						minimum = (TypeAccelerationT)Members["Minimum"];
						maximum = (TypeAccelerationT)Members["Maximum"];
					}

					#region Fields

					private TypeAccelerationT minimum;
					private TypeAccelerationT maximum;

					#endregion Fields

					#region Interface

					TypeAccelerationT IAccelerationT.Minimum { get { return minimum; } }
					TypeAccelerationT IAccelerationT.Maximum { get { return maximum; } }

					AccelerationT IAccelerationT.GetVar() { return this; }

					#endregion Interface
				} // class AccelerationT

				#endregion Acceleration Class

				/// <summary>
				/// Both bound interfaces pair a Minimum and a Maximum of one type with GetVar.
				/// </summary>
				public interface IAccelerationT
				{
					TypeAccelerationT Minimum { get; }
					TypeAccelerationT Maximum { get; }
					AccelerationT GetVar();
				} // interface IAccelerationT

				public interface IEndVelocityT
				{
					TypeVelocityT Minimum { get; }
					TypeVelocityT Maximum { get; }
					EndVelocityT GetVar();
				} // interface IEndVelocityT
			} // class LimitsT

			#endregion Limits Class

			#region PositioningMode Class

			/// <summary>
			/// Positioning-mode settings: velocity, end velocity, acceleration, deceleration and
			/// maximum offset. Limits.EndVelocity.Maximum refers to the Velocity member of this
			/// group by name.
			/// </summary>
			public class PositioningModeT : GenBaseComplexVar, DirectModeRecordT.IPositioningModeT
			{
				public PositioningModeT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					// The name "Velocity" is also used by the expression in EndVelocityT, so
					// renaming it breaks that reference.
					Add(velocity = new TypeVelocityUserLimitedT("Velocity", varFactory));
					Add(endVelocity = new TypeEndVelocityDirectModeLimitedT("EndVelocity", varFactory));
					Add(acceleration = new TypeAccelerationDirectModeLimitedT("Acceleration", varFactory));
					Add(deceleration = new TypeDecelerationDirectModeLimitedT("Deceleration", varFactory));
					Add(maximumOffset = new TypePositionMaximumOffsetLimitedT("MaximumOffset", varFactory));

					Fixed = true;
				} // constructor

				public PositioningModeT(PositioningModeT source)
					: base(source)
				{
					SetFields();
				} // constructor

				protected PositioningModeT(PositioningModeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				} // constructor

				/// <summary>
				/// Base initialization runs before the deceleration expression is attached.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// Chooses the deceleration source by the AsymmetricRampGenerator flag. ToInt
					// turns the flag into 1 or 0, so only one term survives. With the flag set,
					// this*1 + Acceleration*0 keeps the deceleration's own value. With it clear,
					// this*0 + Acceleration*1 makes deceleration copy acceleration, so an
					// acceleration of 1000 gives a deceleration of 1000. {Acceleration} names the
					// sibling added in the constructor, so the two names must stay in step.
					deceleration.AddExpression(@"this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
				}

				private void SetFields()
				{
					velocity = (TypeVelocityUserLimitedT)Members["Velocity"];
					endVelocity = (TypeEndVelocityDirectModeLimitedT)Members["EndVelocity"];
					acceleration = (TypeAccelerationDirectModeLimitedT)Members["Acceleration"];
					deceleration = (TypeDecelerationDirectModeLimitedT)Members["Deceleration"];
					maximumOffset = (TypePositionMaximumOffsetLimitedT)Members["MaximumOffset"];
				}

				#region Fields

				private TypeVelocityUserLimitedT velocity;
				private TypeEndVelocityDirectModeLimitedT endVelocity;
				private TypeAccelerationDirectModeLimitedT acceleration;
				private TypeDecelerationDirectModeLimitedT deceleration;
				private TypePositionMaximumOffsetLimitedT maximumOffset;

				#endregion Fields

				#region Interface

				/// <summary>
				/// These getters are explicit, so they are reachable only through
				/// IPositioningModeT.
				/// </summary>
				TypeVelocityUserLimitedT IPositioningModeT.Velocity { get { return velocity; } }
				TypeEndVelocityDirectModeLimitedT IPositioningModeT.EndVelocity { get { return endVelocity; } }
				TypeAccelerationDirectModeLimitedT IPositioningModeT.Acceleration { get { return acceleration; } }
				TypeDecelerationDirectModeLimitedT IPositioningModeT.Deceleration { get { return deceleration; } }
				TypePositionMaximumOffsetLimitedT IPositioningModeT.MaximumOffset { get { return maximumOffset; } }

				PositioningModeT IPositioningModeT.GetVar() { return this; }

				#endregion Interface

			} // class PositioningModeT

			#endregion PositioningMode Class

			#region ForceMode Class

			/// <summary>
			/// Force mode holds a single maximum distance, of the same type that VelocityModeT uses
			/// for its maximum distance.
			/// </summary>
			public class ForceModeT : GenBaseComplexVar, DirectModeRecordT.IForceModeT
			{
				public ForceModeT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					Add(maximumDistance = new TypePositionTechnicalLimitedT("MaximumDistance", varFactory));

					Fixed = true;
				} // constructor

				public ForceModeT(ForceModeT source)
					: base(source)
				{
					SetFields();
				} // constructor

				protected ForceModeT(ForceModeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				} // constructor

				private void SetFields()
				{
					maximumDistance = (TypePositionTechnicalLimitedT)Members["MaximumDistance"];
				}

				#region Fields

				private TypePositionTechnicalLimitedT maximumDistance;

				#endregion Fields

				#region Interface

				TypePositionTechnicalLimitedT IForceModeT.MaximumDistance { get { return maximumDistance; } }

				ForceModeT IForceModeT.GetVar() { return this; }

				#endregion Interface
			} // class ForceModeT

			#endregion ForceMode Class

			#region General Class

			/// <summary>
			/// General record settings: smoothing, maximum force, torque feed-forward, start delay
			/// and start condition.
			/// </summary>
			public class GeneralT : GenBaseComplexVar, DirectModeRecordT.IGeneralT
			{
				public GeneralT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					// Both smoothing members share one type; DoInit links SmoothingDeceleration to
					// SmoothingAcceleration.
					Add(smoothingAcceleration = new TypeSmoothingLimitedT("SmoothingAcceleration", varFactory));
					Add(smoothingDeceleration = new TypeSmoothingLimitedT("SmoothingDeceleration", varFactory));
					Add(maximumForce = new TypeForceTechnicalLimitedT("MaximumForce", varFactory));
					Add(torqueFeedForward = new TypeTorqueFeedForwardLimitedT("TorqueFeedForward", varFactory));
					Add(startDelay = new TypeTimeLimitedT("StartDelay", varFactory));
					// StartCondition uses the same RecordStartConditionsT type as the
					// StartCondition of a record's basic data.
					Add(startCondition = new RecordStartConditionsT("StartCondition", varFactory));

					Fixed = true;
				} // constructor

				public GeneralT(GeneralT source)
					: base(source)
				{
					SetFields();
				} // constructor

				protected GeneralT(GeneralT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				} // constructor

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// Follows the same rule as the positioning deceleration. With the asymmetric
					// ramp flag set, smoothing deceleration keeps its own value. With it clear, it
					// copies SmoothingAcceleration, so a smoothing acceleration of 20 gives a
					// smoothing deceleration of 20.
					smoothingDeceleration.AddExpression(@"this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
				}

				private void SetFields()
				{
					smoothingAcceleration = (TypeSmoothingLimitedT)Members["SmoothingAcceleration"];
					smoothingDeceleration = (TypeSmoothingLimitedT)Members["SmoothingDeceleration"];
					maximumForce = (TypeForceTechnicalLimitedT)Members["MaximumForce"];
					torqueFeedForward = (TypeTorqueFeedForwardLimitedT)Members["TorqueFeedForward"];
					startDelay = (TypeTimeLimitedT)Members["StartDelay"];
					startCondition = (RecordStartConditionsT)Members["StartCondition"];
				}

				#region Fields

				private TypeSmoothingLimitedT smoothingAcceleration;
				private TypeSmoothingLimitedT smoothingDeceleration;
				private TypeForceTechnicalLimitedT maximumForce;
				private TypeTorqueFeedForwardLimitedT torqueFeedForward;
				private TypeTimeLimitedT startDelay;
				private RecordStartConditionsT startCondition;

				#endregion Fields

				#region Interface

				/// <summary>
				/// Like the other groups, these getters are explicit implementations of IGeneralT.
				/// </summary>
				TypeSmoothingLimitedT IGeneralT.SmoothingAcceleration { get { return smoothingAcceleration; } }
				TypeSmoothingLimitedT IGeneralT.SmoothingDeceleration { get { return smoothingDeceleration; } }
				TypeForceTechnicalLimitedT IGeneralT.MaximumForce { get { return maximumForce; } }
				TypeTorqueFeedForwardLimitedT IGeneralT.TorqueFeedForward { get { return torqueFeedForward; } }
				TypeTimeLimitedT IGeneralT.StartDelay { get { return startDelay; } }
				RecordStartConditionsT IGeneralT.StartCondition { get { return startCondition; } }

				GeneralT IGeneralT.GetVar() { return this; }

				#endregion Interface

			} // class GeneralT

			#endregion General Class

			#region SetMessages Class

			public partial class SetMessagesT : GenBaseComplexVar, DirectModeRecordT.ISetMessagesT
			{
				/// <summary>
				/// Creates the message groups for position, velocity, time and force, and stores
				/// each one in its field as it is added.
				/// </summary>
				public SetMessagesT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

					Add(position = new PositionT("Position", varFactory));
					Add(velocity = new VelocityT("Velocity", varFactory));
					Add(time = new TimeT("Time", varFactory));
					Add(force = new ForceT("Force", varFactory));

					Fixed = true;
				} // constructor

				/// <summary>
				/// The base constructor runs first, then SetFields binds the fields, the same order
				/// as the other copy constructors.
				/// </summary>
				public SetMessagesT(SetMessagesT source)
					: base(source)
				{
					SetFields();
				} // constructor

				#region Fields

				/// <summary>
				/// The name-based constructor assigns these fields directly; in a copy they are set
				/// only through SetFields.
				/// </summary>
				private PositionT position;
				private VelocityT velocity;
				private TimeT time;
				private ForceT force;

				#endregion Fields
			} // class SetMessagesT

			#endregion SetMessages Class
		} // class DirectModeRecordT
	} // class CMMOSTVarsT
}
