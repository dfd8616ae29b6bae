/*
 * Builds, in nested parts of the same runtime variable tree, a set of complex variables: ProfiNet
 * settings accessors, a record table with its scroll position and selection, a configuration block
 * and a limits block. Each complex type follows one pattern: the name constructor creates its
 * children, registers each with Add while storing it in a field, sets DefaultSaveData flags and
 * then sets Fixed. The copy constructors let the base copy the members and then rebind the fields
 * by looking each child up by name. Explicit interface properties hand out those fields, and each
 * GetVar returns the instance itself as its concrete nested type.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
			{
				public partial class ProfiNetSettingsT : GenBaseComplexVar, IProfiNetSettingsT
				{
					#region Properties
					
					/// <summary>
					/// Implemented explicitly, so these accessors are reachable only through an
					/// IProfiNetSettingsT reference, not through a ProfiNetSettingsT-typed
					/// variable; each returns the stored child variable object itself, not its
					/// value.
					/// </summary>
					StringVar IProfiNetSettingsT.MacAddressPort2 
					{
						get
						{
							return macAddressPort2;
						}
					}
					
					LongVar IProfiNetSettingsT.IpAddress 
					{
						get
						{
							return ipAddress;
						}
					}
					
					LongVar IProfiNetSettingsT.SubnetMask 
					{
						get
						{
							return subnetMask;
						}
					}
					
					LongVar IProfiNetSettingsT.DefaultGateway 
					{
						get
						{
							return defaultGateway;
						}
					}
					
					#endregion
					
					#region GetVar
					
					/// <summary>
					/// Lets code holding only the interface get back the concrete nested class, for
					/// example to call its copy constructor.
					/// </summary>
					RuntimeT.ProfiNetSettingsT IProfiNetSettingsT.GetVar()
					{
						return this;
					}
					
					#endregion
				}
				
				/// <summary>
				/// Groups the runtime state of a record table: a record used for download, an
				/// integer sub-index, the view's scroll position, two flags and the current cell
				/// selection.
				/// </summary>
				public class RecordTableT : GenBaseComplexVar, IRecordTableT
				{
					#region Fields
					
					private RecordT downloadRecord;
					
					private IntVar downloadSubIndex;
					
					private ScrollPositionT scrollPosition;
					
					private BoolVar selected;
					
					private BoolVar setMessagesSelected;
					
					private SelectionT selection;
					
					#endregion
					
					#region Constructors
					
					/// <summary>
					/// Each Add(field = new ...) stores the child in its field and registers it as
					/// a member in one step, so the field and the Members entry are the same object
					/// from the start. Members are named with the literal strings that SetFields
					/// later looks up.
					/// </summary>
					public RecordTableT(string name, VariantFactory varFactory)
						:base(name)
					{
						// The table itself and three of its direct children get DefaultSaveData;
						// DownloadRecord, ScrollPosition and Selection are not flagged here but
						// set the flag on themselves in their own constructors.
						this.DefaultSaveData = true;
						Add(downloadRecord = new RecordT("DownloadRecord", varFactory));
						Add(downloadSubIndex = new IntVar("DownloadSubIndex"));
						Add(scrollPosition = new ScrollPositionT("ScrollPosition", varFactory));
						Add(selected = new BoolVar("Selected"));
						Add(setMessagesSelected = new BoolVar("SetMessagesSelected"));
						Add(selection = new SelectionT("Selection", varFactory));
						selected.DefaultSaveData = true;
						setMessagesSelected.DefaultSaveData = true;
						downloadSubIndex.DefaultSaveData = true;
						// Set only after every Add, so all six members are registered before the
						// table is marked Fixed.
						this.Fixed = true;
					}
					
					/// <summary>
					/// The base constructor copies the members, and the fields are then rebound
					/// from them; without SetFields every field in the copy would stay null.
					/// </summary>
					public RecordTableT(RecordTableT source) : base(source)
					{
						SetFields();
					}
					
					/// <summary>
					/// Forwards beginInit and excludeExpressions unchanged to the base and rebinds
					/// fields the same way as the public copy constructor.
					/// </summary>
					protected RecordTableT(RecordTableT source, bool beginInit, bool excludeExpressions)
						:base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					/// <summary>
					/// Adds nothing beyond the base; this is where expressions for the table's
					/// members would be attached, as ConfigurationT.DoInit does.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					
					/// <summary>
					/// Each key must match, character for character, the name given to the child in
					/// the name constructor, and each cast must match the child's type; renaming
					/// one side only breaks copying, and a type mismatch makes the cast throw
					/// InvalidCastException.
					/// </summary>
					private void SetFields()
					{
						downloadRecord = (RecordT)base.Members["DownloadRecord"];
						downloadSubIndex = (IntVar)base.Members["DownloadSubIndex"];
						scrollPosition = (ScrollPositionT)base.Members["ScrollPosition"];
						selected = (BoolVar)base.Members["Selected"];
						setMessagesSelected = (BoolVar)base.Members["SetMessagesSelected"];
						selection = (SelectionT)base.Members["Selection"];
					}
					
					#endregion
					
					#region Properties
					
					/// <summary>
					/// Exposes the record through IRecordT rather than the concrete RecordT, while
					/// DownloadSubIndex, Selected and SetMessagesSelected are handed out as their
					/// concrete variable types.
					/// </summary>
					IRecordT IRecordTableT.DownloadRecord
					{
						get
						{
							return downloadRecord;
						}
					}
					
					IntVar IRecordTableT.DownloadSubIndex
					{
						get
						{
							return downloadSubIndex;
						}
					}
					
					IScrollPositionT IRecordTableT.ScrollPosition
					{
						get
						{
							return scrollPosition;
						}
					}
					
					BoolVar IRecordTableT.Selected
					{
						get
						{
							return selected;
						}
					}
					
					BoolVar IRecordTableT.SetMessagesSelected
					{
						get
						{
							return setMessagesSelected;
						}
					}
					
					ISelectionT IRecordTableT.Selection
					{
						get
						{
							return selection;
						}
					}
					
					#endregion
					
					#region GetVar
					
					/// <summary>
					/// Returns this, typed as the concrete nested class, for callers holding only
					/// IRecordTableT.
					/// </summary>
					RuntimeT.RecordTableT IRecordTableT.GetVar()
					{
						return this;
					}
					
					#endregion
					
					/// <summary>
					/// Holds two integer coordinates, Horizontal and Vertical; both children and
					/// the container are flagged DefaultSaveData and the container is marked Fixed
					/// after both are added.
					/// </summary>
					public class ScrollPositionT : GenBaseComplexVar, IScrollPositionT
					{
						#region Fields
						
						private IntVar horizontal;
						
						private IntVar vertical;
						
						#endregion
						
						#region Constructors
						
						public ScrollPositionT(string name, VariantFactory varFactory)
							:base(name)
						{
							this.DefaultSaveData = true;
							Add(horizontal = new IntVar("Horizontal"));
							Add(vertical = new IntVar("Vertical"));
							horizontal.DefaultSaveData = true;
							vertical.DefaultSaveData = true;
							this.Fixed = true;
						}
						
						/// <summary>
						/// Relies on the base copy keeping the member names Horizontal and
						/// Vertical, which SetFields uses to rebind the fields.
						/// </summary>
						public ScrollPositionT(ScrollPositionT source) : base(source)
						{
							SetFields();
						}
						
						protected ScrollPositionT(ScrollPositionT source, bool beginInit, bool excludeExpressions)
							:base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
						
						/// <summary>
						/// Only delegates to the base; no expressions are attached to the scroll
						/// coordinates.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// Must stay in step with the names passed to the IntVar constructors
						/// above.
						/// </summary>
						private void SetFields()
						{
							horizontal = (IntVar)base.Members["Horizontal"];
							vertical = (IntVar)base.Members["Vertical"];
						}
						
						#endregion
						
						#region Properties
						
						IntVar IScrollPositionT.Horizontal
						{
							get
							{
								return horizontal;
							}
						}
						
						IntVar IScrollPositionT.Vertical
						{
							get
							{
								return vertical;
							}
						}
						
						#endregion
						
						#region GetVar
						
						/// <summary>
						/// Returns the instance itself as its concrete type for holders of
						/// IScrollPositionT.
						/// </summary>
						RuntimeT.RecordTableT.ScrollPositionT IScrollPositionT.GetVar()
						{
							return this;
						}
						
						#endregion
					}
					
					/// <summary>
					/// Holds an integer Row and Column pair, built and copied with the same pattern
					/// as ScrollPositionT.
					/// </summary>
					public class SelectionT : GenBaseComplexVar, ISelectionT
					{
						#region Fields
						
						private IntVar row;
						
						private IntVar column;
						
						#endregion
						
						#region Constructors
						
						public SelectionT(string name, VariantFactory varFactory)
							:base(name)
						{
							this.DefaultSaveData = true;
							Add(row = new IntVar("Row"));
							Add(column = new IntVar("Column"));
							row.DefaultSaveData = true;
							column.DefaultSaveData = true;
							this.Fixed = true;
						}
						
						/// <summary>
						/// The copy's fields are rebound by name from the copied members rather
						/// than shared with the source's fields.
						/// </summary>
						public SelectionT(SelectionT source) : base(source)
						{
							SetFields();
						}
						
						protected SelectionT(SelectionT source, bool beginInit, bool excludeExpressions)
							:base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
						
						/// <summary>
						/// Only delegates to the base; Row and Column carry no expressions.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						
						/// <summary>
						/// Keys must match the names Row and Column given in the name constructor.
						/// </summary>
						private void SetFields()
						{
							row = (IntVar)base.Members["Row"];
							column = (IntVar)base.Members["Column"];
						}
						
						#endregion
						
						#region Properties
						
						IntVar ISelectionT.Row
						{
							get
							{
								return row;
							}
						}
						
						IntVar ISelectionT.Column
						{
							get
							{
								return column;
							}
						}
						
						#endregion
						
						#region GetVar
						
						/// <summary>
						/// Returns this as the concrete SelectionT for callers holding ISelectionT.
						/// </summary>
						RuntimeT.RecordTableT.SelectionT ISelectionT.GetVar()
						{
							return this;
						}
						
						#endregion
					}
					
					/// <summary>
					/// Declared inside RecordTableT, so outside code names it through the enclosing
					/// type; it exposes the two coordinate variables plus a way back to the
					/// concrete class.
					/// </summary>
					public interface IScrollPositionT
					{
						#region Properties
						
						IntVar Horizontal 
						{
							get;
						}
						
						IntVar Vertical 
						{
							get;
						}
						
						#endregion
						
						#region GetVar
						
						RuntimeT.RecordTableT.ScrollPositionT GetVar();
						
						#endregion
					}
					
					/// <summary>
					/// Same shape as IScrollPositionT, for the selected row and column.
					/// </summary>
					public interface ISelectionT
					{
						#region Properties
						
						IntVar Row 
						{
							get;
						}
						
						IntVar Column 
						{
							get;
						}
						
						#endregion
						
						#region GetVar
						
						RuntimeT.RecordTableT.SelectionT GetVar();
						
						#endregion
					}
				}
				
				/// <summary>
				/// Collects descriptive strings, flags and a total gear member for the runtime
				/// configuration, with Present computed by an expression rather than stored
				/// directly.
				/// </summary>
				public class ConfigurationT : GenBaseComplexVar, IConfigurationT
				{
					#region Fields
					
					private BoolVar present;
					
					private StringVar controllerDescription;
					
					private BoolVar motorHasEncoder;
					
					private StringVar motorDescription;
					
					private StringVar axisDescription;
					
					private StringVar englishMotorDescription;
					
					private StringVar englishAxisDescription;
					
					private BoolVar deviceNameValid;
					
					private BoolVar homingMethodDirectionChanging;
					
					private BoolVar homingMethodTargetChanging;
					
					private TypeTotalGearT totalGear;
					
					#endregion
					
					#region Constructors
					
					/// <summary>
					/// Ten of the eleven children are flagged DefaultSaveData one by one below;
					/// TotalGear is added but not flagged here.
					/// </summary>
					public ConfigurationT(string name, VariantFactory varFactory)
						:base(name)
					{
						this.DefaultSaveData = true;
						Add(present = new BoolVar("Present"));
						Add(controllerDescription = new StringVar("ControllerDescription"));
						Add(motorHasEncoder = new BoolVar("MotorHasEncoder"));
						Add(motorDescription = new StringVar("MotorDescription"));
						Add(axisDescription = new StringVar("AxisDescription"));
						Add(englishMotorDescription = new StringVar("EnglishMotorDescription"));
						Add(englishAxisDescription = new StringVar("EnglishAxisDescription"));
						Add(deviceNameValid = new BoolVar("DeviceNameValid"));
						Add(homingMethodDirectionChanging = new BoolVar("HomingMethodDirectionChanging"));
						Add(homingMethodTargetChanging = new BoolVar("HomingMethodTargetChanging"));
						Add(totalGear = new TypeTotalGearT("TotalGear", varFactory));
						// The order of these flag assignments differs from the Add order and has
						// no effect on the result, since each line touches a different child.
						present.DefaultSaveData = true;
						controllerDescription.DefaultSaveData = true;
						homingMethodTargetChanging.DefaultSaveData = true;
						axisDescription.DefaultSaveData = true;
						homingMethodDirectionChanging.DefaultSaveData = true;
						deviceNameValid.DefaultSaveData = true;
						motorDescription.DefaultSaveData = true;
						motorHasEncoder.DefaultSaveData = true;
						englishMotorDescription.DefaultSaveData = true;
						englishAxisDescription.DefaultSaveData = true;
						this.Fixed = true;
					}
					
					public ConfigurationT(ConfigurationT source) : base(source)
					{
						SetFields();
					}
					
					/// <summary>
					/// Forwards the flags to the base; whether Present's expression survives a copy
					/// depends on excludeExpressions and on DoInit running again.
					/// </summary>
					protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
						:base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					/// <summary>
					/// The base runs first, so Present is already bound to its member before the
					/// expression is attached.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// Joins with & two comparisons, each testing the TypeID at the referenced
						// path against -1, so Present depends on both the motor and the axis
						// TypeID. Example: Motor.TypeID 4 with Axis.TypeID -1 makes the second
						// comparison false, so Present is false; it is true only when both TypeIDs
						// differ from -1.
						present.AddExpression("{CmmoBase.Data.Configuration.Motor.TypeID} != -1 & {CmmoBase.Data.Configuration.Axis.TypeID} != -1", calcFactory);
					}
					
					/// <summary>
					/// Keys must match the eleven names given in the name constructor; TotalGear is
					/// cast to TypeTotalGearT, the type it was created with.
					/// </summary>
					private void SetFields()
					{
						present = (BoolVar)base.Members["Present"];
						controllerDescription = (StringVar)base.Members["ControllerDescription"];
						motorHasEncoder = (BoolVar)base.Members["MotorHasEncoder"];
						motorDescription = (StringVar)base.Members["MotorDescription"];
						axisDescription = (StringVar)base.Members["AxisDescription"];
						englishMotorDescription = (StringVar)base.Members["EnglishMotorDescription"];
						englishAxisDescription = (StringVar)base.Members["EnglishAxisDescription"];
						deviceNameValid = (BoolVar)base.Members["DeviceNameValid"];
						homingMethodDirectionChanging = (BoolVar)base.Members["HomingMethodDirectionChanging"];
						homingMethodTargetChanging = (BoolVar)base.Members["HomingMethodTargetChanging"];
						totalGear = (TypeTotalGearT)base.Members["TotalGear"];
					}
					
					#endregion
					
					#region Properties
					
					BoolVar IConfigurationT.Present
					{
						get
						{
							return present;
						}
					}
					
					StringVar IConfigurationT.ControllerDescription
					{
						get
						{
							return controllerDescription;
						}
					}
					
					BoolVar IConfigurationT.MotorHasEncoder
					{
						get
						{
							return motorHasEncoder;
						}
					}
					
					StringVar IConfigurationT.MotorDescription
					{
						get
						{
							return motorDescription;
						}
					}
					
					StringVar IConfigurationT.AxisDescription
					{
						get
						{
							return axisDescription;
						}
					}
					
					StringVar IConfigurationT.EnglishMotorDescription
					{
						get
						{
							return englishMotorDescription;
						}
					}
					
					StringVar IConfigurationT.EnglishAxisDescription
					{
						get
						{
							return englishAxisDescription;
						}
					}
					
					BoolVar IConfigurationT.DeviceNameValid
					{
						get
						{
							return deviceNameValid;
						}
					}
					
					BoolVar IConfigurationT.HomingMethodDirectionChanging
					{
						get
						{
							return homingMethodDirectionChanging;
						}
					}
					
					BoolVar IConfigurationT.HomingMethodTargetChanging
					{
						get
						{
							return homingMethodTargetChanging;
						}
					}
					
					/// <summary>
					/// Hands out TotalGear through its interface type, while every other member is
					/// returned as its concrete variable type.
					/// </summary>
					ITypeTotalGearT IConfigurationT.TotalGear
					{
						get
						{
							return totalGear;
						}
					}
					
					#endregion
					
					#region GetVar
					
					/// <summary>
					/// Returns this as the concrete ConfigurationT for callers holding
					/// IConfigurationT.
					/// </summary>
					RuntimeT.ConfigurationT IConfigurationT.GetVar()
					{
						return this;
					}
					
					#endregion
				}
				
				public partial class LimitsT : GenBaseComplexVar, ILimitsT
				{
					#region Fields
					
					/// <summary>
					/// Each of the 23 fields holds one limit group, created with its own nested
					/// type and the shared VariantFactory.
					/// </summary>
					private PositionT position;
					
					private VelocityT velocity;
					
					private AccelerationT acceleration;
					
					private ForceT force;
					
					private CurrentT current;
					
					private TorqueT torque;
					
					private VoltageT voltage;
					
					private TemperatureT temperature;
					
					private MassT mass;
					
					private TimeT time;
					
					private SmoothingT smoothing;
					
					private GainT gain;
					
					private VelocityControlGainT velocityControlGain;
					
					private CanOpenNodeIdT canOpenNodeId;
					
					private NetworkPortT networkPort;
					
					private ConnectionTimeoutT connectionTimeout;
					
					private FollowingSetT followingSet;
					
					private RecordNumberT recordNumber;
					
					private WarningErrorT warningError;
					
					private I2TLevelT i2TLevel;
					
					private OperationModeT operationMode;
					
					private TorqueFeedForwardT torqueFeedForward;
					
					private FeedConstantT feedConstant;
					
					#endregion
					
					#region Constructors
					
					/// <summary>
					/// Only the container is flagged DefaultSaveData here; the 23 children are
					/// added without per-child flags, so any such setting comes from their own
					/// constructors.
					/// </summary>
					public LimitsT(string name, VariantFactory varFactory)
						:base(name)
					{
						this.DefaultSaveData = true;
						Add(position = new PositionT("Position", varFactory));
						Add(velocity = new VelocityT("Velocity", varFactory));
						Add(acceleration = new AccelerationT("Acceleration", varFactory));
						Add(force = new ForceT("Force", varFactory));
						Add(current = new CurrentT("Current", varFactory));
						Add(torque = new TorqueT("Torque", varFactory));
						Add(voltage = new VoltageT("Voltage", varFactory));
						Add(temperature = new TemperatureT("Temperature", varFactory));
						Add(mass = new MassT("Mass", varFactory));
						Add(time = new TimeT("Time", varFactory));
						Add(smoothing = new SmoothingT("Smoothing", varFactory));
						Add(gain = new GainT("Gain", varFactory));
						Add(velocityControlGain = new VelocityControlGainT("VelocityControlGain", varFactory));
						Add(canOpenNodeId = new CanOpenNodeIdT("CanOpenNodeId", varFactory));
						Add(networkPort = new NetworkPortT("NetworkPort", varFactory));
						Add(connectionTimeout = new ConnectionTimeoutT("ConnectionTimeout", varFactory));
						Add(followingSet = new FollowingSetT("FollowingSet", varFactory));
						Add(recordNumber = new RecordNumberT("RecordNumber", varFactory));
						Add(warningError = new WarningErrorT("WarningError", varFactory));
						Add(i2TLevel = new I2TLevelT("I2TLevel", varFactory));
						Add(operationMode = new OperationModeT("OperationMode", varFactory));
						Add(torqueFeedForward = new TorqueFeedForwardT("TorqueFeedForward", varFactory));
						Add(feedConstant = new FeedConstantT("FeedConstant", varFactory));
						// Set after all 23 members are added, matching the order used by the other
						// complex types.
						this.Fixed = true;
					}
					
					/// <summary>
					/// Rebinds the 23 fields from the copied members through SetFields, so the
					/// names in that method must match the strings passed in the name constructor.
					/// </summary>
					public LimitsT(LimitsT source) : base(source)
					{
						SetFields();
					}
					
					/// <summary>
					/// Forwards beginInit and excludeExpressions unchanged and then rebinds the
					/// fields like the public copy constructor.
					/// </summary>
					protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
						:base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					#endregion
				}
			}
		}
	}
}
