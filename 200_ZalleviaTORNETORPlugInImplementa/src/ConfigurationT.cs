namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	using Zallevia.Common.Parameter;
	using Zallevia.Common.Properties;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Data;

	public partial class EXCMVarsT
	{
		public partial class CmmoBaseT
		{
			public partial class DataT
			{
				/// <summary>
				/// Implementation of IConfigurationT
				/// </summary>
				public partial class ConfigurationT : GenBaseComplexVar, CmmoBaseT.DataT.IConfigurationT
				{
					ControllerT				controller;
					MotorT					motor;
					AxisT					axis;
					ExcmT					excm;

					/// <summary>
					/// The members are added in the order Controller, Motor, Axis, Excm; SetFields
					/// looks them up by name, so that lookup does not depend on this order.
					/// </summary>
					public ConfigurationT(string name, VariantFactory varFactory)
						: base(name)
					{
						this.DefaultSaveData = true;

							// add controller of type Controller
						base.Add(controller = new ControllerT("Controller", varFactory));

							// add motor of type Motor
						base.Add(motor = new MotorT("Motor", varFactory));

							// add axis of type Axis
						base.Add(axis = new AxisT("Axis", varFactory));

							// add excm of type Excm
						base.Add(excm = new ExcmT("Excm", varFactory));

						Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source">Element whose values will be assigned to this variable</param>
					public ConfigurationT(ConfigurationT source)
						: base(source)
					{

						// The four sub-objects are found again by name in the copied member set,
						// so the wrappers return the copies rather than the source's objects.
						this.SetFields();
					}

					/// <summary>
					/// Extended copy constructor to additionally exclude assignment of expressions
					/// to calculated members.
					/// DoInit should be called afterwards to initalize this variable.
					/// </summary>
					/// <param name="source">Element whose values will be assigned to this variable</param>
					/// <param name="beginInit">If the variable should begin its initializationprocess</param>
					/// <param name="excludeExpressions">Determines whether the expressions of calculated members should be copied</param>
					protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					private void SetFields()
					{
						// Each cast must match the type created in the constructor; a mismatch
						// throws InvalidCastException during a copy.
						controller = (ControllerT)(base.Members["Controller"]);
						motor = (MotorT)(base.Members["Motor"]);
						axis = (AxisT)(base.Members["Axis"]);
						excm = (ExcmT)(base.Members["Excm"]);
					}

					#region Wrappers
					/// <summary>
					/// Wrapper property wraps Controller of type Controller
					/// </summary>
					CmmoBaseT.DataT.ConfigurationT.IControllerT CmmoBaseT.DataT.IConfigurationT.Controller
					{
						get
						{
							return this.controller;
						}
					}

					/// <summary>
					/// Wrapper property wraps Motor of type Motor
					/// </summary>
					CmmoBaseT.DataT.ConfigurationT.IMotorT CmmoBaseT.DataT.IConfigurationT.Motor
					{
						get
						{
							return this.motor;
						}
					}

					/// <summary>
					/// Wrapper property wraps Axis of type Axis
					/// </summary>
					CmmoBaseT.DataT.ConfigurationT.IAxisT CmmoBaseT.DataT.IConfigurationT.Axis
					{
						get
						{
							return this.axis;
						}
					}

					/// <summary>
					/// Wrapper property wraps Excm of type Excm
					/// </summary>
					CmmoBaseT.DataT.ConfigurationT.IExcmT CmmoBaseT.DataT.IConfigurationT.Excm
					{
						get
						{
							return this.excm;
						}
					}

					/// <summary>
					/// Returns this object as expression variant
					/// </summary>
					ConfigurationT CmmoBaseT.DataT.IConfigurationT.GetVar()
					{
						return this;
					}
					#endregion

					public class ExcmT : GenBaseComplexVar, CmmoBaseT.DataT.ConfigurationT.IExcmT
					{
						ExcmSizesT				size;
						WorkspaceXItemsT		workspaceXItem;
						WorkspaceYItemsT		workspaceYItem;
						TypeWorkspaceXLimitedT	workspaceX;
						TypeWorkspaceYLimitedT	workspaceY;
						VariantBrakeAvailableT	brakeAvailable;
						MotorPositionsT			motorPosition;
						BoolVar					polarityInverse;

						public ExcmT(string name, VariantFactory varFactory)
							: base(name)
						{
							this.DefaultSaveData = true;

								// add size of type ExcmSizes
							base.Add(size = new ExcmSizesT("Size", varFactory));

								// add workspaceXItem of type WorkspaceXItems
							base.Add(workspaceXItem = new WorkspaceXItemsT("WorkspaceXItem", varFactory));

								// add workspaceYItem of type WorkspaceYItems
							base.Add(workspaceYItem = new WorkspaceYItemsT("WorkspaceYItem", varFactory));

								// add workspaceX of type WorkspaceXLimited
							base.Add(workspaceX = new TypeWorkspaceXLimitedT("WorkspaceX", varFactory));

								// add workspaceY of type WorkspaceYLimited
							base.Add(workspaceY = new TypeWorkspaceYLimitedT("WorkspaceY", varFactory));

								// add brakeAvailable of type VariantBrake
							base.Add(brakeAvailable = new VariantBrakeAvailableT("BrakeAvailable", varFactory));

								// add motorPosition of type MotorPositions
							base.Add(motorPosition = new MotorPositionsT("MotorPosition", varFactory));

								// add polarityInverse as bool
							base.Add(polarityInverse = new BoolVar("PolarityInverse"));

							// initialize members
							polarityInverse.DefaultSaveData = true;

							// Default values are loaded after all members are added and before
							// Fixed is set: size, brake and motor position start at "0", the X
							// workspace item and limit both at "100", and the Y item and limit
							// both at "110".
							this.size.LoadData(new SizeTMemberInitData());
							this.workspaceXItem.LoadData(new WorkspaceXItemTMemberInitData());
							this.workspaceYItem.LoadData(new WorkspaceYItemTMemberInitData());
							this.workspaceX.LoadData(new WorkspaceXTMemberInitData());
							this.workspaceY.LoadData(new WorkspaceYTMemberInitData());
							this.brakeAvailable.LoadData(new BrakeAvailableTMemberInitData());
							this.motorPosition.LoadData(new MotorPositionTMemberInitData());

							// Set last, after the defaults are loaded, so that every Add and
							// LoadData call above has already run.
							Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						public ExcmT(ExcmT source)
							: base(source)
						{

							// The base copy constructor copies the member collection, and
							// SetFields points the private fields at those copies rather than at
							// the source instance.
							this.SetFields();
						}

						/// <summary>
						/// Extended copy constructor to additionally exclude assignment of expressions
						/// to calculated members.
						/// DoInit should be called afterwards to initalize this variable.
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						/// <param name="beginInit">If the variable should begin its initializationprocess</param>
						/// <param name="excludeExpressions">Determines whether the expressions of calculated members should be copied</param>
						protected ExcmT(ExcmT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						/// <summary>
						/// Only defers to the base; initialisation of the nested members happens
						/// there.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							// Member names must match the strings used in the name/factory
							// constructor exactly, because lookup is by name and the result is
							// cast to the registered type.
							size = (ExcmSizesT)(base.Members["Size"]);
							workspaceXItem = (WorkspaceXItemsT)(base.Members["WorkspaceXItem"]);
							workspaceYItem = (WorkspaceYItemsT)(base.Members["WorkspaceYItem"]);
							workspaceX = (TypeWorkspaceXLimitedT)(base.Members["WorkspaceX"]);
							workspaceY = (TypeWorkspaceYLimitedT)(base.Members["WorkspaceY"]);
							brakeAvailable = (VariantBrakeAvailableT)(base.Members["BrakeAvailable"]);
							motorPosition = (MotorPositionsT)(base.Members["MotorPosition"]);
							polarityInverse = (BoolVar)(base.Members["PolarityInverse"]);
						}

						#region Wrappers
						/// <summary>
						/// Wrapper property wraps Size of type ExcmSizes
						/// </summary>
						ExcmSizesT CmmoBaseT.DataT.ConfigurationT.IExcmT.Size
						{
							get
							{
								return this.size;
							}
						}

						/// <summary>
						/// Wrapper property wraps WorkspaceXItem of type WorkspaceXItems
						/// </summary>
						WorkspaceXItemsT CmmoBaseT.DataT.ConfigurationT.IExcmT.WorkspaceXItem
						{
							get
							{
								return this.workspaceXItem;
							}
						}

						/// <summary>
						/// Wrapper property wraps WorkspaceYItem of type WorkspaceYItems
						/// </summary>
						WorkspaceYItemsT CmmoBaseT.DataT.ConfigurationT.IExcmT.WorkspaceYItem
						{
							get
							{
								return this.workspaceYItem;
							}
						}

						/// <summary>
						/// Wrapper property wraps WorkspaceX of type WorkspaceXLimited
						/// </summary>
						TypeWorkspaceXLimitedT CmmoBaseT.DataT.ConfigurationT.IExcmT.WorkspaceX
						{
							get
							{
								return this.workspaceX;
							}
						}

						/// <summary>
						/// Wrapper property wraps WorkspaceY of type WorkspaceYLimited
						/// </summary>
						TypeWorkspaceYLimitedT CmmoBaseT.DataT.ConfigurationT.IExcmT.WorkspaceY
						{
							get
							{
								return this.workspaceY;
							}
						}

						/// <summary>
						/// Wrapper property wraps BrakeAvailable of type VariantBrake
						/// </summary>
						VariantBrakeAvailableT CmmoBaseT.DataT.ConfigurationT.IExcmT.BrakeAvailable
						{
							get
							{
								return this.brakeAvailable;
							}
						}

						/// <summary>
						/// Wrapper property wraps MotorPosition of type MotorPositions
						/// </summary>
						MotorPositionsT CmmoBaseT.DataT.ConfigurationT.IExcmT.MotorPosition
						{
							get
							{
								return this.motorPosition;
							}
						}

						/// <summary>
						/// Wrapper property wraps PolarityInverse as bool
						/// </summary>
						BoolVar CmmoBaseT.DataT.ConfigurationT.IExcmT.PolarityInverse
						{
							get
							{
								return this.polarityInverse;
							}
						}

						/// <summary>
						/// Returns this object as expression variant
						/// </summary>
						ExcmT CmmoBaseT.DataT.ConfigurationT.IExcmT.GetVar()
						{
							return this;
						}
						#endregion

						/// <summary>
						/// Each init-data class carries one literal default as a string; LoadData
						/// applies it to the matching member in the constructor.
						/// </summary>
						public class SizeTMemberInitData : ctSimpleData
						{
							public SizeTMemberInitData()
								: base()
							{
								this.Value = "0";
							}
						}

						public class WorkspaceXItemTMemberInitData : ctSimpleData
						{
							public WorkspaceXItemTMemberInitData()
								: base()
							{
								// The X item and the X limit share the same default, "100", so a
								// new gantry starts with both set to that value.
								this.Value = "100";
							}
						}

						public class WorkspaceYItemTMemberInitData : ctSimpleData
						{
							public WorkspaceYItemTMemberInitData()
								: base()
							{
								// The Y item and the Y limit share the same default, "110".
								this.Value = "110";
							}
						}

						public class WorkspaceXTMemberInitData : ctSimpleData
						{
							public WorkspaceXTMemberInitData()
								: base()
							{
								this.Value = "100";
							}
						}

						public class WorkspaceYTMemberInitData : ctSimpleData
						{
							public WorkspaceYTMemberInitData()
								: base()
							{
								this.Value = "110";
							}
						}

						public class BrakeAvailableTMemberInitData : ctSimpleData
						{
							public BrakeAvailableTMemberInitData()
								: base()
							{
								this.Value = "0";
							}
						}

						public class MotorPositionTMemberInitData : ctSimpleData
						{
							public MotorPositionTMemberInitData()
								: base()
							{
								this.Value = "0";
							}
						}
					}

					public class AxisT : GenBaseComplexVar, CmmoBaseT.DataT.ConfigurationT.IAxisT
					{
						IntVar					typeID;
						BoolVar					unlimited;
						TypeFeedConstantT		feed;
						BoolVar					linear;
						BoolVar					externalGear;
						GearRatioT				externalGearRatio;
						BoolVar					parallelMount;
						GearRatioT				parallelMountRatio;

						public AxisT(string name, VariantFactory varFactory)
							: base(name)
						{
							this.DefaultSaveData = true;

								// add typeID as int
							base.Add(typeID = new IntVar("TypeID"));

								// add unlimited as bool
							base.Add(unlimited = new BoolVar("Unlimited"));

								// add feed of type FeedConstant
							base.Add(feed = new TypeFeedConstantT("Feed", varFactory));

								// add linear as bool
							base.Add(linear = new BoolVar("Linear"));

								// add externalGear as bool
							base.Add(externalGear = new BoolVar("ExternalGear"));

								// add externalGearRatio of type GearRatio
							base.Add(externalGearRatio = new GearRatioT("ExternalGearRatio", varFactory));

								// add parallelMount as bool
							base.Add(parallelMount = new BoolVar("ParallelMount"));

								// add parallelMountRatio of type GearRatio
							base.Add(parallelMountRatio = new GearRatioT("ParallelMountRatio", varFactory));

							// initialize members
							parallelMount.DefaultSaveData = true;
							// Only the bool and int members are marked DefaultSaveData here; the
							// complex members (feed and both gear ratios) keep whatever their own
							// types set.
							externalGear.DefaultSaveData = true;
							linear.DefaultSaveData = true;
							unlimited.DefaultSaveData = true;
							typeID.DefaultSaveData = true;

							// TypeID starts at "-1", the same starting value the controller uses
							// for its TypeID.
							this.typeID.SetValue("-1");
							// Feed starts at "1" through FeedTMemberInitData. The two GearRatioT
							// members load no defaults here, so they keep whatever GearRatioT sets
							// up itself.
							this.feed.LoadData(new FeedTMemberInitData());

							Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						public AxisT(AxisT source)
							: base(source)
						{

							// Rebinds the fields to the copied members; without this the wrappers
							// would hand out null after a copy.
							this.SetFields();
						}

						/// <summary>
						/// Extended copy constructor to additionally exclude assignment of expressions
						/// to calculated members.
						/// DoInit should be called afterwards to initalize this variable.
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						/// <param name="beginInit">If the variable should begin its initializationprocess</param>
						/// <param name="excludeExpressions">Determines whether the expressions of calculated members should be copied</param>
						protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							// Casts by member name; the names and types must stay in step with the
							// constructor above.
							typeID = (IntVar)(base.Members["TypeID"]);
							unlimited = (BoolVar)(base.Members["Unlimited"]);
							feed = (TypeFeedConstantT)(base.Members["Feed"]);
							linear = (BoolVar)(base.Members["Linear"]);
							externalGear = (BoolVar)(base.Members["ExternalGear"]);
							externalGearRatio = (GearRatioT)(base.Members["ExternalGearRatio"]);
							parallelMount = (BoolVar)(base.Members["ParallelMount"]);
							parallelMountRatio = (GearRatioT)(base.Members["ParallelMountRatio"]);
						}

						#region Wrappers
						/// <summary>
						/// Wrapper property wraps TypeID as int
						/// </summary>
						IntVar CmmoBaseT.DataT.ConfigurationT.IAxisT.TypeID
						{
							get
							{
								return this.typeID;
							}
						}

						/// <summary>
						/// Wrapper property wraps Unlimited as bool
						/// </summary>
						BoolVar CmmoBaseT.DataT.ConfigurationT.IAxisT.Unlimited
						{
							get
							{
								return this.unlimited;
							}
						}

						/// <summary>
						/// Wrapper property wraps Feed of type FeedConstant
						/// </summary>
						TypeFeedConstantT CmmoBaseT.DataT.ConfigurationT.IAxisT.Feed
						{
							get
							{
								return this.feed;
							}
						}

						/// <summary>
						/// Wrapper property wraps Linear as bool
						/// </summary>
						BoolVar CmmoBaseT.DataT.ConfigurationT.IAxisT.Linear
						{
							get
							{
								return this.linear;
							}
						}

						/// <summary>
						/// Wrapper property wraps ExternalGear as bool
						/// </summary>
						BoolVar CmmoBaseT.DataT.ConfigurationT.IAxisT.ExternalGear
						{
							get
							{
								return this.externalGear;
							}
						}

						/// <summary>
						/// Wrapper property wraps ExternalGearRatio of type GearRatio
						/// </summary>
						IGearRatioT CmmoBaseT.DataT.ConfigurationT.IAxisT.ExternalGearRatio
						{
							get
							{
								return this.externalGearRatio;
							}
						}

						/// <summary>
						/// Wrapper property wraps ParallelMount as bool
						/// </summary>
						BoolVar CmmoBaseT.DataT.ConfigurationT.IAxisT.ParallelMount
						{
							get
							{
								return this.parallelMount;
							}
						}

						/// <summary>
						/// Wrapper property wraps ParallelMountRatio of type GearRatio
						/// </summary>
						IGearRatioT CmmoBaseT.DataT.ConfigurationT.IAxisT.ParallelMountRatio
						{
							get
							{
								return this.parallelMountRatio;
							}
						}

						/// <summary>
						/// Returns this object as expression variant
						/// </summary>
						AxisT CmmoBaseT.DataT.ConfigurationT.IAxisT.GetVar()
						{
							return this;
						}
						#endregion

						public class FeedTMemberInitData : ctSimpleData
						{
							public FeedTMemberInitData()
								: base()
							{
								this.Value = "1";
							}
						}
					}

					public class ControllerT : GenBaseComplexVar, CmmoBaseT.DataT.ConfigurationT.IControllerT
					{
						IntVar					typeID;
						IntVar					encoderResolution;

						public ControllerT(string name, VariantFactory varFactory)
							: base(name)
						{
							this.DefaultSaveData = true;

								// add typeID as int
							base.Add(typeID = new IntVar("TypeID"));

								// add encoderResolution as int
							base.Add(encoderResolution = new IntVar("EncoderResolution"));

							// initialize members
							encoderResolution.DefaultSaveData = true;
							// The encoder resolution defaults to "2000", and TypeID to "-1" as in
							// AxisT; both are set after DefaultSaveData so they are saved even if
							// never changed.
							this.encoderResolution.SetValue("2000");
							typeID.DefaultSaveData = true;
							this.typeID.SetValue("-1");

							Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						public ControllerT(ControllerT source)
							: base(source)
						{

							// Rebinds typeID and encoderResolution to the copied members after the
							// base copy.
							this.SetFields();
						}

						/// <summary>
						/// Extended copy constructor to additionally exclude assignment of expressions
						/// to calculated members.
						/// DoInit should be called afterwards to initalize this variable.
						/// </summary>
						/// <param name="source">Element whose values will be assigned to this variable</param>
						/// <param name="beginInit">If the variable should begin its initializationprocess</param>
						/// <param name="excludeExpressions">Determines whether the expressions of calculated members should be copied</param>
						protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							typeID = (IntVar)(base.Members["TypeID"]);
							encoderResolution = (IntVar)(base.Members["EncoderResolution"]);
						}

						#region Wrappers
						/// <summary>
						/// Wrapper property wraps TypeID as int
						/// </summary>
						IntVar CmmoBaseT.DataT.ConfigurationT.IControllerT.TypeID
						{
							get
							{
								return this.typeID;
							}
						}

						/// <summary>
						/// Wrapper property wraps EncoderResolution as int
						/// </summary>
						IntVar CmmoBaseT.DataT.ConfigurationT.IControllerT.EncoderResolution
						{
							get
							{
								return this.encoderResolution;
							}
						}

						/// <summary>
						/// Returns this object as expression variant
						/// </summary>
						ControllerT CmmoBaseT.DataT.ConfigurationT.IControllerT.GetVar()
						{
							return this;
						}
						#endregion
					}
				}
			}
		}
	}
}
