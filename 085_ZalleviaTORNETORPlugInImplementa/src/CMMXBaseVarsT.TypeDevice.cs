/*
 * Builds nested composite variables under the device branch of a drive's variable tree: an option
 * card with two integers, a factor group with three items, a motor and axis configuration with
 * twelve longs plus a rated current, a state group of seven flags and one long status, and an
 * optimize group holding current, speed and position control subgroups. The classes follow one
 * pattern. The name constructor creates typed children, adds each to the base member collection,
 * sets DefaultSaveData and finally sets Fixed. The copy constructors let the base build the
 * members and then re-read the typed fields from Members by the same names. Explicit interface
 * properties hand out the cached fields, and the interface GetVar methods return the instance
 * itself.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeDeviceT : GenBaseComplexVar, CMMXBaseVarsT.ITypeDeviceT
		{
			public partial class EA88OptionCardT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.IEA88OptionCardT
			{
				/// <summary>
				/// Creates the two integer children under fixed names. The same strings are the
				/// keys SetFields looks up, so a rename here must be repeated there or copies will
				/// not find their members.
				/// </summary>
				public EA88OptionCardT(string name, VariantFactory varFactory)
					: base(name)
				{
					// The group and, a few lines below, each of its children are flagged
					// separately. The group's flag is not relied on to cover the children.
					base.DefaultSaveData = true;
					IntVar intVar;
					// The assignment expression stores the new child in the field and in the
					// shared local at once. The local is then handed to Add, which puts it into
					// Members: first DigitalInputs, then DigitalOutputs.
					digitalInputs = (intVar = new IntVar("DigitalInputs"));
					Add(intVar);
					digitalOutputs = (intVar = new IntVar("DigitalOutputs"));
					Add(intVar);
					digitalOutputs.DefaultSaveData = true;
					digitalInputs.DefaultSaveData = true;
					// Fixed is set only after every child has been added, so the member set is
					// complete at the moment it is marked fixed.
					base.Fixed = true;
				}

				/// <summary>
				/// The base builds this instance's members from the source, but the typed fields
				/// start out null. SetFields points them at whatever the base placed in this
				/// instance's Members rather than at the source's children.
				/// </summary>
				public EA88OptionCardT(EA88OptionCardT source)
					: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Passes beginInit and excludeExpressions to the base unchanged. The fields are
				/// rebound exactly as in the public copy constructor.
				/// </summary>
				protected EA88OptionCardT(EA88OptionCardT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Reads each child back by the name used at construction and casts it. If a member
				/// under that name has another type, the cast throws InvalidCastException.
				/// </summary>
				private void SetFields()
				{
					digitalInputs = (IntVar)base.Members["DigitalInputs"];
					digitalOutputs = (IntVar)base.Members["DigitalOutputs"];
				}

				/// <summary>
				/// Explicit interface implementation, reachable only through the interface. It
				/// returns the cached field without a Members lookup.
				/// </summary>
				IntVar CMMXBaseVarsT.TypeDeviceT.IEA88OptionCardT.DigitalInputs
				{
					get
					{
						return digitalInputs;
					}
				}

				IntVar CMMXBaseVarsT.TypeDeviceT.IEA88OptionCardT.DigitalOutputs
				{
					get
					{
						return digitalOutputs;
					}
				}

				/// <summary>
				/// Returns the instance itself, so a caller holding the interface can get back the
				/// concrete nested type.
				/// </summary>
				CMMXBaseVarsT.TypeDeviceT.EA88OptionCardT CMMXBaseVarsT.TypeDeviceT.IEA88OptionCardT.GetVar()
				{
					return this;
				}
			}

			/// <summary>
			/// Groups three children of one item type (position, velocity and acceleration), each
			/// built with the varFactory passed to the constructor.
			/// </summary>
			public class FactorGroupCanT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.IFactorGroupCanT
			{
				private TypeFactorGroupCanItemT position;

				private TypeFactorGroupCanItemT velocity;

				private TypeFactorGroupCanItemT acceleration;

				/// <summary>
				/// Unlike the option card, this group hands varFactory on to every child
				/// constructor. Children enter Members in the order Position, Velocity,
				/// Acceleration.
				/// </summary>
				public FactorGroupCanT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					// One local is reused for all three children, and each assignment overwrites
					// it before the next Add.
					TypeFactorGroupCanItemT typeFactorGroupCanItemT;
					position = (typeFactorGroupCanItemT = new TypeFactorGroupCanItemT("Position", varFactory));
					Add(typeFactorGroupCanItemT);
					velocity = (typeFactorGroupCanItemT = new TypeFactorGroupCanItemT("Velocity", varFactory));
					Add(typeFactorGroupCanItemT);
					acceleration = (typeFactorGroupCanItemT = new TypeFactorGroupCanItemT("Acceleration", varFactory));
					Add(typeFactorGroupCanItemT);
					base.Fixed = true;
				}

				public FactorGroupCanT(FactorGroupCanT source)
					: base(source)
				{
					SetFields();
				}

				protected FactorGroupCanT(FactorGroupCanT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Three lookups matching the three names in the name constructor. All three are
				/// cast to the same item type.
				/// </summary>
				private void SetFields()
				{
					position = (TypeFactorGroupCanItemT)base.Members["Position"];
					velocity = (TypeFactorGroupCanItemT)base.Members["Velocity"];
					acceleration = (TypeFactorGroupCanItemT)base.Members["Acceleration"];
				}

				/// <summary>
				/// The field is stored with its concrete type but handed out as the item interface,
				/// so callers see only the interface members.
				/// </summary>
				CMMXBaseVarsT.ITypeFactorGroupCanItemT CMMXBaseVarsT.TypeDeviceT.IFactorGroupCanT.Position
				{
					get
					{
						return position;
					}
				}

				CMMXBaseVarsT.ITypeFactorGroupCanItemT CMMXBaseVarsT.TypeDeviceT.IFactorGroupCanT.Velocity
				{
					get
					{
						return velocity;
					}
				}

				CMMXBaseVarsT.ITypeFactorGroupCanItemT CMMXBaseVarsT.TypeDeviceT.IFactorGroupCanT.Acceleration
				{
					get
					{
						return acceleration;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.FactorGroupCanT CMMXBaseVarsT.TypeDeviceT.IFactorGroupCanT.GetVar()
				{
					return this;
				}
			}

			/// <summary>
			/// Holds twelve long-valued configuration children and one rated-current child under a
			/// single fixed group.
			/// </summary>
			public class MotorAndAxisConfigurationT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT
			{
				private LongVar loadVoltage;

				private LongVar oldMotorType;

				private LongVar motorId;

				private LongVar axisId;

				private LongVar feedConstant;

				private LongVar motorGearId;

				private LongVar motorGearFraction;

				private LongVar externalGearFraction;

				private LongVar customAxisSize;

				private LongVar axisOptions;

				private LongVar mountingKit;

				private LongVar mountingKitConnectionShaft;

				private TypeCurrentUnlimitedT ratedCurrent;

				/// <summary>
				/// The twelve LongVar children are added in field declaration order. RatedCurrent
				/// is added last and is the only child here that receives varFactory.
				/// </summary>
				public MotorAndAxisConfigurationT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					LongVar longVar;
					loadVoltage = (longVar = new LongVar("LoadVoltage"));
					Add(longVar);
					oldMotorType = (longVar = new LongVar("OldMotorType"));
					Add(longVar);
					motorId = (longVar = new LongVar("MotorId"));
					Add(longVar);
					axisId = (longVar = new LongVar("AxisId"));
					Add(longVar);
					feedConstant = (longVar = new LongVar("FeedConstant"));
					Add(longVar);
					motorGearId = (longVar = new LongVar("MotorGearId"));
					Add(longVar);
					motorGearFraction = (longVar = new LongVar("MotorGearFraction"));
					Add(longVar);
					externalGearFraction = (longVar = new LongVar("ExternalGearFraction"));
					Add(longVar);
					customAxisSize = (longVar = new LongVar("CustomAxisSize"));
					Add(longVar);
					axisOptions = (longVar = new LongVar("AxisOptions"));
					Add(longVar);
					mountingKit = (longVar = new LongVar("MountingKit"));
					Add(longVar);
					mountingKitConnectionShaft = (longVar = new LongVar("MountingKitConnectionShaft"));
					Add(longVar);
					// Add takes the assignment result directly, so no local is needed for the one
					// child of a different type.
					Add(ratedCurrent = new TypeCurrentUnlimitedT("RatedCurrent", varFactory));
					// All twelve long children get DefaultSaveData, in an order unrelated to
					// creation. RatedCurrent is not set here, so its flag is whatever its own
					// constructor leaves.
					oldMotorType.DefaultSaveData = true;
					axisOptions.DefaultSaveData = true;
					motorGearFraction.DefaultSaveData = true;
					mountingKit.DefaultSaveData = true;
					feedConstant.DefaultSaveData = true;
					axisId.DefaultSaveData = true;
					mountingKitConnectionShaft.DefaultSaveData = true;
					externalGearFraction.DefaultSaveData = true;
					motorId.DefaultSaveData = true;
					customAxisSize.DefaultSaveData = true;
					motorGearId.DefaultSaveData = true;
					loadVoltage.DefaultSaveData = true;
					// Fixed is set after all thirteen children are in Members.
					base.Fixed = true;
				}

				public MotorAndAxisConfigurationT(MotorAndAxisConfigurationT source)
					: base(source)
				{
					SetFields();
				}

				protected MotorAndAxisConfigurationT(MotorAndAxisConfigurationT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Thirteen lookups, one per child, each using the exact string from the name
				/// constructor. The cast types must match the types created there: LongVar for
				/// twelve children, TypeCurrentUnlimitedT for RatedCurrent.
				/// </summary>
				private void SetFields()
				{
					loadVoltage = (LongVar)base.Members["LoadVoltage"];
					oldMotorType = (LongVar)base.Members["OldMotorType"];
					motorId = (LongVar)base.Members["MotorId"];
					axisId = (LongVar)base.Members["AxisId"];
					feedConstant = (LongVar)base.Members["FeedConstant"];
					motorGearId = (LongVar)base.Members["MotorGearId"];
					motorGearFraction = (LongVar)base.Members["MotorGearFraction"];
					externalGearFraction = (LongVar)base.Members["ExternalGearFraction"];
					customAxisSize = (LongVar)base.Members["CustomAxisSize"];
					axisOptions = (LongVar)base.Members["AxisOptions"];
					mountingKit = (LongVar)base.Members["MountingKit"];
					mountingKitConnectionShaft = (LongVar)base.Members["MountingKitConnectionShaft"];
					ratedCurrent = (TypeCurrentUnlimitedT)base.Members["RatedCurrent"];
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.LoadVoltage
				{
					get
					{
						return loadVoltage;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.OldMotorType
				{
					get
					{
						return oldMotorType;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.MotorId
				{
					get
					{
						return motorId;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.AxisId
				{
					get
					{
						return axisId;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.FeedConstant
				{
					get
					{
						return feedConstant;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.MotorGearId
				{
					get
					{
						return motorGearId;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.MotorGearFraction
				{
					get
					{
						return motorGearFraction;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.ExternalGearFraction
				{
					get
					{
						return externalGearFraction;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.CustomAxisSize
				{
					get
					{
						return customAxisSize;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.AxisOptions
				{
					get
					{
						return axisOptions;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.MountingKit
				{
					get
					{
						return mountingKit;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.MountingKitConnectionShaft
				{
					get
					{
						return mountingKitConnectionShaft;
					}
				}

				/// <summary>
				/// Unlike the long children, this one is handed out with its concrete type, not a
				/// base variable type.
				/// </summary>
				TypeCurrentUnlimitedT CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.RatedCurrent
				{
					get
					{
						return ratedCurrent;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.MotorAndAxisConfigurationT CMMXBaseVarsT.TypeDeviceT.IMotorAndAxisConfigurationT.GetVar()
				{
					return this;
				}
			}

			/// <summary>
			/// Holds seven boolean flags and one long status value as a fixed group.
			/// </summary>
			public class StateT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.IStateT
			{
				private BoolVar powerStageActive;

				private BoolVar switchLow;

				private BoolVar switchHigh;

				private BoolVar homingValid;

				private LongVar sdStatus;

				private BoolVar motionCompleteEx;

				private BoolVar motionCompleteHoming;

				private BoolVar courseProgrammActive;

				/// <summary>
				/// Members order mixes types. The four flags PowerStageActive to HomingValid come
				/// first, SdStatus fifth, then the remaining three flags.
				/// </summary>
				public StateT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					BoolVar boolVar;
					powerStageActive = (boolVar = new BoolVar("PowerStageActive"));
					Add(boolVar);
					switchLow = (boolVar = new BoolVar("SwitchLow"));
					Add(boolVar);
					switchHigh = (boolVar = new BoolVar("SwitchHigh"));
					Add(boolVar);
					homingValid = (boolVar = new BoolVar("HomingValid"));
					Add(boolVar);
					// SdStatus is a LongVar and cannot go through the boolVar local, so it is
					// assigned and added in one expression.
					Add(sdStatus = new LongVar("SdStatus"));
					motionCompleteEx = (boolVar = new BoolVar("MotionCompleteEx"));
					Add(boolVar);
					motionCompleteHoming = (boolVar = new BoolVar("MotionCompleteHoming"));
					Add(boolVar);
					courseProgrammActive = (boolVar = new BoolVar("CourseProgrammActive"));
					Add(boolVar);
					// Every one of the eight children, including SdStatus, gets DefaultSaveData
					// before the group is fixed.
					courseProgrammActive.DefaultSaveData = true;
					switchLow.DefaultSaveData = true;
					homingValid.DefaultSaveData = true;
					switchHigh.DefaultSaveData = true;
					motionCompleteHoming.DefaultSaveData = true;
					powerStageActive.DefaultSaveData = true;
					motionCompleteEx.DefaultSaveData = true;
					sdStatus.DefaultSaveData = true;
					base.Fixed = true;
				}

				public StateT(StateT source)
					: base(source)
				{
					SetFields();
				}

				protected StateT(StateT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// The casts must match the mixed types: BoolVar for seven names and LongVar for
				/// SdStatus. Swapping a type causes an InvalidCastException on copy.
				/// </summary>
				private void SetFields()
				{
					powerStageActive = (BoolVar)base.Members["PowerStageActive"];
					switchLow = (BoolVar)base.Members["SwitchLow"];
					switchHigh = (BoolVar)base.Members["SwitchHigh"];
					homingValid = (BoolVar)base.Members["HomingValid"];
					sdStatus = (LongVar)base.Members["SdStatus"];
					motionCompleteEx = (BoolVar)base.Members["MotionCompleteEx"];
					motionCompleteHoming = (BoolVar)base.Members["MotionCompleteHoming"];
					courseProgrammActive = (BoolVar)base.Members["CourseProgrammActive"];
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.PowerStageActive
				{
					get
					{
						return powerStageActive;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.SwitchLow
				{
					get
					{
						return switchLow;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.SwitchHigh
				{
					get
					{
						return switchHigh;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.HomingValid
				{
					get
					{
						return homingValid;
					}
				}

				LongVar CMMXBaseVarsT.TypeDeviceT.IStateT.SdStatus
				{
					get
					{
						return sdStatus;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.MotionCompleteEx
				{
					get
					{
						return motionCompleteEx;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.MotionCompleteHoming
				{
					get
					{
						return motionCompleteHoming;
					}
				}

				BoolVar CMMXBaseVarsT.TypeDeviceT.IStateT.CourseProgrammActive
				{
					get
					{
						return courseProgrammActive;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.StateT CMMXBaseVarsT.TypeDeviceT.IStateT.GetVar()
				{
					return this;
				}
			}

			public partial class OptimizeT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.IOptimizeT
			{
				/// <summary>
				/// Speed-loop settings group with three children of distinct types, each built with
				/// the shared varFactory.
				/// </summary>
				public class SpeedControlT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT
				{
					private TypeSpeedControlGainT gain;

					private TypeTimeConstantSpeedControlT timeConstant;

					private TypeSpeedFilterT filter;

					/// <summary>
					/// Children enter Members as Gain, TimeConstant, Filter. These names are the
					/// keys SetFields uses.
					/// </summary>
					public SpeedControlT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						Add(gain = new TypeSpeedControlGainT("Gain", varFactory));
						Add(timeConstant = new TypeTimeConstantSpeedControlT("TimeConstant", varFactory));
						Add(filter = new TypeSpeedFilterT("Filter", varFactory));
						base.Fixed = true;
					}

					public SpeedControlT(SpeedControlT source)
						: base(source)
					{
						SetFields();
					}

					protected SpeedControlT(SpeedControlT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Rebinds the three typed fields from this instance's Members by name after a
					/// base copy.
					/// </summary>
					private void SetFields()
					{
						gain = (TypeSpeedControlGainT)base.Members["Gain"];
						timeConstant = (TypeTimeConstantSpeedControlT)base.Members["TimeConstant"];
						filter = (TypeSpeedFilterT)base.Members["Filter"];
					}

					TypeSpeedControlGainT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT.Gain
					{
						get
						{
							return gain;
						}
					}

					TypeTimeConstantSpeedControlT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT.TimeConstant
					{
						get
						{
							return timeConstant;
						}
					}

					TypeSpeedFilterT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT.Filter
					{
						get
						{
							return filter;
						}
					}

					CMMXBaseVarsT.TypeDeviceT.OptimizeT.SpeedControlT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Current-loop settings group with two children. Its Gain uses TypeGainT, the same
				/// type as the position group's Gain, while TimeConstant has a type specific to
				/// this group.
				/// </summary>
				public class CurrentControlT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.OptimizeT.ICurrentControlT
				{
					private TypeGainT gain;

					private TypeTimeConstantCurrentControlT timeConstant;

					/// <summary>
					/// Builds Gain and TimeConstant with varFactory and fixes the group only after
					/// both are added.
					/// </summary>
					public CurrentControlT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						Add(gain = new TypeGainT("Gain", varFactory));
						Add(timeConstant = new TypeTimeConstantCurrentControlT("TimeConstant", varFactory));
						base.Fixed = true;
					}

					public CurrentControlT(CurrentControlT source)
						: base(source)
					{
						SetFields();
					}

					protected CurrentControlT(CurrentControlT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Both lookups must use the names Gain and TimeConstant given in the name
					/// constructor.
					/// </summary>
					private void SetFields()
					{
						gain = (TypeGainT)base.Members["Gain"];
						timeConstant = (TypeTimeConstantCurrentControlT)base.Members["TimeConstant"];
					}

					TypeGainT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ICurrentControlT.Gain
					{
						get
						{
							return gain;
						}
					}

					TypeTimeConstantCurrentControlT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ICurrentControlT.TimeConstant
					{
						get
						{
							return timeConstant;
						}
					}

					CMMXBaseVarsT.TypeDeviceT.OptimizeT.CurrentControlT CMMXBaseVarsT.TypeDeviceT.OptimizeT.ICurrentControlT.GetVar()
					{
						return this;
					}
				}

				public partial class PositionControlT : GenBaseComplexVar, CMMXBaseVarsT.TypeDeviceT.OptimizeT.IPositionControlT
				{
					private TypeGainT gain;

					private TypeCorrectionSpeedT correctionSpeed;

					private TypeDeadRangeT deadRange;

					/// <summary>
					/// Builds Gain, CorrectionSpeed and DeadRange from varFactory, in that order,
					/// then marks the group fixed.
					/// </summary>
					public PositionControlT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						Add(gain = new TypeGainT("Gain", varFactory));
						Add(correctionSpeed = new TypeCorrectionSpeedT("CorrectionSpeed", varFactory));
						Add(deadRange = new TypeDeadRangeT("DeadRange", varFactory));
						base.Fixed = true;
					}

					/// <summary>
					/// As in the sibling groups, both copy constructors end with SetFields after
					/// the base has built the members.
					/// </summary>
					public PositionControlT(PositionControlT source)
						: base(source)
					{
						SetFields();
					}

					protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
				}

				/// <summary>
				/// The three subgroup fields are cached so the interface properties need no Members
				/// lookup.
				/// </summary>
				private SpeedControlT speedControl;

				private CurrentControlT currentControl;

				private PositionControlT positionControl;

				/// <summary>
				/// Subgroups are added as CurrentControl, SpeedControl, PositionControl, which is
				/// not the field declaration order. Members order follows the Add calls.
				/// </summary>
				public OptimizeT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					Add(currentControl = new CurrentControlT("CurrentControl", varFactory));
					Add(speedControl = new SpeedControlT("SpeedControl", varFactory));
					Add(positionControl = new PositionControlT("PositionControl", varFactory));
					base.Fixed = true;
				}

				public OptimizeT(OptimizeT source)
					: base(source)
				{
					SetFields();
				}

				protected OptimizeT(OptimizeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Rebinds all three subgroup fields by name. Each cast must name the nested class
				/// built in the name constructor.
				/// </summary>
				private void SetFields()
				{
					currentControl = (CurrentControlT)base.Members["CurrentControl"];
					speedControl = (SpeedControlT)base.Members["SpeedControl"];
					positionControl = (PositionControlT)base.Members["PositionControl"];
				}

				/// <summary>
				/// Each subgroup property hands out its nested interface rather than the concrete
				/// class. A caller can reach the concrete class through that interface's GetVar.
				/// </summary>
				CMMXBaseVarsT.TypeDeviceT.OptimizeT.ICurrentControlT CMMXBaseVarsT.TypeDeviceT.IOptimizeT.CurrentControl
				{
					get
					{
						return currentControl;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.OptimizeT.ISpeedControlT CMMXBaseVarsT.TypeDeviceT.IOptimizeT.SpeedControl
				{
					get
					{
						return speedControl;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.OptimizeT.IPositionControlT CMMXBaseVarsT.TypeDeviceT.IOptimizeT.PositionControl
				{
					get
					{
						return positionControl;
					}
				}

				CMMXBaseVarsT.TypeDeviceT.OptimizeT CMMXBaseVarsT.TypeDeviceT.IOptimizeT.GetVar()
				{
					return this;
				}
			}
		}
	}
}
