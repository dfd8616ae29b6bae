/*
 * Builds a fixed tree of named configuration variables: motor and commutation, Excm, controller
 * and trace nodes, each a GenBaseComplexVar. A node's name-and-factory constructor creates its
 * children, registers them with Add, gives some of them start values and marks the node Fixed
 * last. Each node keeps a typed field per child and exposes it only through an explicitly
 * implemented interface, whose GetVar hands back the concrete node. The copy constructors pass the
 * source to the base class and then call SetFields, which rebinds every field by looking the child
 * up in Members under the same string name used at construction, so the two name lists must stay
 * in step.
 */
using System;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Products.Config;
using Zallevia.EditorSDK.Resources;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.SharedCode;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars
	{
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			public partial class DataT : GenBaseComplexVar, IDataT
			{
				public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
				{
					/// <summary>
					/// Holds the motor parameters; its Commutation child is itself a complex node,
					/// so this part of the tree is nested one level deeper than the other children
					/// here.
					/// </summary>
					public class MotorT : GenBaseComplexVar, IMotorT
					{
						/// <summary>
						/// Read-only view of the three commutation integers; a caller that needs
						/// the node itself uses GetVar.
						/// </summary>
						public interface ICommutationT
						{
							IntVar Angle
							{
								get;
							}

							IntVar StartVelocity
							{
								get;
							}

							IntVar MaxVelocity
							{
								get;
							}

							CommutationT GetVar();
						}

						/// <summary>
						/// Implements ICommutationT explicitly, so Angle, StartVelocity and
						/// MaxVelocity are reachable only through the interface, not as public
						/// members of the class.
						/// </summary>
						public class CommutationT : GenBaseComplexVar, ICommutationT
						{
							private IntVar angle;

							private IntVar startVelocity;

							private IntVar maxVelocity;

							IntVar ICommutationT.Angle
							{
								get
								{
									return this.angle;
								}
							}

							IntVar ICommutationT.StartVelocity
							{
								get
								{
									return this.startVelocity;
								}
							}

							IntVar ICommutationT.MaxVelocity
							{
								get
								{
									return this.maxVelocity;
								}
							}

							CommutationT ICommutationT.GetVar()
							{
								return this;
							}

							/// <summary>
							/// Sets DefaultSaveData on the node and on all three of its integers,
							/// unlike MotorT, which sets it on only some of its children.
							/// </summary>
							public CommutationT(string name, VariantFactory varFactory) : base(name)
							{
								this.DefaultSaveData = true;
								IntVar intVar;
								// The local intVar lets one expression both store the field and
								// pass that same instance to Add, so the field and the registered
								// child are one object.
								this.angle = (intVar = new IntVar("Angle"));
								base.Add(intVar);
								this.startVelocity = (intVar = new IntVar("StartVelocity"));
								base.Add(intVar);
								this.maxVelocity = (intVar = new IntVar("MaxVelocity"));
								base.Add(intVar);
								this.angle.DefaultSaveData = true;
								this.startVelocity.DefaultSaveData = true;
								this.maxVelocity.DefaultSaveData = true;
								base.Fixed = true;
							}

							/// <summary>
							/// The base constructor receives the source, and SetFields then binds
							/// the private fields to what this instance's Members holds; without
							/// that call the fields would stay null, since nothing else on this
							/// path assigns them.
							/// </summary>
							public CommutationT(CommutationT source) : base(source)
							{
								this.SetFields();
							}

							/// <summary>
							/// Same as the public copy constructor but forwards the beginInit and
							/// excludeExpressions flags to the base; being protected, it is open
							/// only to this class and subclasses.
							/// </summary>
							protected CommutationT(CommutationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								this.SetFields();
							}

							/// <summary>
							/// Adds nothing of its own and defers to the base initialisation with
							/// the same factory.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							/// <summary>
							/// The keys must match the names given in the first constructor
							/// exactly; if a member of another type sits under a key, the cast
							/// throws InvalidCastException.
							/// </summary>
							private void SetFields()
							{
								this.angle = (IntVar)base.Members["Angle"];
								this.startVelocity = (IntVar)base.Members["StartVelocity"];
								this.maxVelocity = (IntVar)base.Members["MaxVelocity"];
							}
						}

						/// <summary>
						/// Starts at -1, set by the constructor from the string "-1", rather than
						/// at the IntVar default.
						/// </summary>
						private IntVar typeID;

						private MotorTypesT type;

						private UIntVar polePairs;

						/// <summary>
						/// I2TUp and I2TDown share the TypeTimeT type and are built one after the
						/// other through the same local.
						/// </summary>
						private TypeTimeT i2TUp;

						private TypeTimeT i2TDown;

						private TypeCurrentT ratedCurrent;

						private TypeInductanceT inductance;

						private TypeResistanceT resistance;

						private CommutationT commutation;

						private IntVar gearID;

						private GearRatioT gearRatio;

						private BoolVar isBrakeInstalled;

						private BoolVar hasEncoder;

						private TypeTorqueT nominalTorque;

						IntVar IMotorT.TypeID
						{
							get
							{
								return this.typeID;
							}
						}

						MotorTypesT IMotorT.Type
						{
							get
							{
								return this.type;
							}
						}

						UIntVar IMotorT.PolePairs
						{
							get
							{
								return this.polePairs;
							}
						}

						TypeTimeT IMotorT.I2TUp
						{
							get
							{
								return this.i2TUp;
							}
						}

						TypeTimeT IMotorT.I2TDown
						{
							get
							{
								return this.i2TDown;
							}
						}

						TypeCurrentT IMotorT.RatedCurrent
						{
							get
							{
								return this.ratedCurrent;
							}
						}

						TypeInductanceT IMotorT.Inductance
						{
							get
							{
								return this.inductance;
							}
						}

						TypeResistanceT IMotorT.Resistance
						{
							get
							{
								return this.resistance;
							}
						}

						ICommutationT IMotorT.Commutation
						{
							get
							{
								return this.commutation;
							}
						}

						IntVar IMotorT.GearID
						{
							get
							{
								return this.gearID;
							}
						}

						IGearRatioT IMotorT.GearRatio
						{
							get
							{
								return this.gearRatio;
							}
						}

						BoolVar IMotorT.IsBrakeInstalled
						{
							get
							{
								return this.isBrakeInstalled;
							}
						}

						BoolVar IMotorT.HasEncoder
						{
							get
							{
								return this.hasEncoder;
							}
						}

						TypeTorqueT IMotorT.NominalTorque
						{
							get
							{
								return this.nominalTorque;
							}
						}

						MotorT IMotorT.GetVar()
						{
							return this;
						}

						/// <summary>
						/// Only PolePairs, HasEncoder, GearID, TypeID and IsBrakeInstalled get
						/// DefaultSaveData here; typed children such as Type, RatedCurrent and
						/// Commutation keep whatever their own constructors set, and Commutation
						/// sets it on itself.
						/// </summary>
						public MotorT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							IntVar intVar;
							this.typeID = (intVar = new IntVar("TypeID"));
							base.Add(intVar);
							base.Add(this.type = new MotorTypesT("Type", varFactory));
							base.Add(this.polePairs = new UIntVar("PolePairs"));
							TypeTimeT typeTimeT;
							this.i2TUp = (typeTimeT = new TypeTimeT("I2TUp", varFactory));
							base.Add(typeTimeT);
							this.i2TDown = (typeTimeT = new TypeTimeT("I2TDown", varFactory));
							base.Add(typeTimeT);
							base.Add(this.ratedCurrent = new TypeCurrentT("RatedCurrent", varFactory));
							base.Add(this.inductance = new TypeInductanceT("Inductance", varFactory));
							base.Add(this.resistance = new TypeResistanceT("Resistance", varFactory));
							base.Add(this.commutation = new CommutationT("Commutation", varFactory));
							this.gearID = (intVar = new IntVar("GearID"));
							base.Add(intVar);
							base.Add(this.gearRatio = new GearRatioT("GearRatio", varFactory));
							BoolVar boolVar;
							this.isBrakeInstalled = (boolVar = new BoolVar("IsBrakeInstalled"));
							base.Add(boolVar);
							this.hasEncoder = (boolVar = new BoolVar("HasEncoder"));
							base.Add(boolVar);
							base.Add(this.nominalTorque = new TypeTorqueT("NominalTorque", varFactory));
							this.polePairs.DefaultSaveData = true;
							this.hasEncoder.DefaultSaveData = true;
							this.gearID.DefaultSaveData = true;
							this.typeID.DefaultSaveData = true;
							// The value is passed as text and applied while the node is still
							// open, before Fixed is set at the end.
							this.typeID.SetValue("-1");
							this.isBrakeInstalled.DefaultSaveData = true;
							// Set last, after every child has been added and TypeID has been given
							// its start value.
							base.Fixed = true;
						}

						/// <summary>
						/// As with CommutationT, the fields are assigned only by SetFields on this
						/// path.
						/// </summary>
						public MotorT(MotorT source) : base(source)
						{
							this.SetFields();
						}

						protected MotorT(MotorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Fourteen lookups, one for each child added in the constructor; a new
						/// child has to be added in both places under the same name.
						/// </summary>
						private void SetFields()
						{
							this.typeID = (IntVar)base.Members["TypeID"];
							this.type = (MotorTypesT)base.Members["Type"];
							this.polePairs = (UIntVar)base.Members["PolePairs"];
							this.i2TUp = (TypeTimeT)base.Members["I2TUp"];
							this.i2TDown = (TypeTimeT)base.Members["I2TDown"];
							this.ratedCurrent = (TypeCurrentT)base.Members["RatedCurrent"];
							this.inductance = (TypeInductanceT)base.Members["Inductance"];
							this.resistance = (TypeResistanceT)base.Members["Resistance"];
							this.commutation = (CommutationT)base.Members["Commutation"];
							this.gearID = (IntVar)base.Members["GearID"];
							this.gearRatio = (GearRatioT)base.Members["GearRatio"];
							this.isBrakeInstalled = (BoolVar)base.Members["IsBrakeInstalled"];
							this.hasEncoder = (BoolVar)base.Members["HasEncoder"];
							this.nominalTorque = (TypeTorqueT)base.Members["NominalTorque"];
						}
					}

					/// <summary>
					/// Unlike MotorT, most children here get their start values through LoadData
					/// from small ctSimpleData subclasses rather than through SetValue.
					/// </summary>
					public class ExcmT : GenBaseComplexVar, IExcmT
					{
						/// <summary>
						/// Each of these nested classes only carries one preset string in Value,
						/// read by LoadData on the matching child: Size, BrakeAvailable and
						/// MotorPosition start from "0", WorkspaceX from "100" and WorkspaceY from
						/// "110".
						/// </summary>
						public class SizeTMemberInitData : ctSimpleData
						{
							public SizeTMemberInitData()
							{
								this.Value = "0";
							}
						}

						public class WorkspaceXTMemberInitData : ctSimpleData
						{
							public WorkspaceXTMemberInitData()
							{
								this.Value = "100";
							}
						}

						public class WorkspaceYTMemberInitData : ctSimpleData
						{
							public WorkspaceYTMemberInitData()
							{
								this.Value = "110";
							}
						}

						public class BrakeAvailableTMemberInitData : ctSimpleData
						{
							public BrakeAvailableTMemberInitData()
							{
								this.Value = "0";
							}
						}

						public class MotorPositionTMemberInitData : ctSimpleData
						{
							public MotorPositionTMemberInitData()
							{
								this.Value = "0";
							}
						}

						/// <summary>
						/// ExcmSizesT is loaded from SizeTMemberInitData in the constructor, so a
						/// new node starts from the value "0".
						/// </summary>
						private ExcmSizesT size;

						private TypeWorkspaceXLimitedT workspaceX;

						private TypeWorkspaceYLimitedT workspaceY;

						private VariantBrakeAvailableT brakeAvailable;

						private MotorPositionsT motorPosition;

						/// <summary>
						/// PolarityInverse and TornetorDefinedBitfield are the only plain variables
						/// in this node and the only ones given DefaultSaveData.
						/// </summary>
						private BoolVar polarityInverse;

						private UIntVar tornetorDefinedBitfield;

						ExcmSizesT IExcmT.Size
						{
							get
							{
								return this.size;
							}
						}

						TypeWorkspaceXLimitedT IExcmT.WorkspaceX
						{
							get
							{
								return this.workspaceX;
							}
						}

						TypeWorkspaceYLimitedT IExcmT.WorkspaceY
						{
							get
							{
								return this.workspaceY;
							}
						}

						VariantBrakeAvailableT IExcmT.BrakeAvailable
						{
							get
							{
								return this.brakeAvailable;
							}
						}

						MotorPositionsT IExcmT.MotorPosition
						{
							get
							{
								return this.motorPosition;
							}
						}

						BoolVar IExcmT.PolarityInverse
						{
							get
							{
								return this.polarityInverse;
							}
						}

						UIntVar IExcmT.TornetorDefinedBitfield
						{
							get
							{
								return this.tornetorDefinedBitfield;
							}
						}

						ExcmT IExcmT.GetVar()
						{
							return this;
						}

						/// <summary>
						/// DefaultSaveData is set only on PolarityInverse and
						/// TornetorDefinedBitfield; the five typed children are instead loaded from
						/// the init data classes above.
						/// </summary>
						public ExcmT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							base.Add(this.size = new ExcmSizesT("Size", varFactory));
							base.Add(this.workspaceX = new TypeWorkspaceXLimitedT("WorkspaceX", varFactory));
							base.Add(this.workspaceY = new TypeWorkspaceYLimitedT("WorkspaceY", varFactory));
							base.Add(this.brakeAvailable = new VariantBrakeAvailableT("BrakeAvailable", varFactory));
							base.Add(this.motorPosition = new MotorPositionsT("MotorPosition", varFactory));
							base.Add(this.polarityInverse = new BoolVar("PolarityInverse"));
							base.Add(this.tornetorDefinedBitfield = new UIntVar("TornetorDefinedBitfield"));
							this.tornetorDefinedBitfield.DefaultSaveData = true;
							this.polarityInverse.DefaultSaveData = true;
							// LoadData runs only after all seven Add calls, so every child already
							// belongs to this node when it gets its start value; each call is
							// given its own new init object.
							this.size.LoadData(new SizeTMemberInitData());
							this.workspaceX.LoadData(new WorkspaceXTMemberInitData());
							this.workspaceY.LoadData(new WorkspaceYTMemberInitData());
							this.brakeAvailable.LoadData(new BrakeAvailableTMemberInitData());
							this.motorPosition.LoadData(new MotorPositionTMemberInitData());
							base.Fixed = true;
						}

						/// <summary>
						/// The fields are assigned only by SetFields on this path.
						/// </summary>
						public ExcmT(ExcmT source) : base(source)
						{
							this.SetFields();
						}

						protected ExcmT(ExcmT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Seven lookups, matching the seven children added by the first
						/// constructor.
						/// </summary>
						private void SetFields()
						{
							this.size = (ExcmSizesT)base.Members["Size"];
							this.workspaceX = (TypeWorkspaceXLimitedT)base.Members["WorkspaceX"];
							this.workspaceY = (TypeWorkspaceYLimitedT)base.Members["WorkspaceY"];
							this.brakeAvailable = (VariantBrakeAvailableT)base.Members["BrakeAvailable"];
							this.motorPosition = (MotorPositionsT)base.Members["MotorPosition"];
							this.polarityInverse = (BoolVar)base.Members["PolarityInverse"];
							this.tornetorDefinedBitfield = (UIntVar)base.Members["TornetorDefinedBitfield"];
						}
					}

					/// <summary>
					/// Uses both ways of setting start values: SetValue strings for TypeID and
					/// EncoderResolution, and an init data object for LoadVoltage.
					/// </summary>
					public class ControllerT : GenBaseComplexVar, IControllerT
					{
						/// <summary>
						/// Carries the string "1" into LoadVoltage through LoadData.
						/// </summary>
						public class LoadVoltageTMemberInitData : ctSimpleData
						{
							public LoadVoltageTMemberInitData()
							{
								this.Value = "1";
							}
						}

						private IntVar typeID;

						private UIntVar encoderResolution;

						private ControllerLoadVoltagesT loadVoltage;

						private ControlInterfacesT controlInterface;

						IntVar IControllerT.TypeID
						{
							get
							{
								return this.typeID;
							}
						}

						UIntVar IControllerT.EncoderResolution
						{
							get
							{
								return this.encoderResolution;
							}
						}

						ControllerLoadVoltagesT IControllerT.LoadVoltage
						{
							get
							{
								return this.loadVoltage;
							}
						}

						ControlInterfacesT IControllerT.ControlInterface
						{
							get
							{
								return this.controlInterface;
							}
						}

						ControllerT IControllerT.GetVar()
						{
							return this;
						}

						public ControllerT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							// Here each field is assigned inside the Add argument, so no shared
							// local is needed.
							base.Add(this.typeID = new IntVar("TypeID"));
							base.Add(this.encoderResolution = new UIntVar("EncoderResolution"));
							base.Add(this.loadVoltage = new ControllerLoadVoltagesT("LoadVoltage", varFactory));
							base.Add(this.controlInterface = new ControlInterfacesT("ControlInterface", varFactory));
							this.typeID.DefaultSaveData = true;
							// TypeID starts at -1 and EncoderResolution at 2000, both passed as
							// strings; ControlInterface is given no start value or DefaultSaveData
							// in this constructor.
							this.typeID.SetValue("-1");
							this.encoderResolution.DefaultSaveData = true;
							this.encoderResolution.SetValue("2000");
							this.loadVoltage.LoadData(new LoadVoltageTMemberInitData());
							base.Fixed = true;
						}

						/// <summary>
						/// The fields are assigned only by SetFields on this path.
						/// </summary>
						public ControllerT(ControllerT source) : base(source)
						{
							this.SetFields();
						}

						protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Four lookups, matching the four children added by the first constructor.
						/// </summary>
						private void SetFields()
						{
							this.typeID = (IntVar)base.Members["TypeID"];
							this.encoderResolution = (UIntVar)base.Members["EncoderResolution"];
							this.loadVoltage = (ControllerLoadVoltagesT)base.Members["LoadVoltage"];
							this.controlInterface = (ControlInterfacesT)base.Members["ControlInterface"];
						}
					}

					/// <summary>
					/// Read-only access to the ExcmT children; ExcmT implements each member
					/// explicitly, so callers reach them through this interface.
					/// </summary>
					public interface IExcmT
					{
						ExcmSizesT Size
						{
							get;
						}

						TypeWorkspaceXLimitedT WorkspaceX
						{
							get;
						}

						TypeWorkspaceYLimitedT WorkspaceY
						{
							get;
						}

						VariantBrakeAvailableT BrakeAvailable
						{
							get;
						}

						MotorPositionsT MotorPosition
						{
							get;
						}

						BoolVar PolarityInverse
						{
							get;
						}

						UIntVar TornetorDefinedBitfield
						{
							get;
						}

						ExcmT GetVar();
					}

					/// <summary>
					/// Read-only access to the ControllerT children; GetVar returns the concrete
					/// ControllerT.
					/// </summary>
					public interface IControllerT
					{
						IntVar TypeID
						{
							get;
						}

						UIntVar EncoderResolution
						{
							get;
						}

						ControllerLoadVoltagesT LoadVoltage
						{
							get;
						}

						ControlInterfacesT ControlInterface
						{
							get;
						}

						ControllerT GetVar();
					}

					/// <summary>
					/// Declares an axis view in which the ExternalGear and ParallelMount flags each
					/// sit beside a ratio of type IGearRatioT; GetVar returns AxisT.
					/// </summary>
					public interface IAxisT
					{
						IntVar TypeID
						{
							get;
						}

						BoolVar Unlimited
						{
							get;
						}

						TypeFeedConstantT Feed
						{
							get;
						}

						BoolVar Linear
						{
							get;
						}

						BoolVar ExternalGear
						{
							get;
						}

						IGearRatioT ExternalGearRatio
						{
							get;
						}

						BoolVar ParallelMount
						{
							get;
						}

						IGearRatioT ParallelMountRatio
						{
							get;
						}

						AxisT GetVar();
					}

					/// <summary>
					/// Commutation is typed as MotorT.ICommutationT, so callers get the concrete
					/// CommutationT only through that interface's GetVar.
					/// </summary>
					public interface IMotorT
					{
						IntVar TypeID
						{
							get;
						}

						MotorTypesT Type
						{
							get;
						}

						UIntVar PolePairs
						{
							get;
						}

						TypeTimeT I2TUp
						{
							get;
						}

						TypeTimeT I2TDown
						{
							get;
						}

						TypeCurrentT RatedCurrent
						{
							get;
						}

						TypeInductanceT Inductance
						{
							get;
						}

						TypeResistanceT Resistance
						{
							get;
						}

						MotorT.ICommutationT Commutation
						{
							get;
						}

						IntVar GearID
						{
							get;
						}

						IGearRatioT GearRatio
						{
							get;
						}

						BoolVar IsBrakeInstalled
						{
							get;
						}

						BoolVar HasEncoder
						{
							get;
						}

						TypeTorqueT NominalTorque
						{
							get;
						}

						MotorT GetVar();
					}
				}

				public partial class TraceT : GenBaseComplexVar, ITraceT
				{
					public partial class ConfigurationT : GenBaseComplexVar, TraceT.IConfigurationT
					{
						/// <summary>
						/// The field types are written with full names because TraceT has its own
						/// ConfigurationT, distinct from the DataT.ConfigurationT that holds the
						/// motor nodes.
						/// </summary>
						private CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT channel;

						private CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT traceSettings;

						private CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT trigger;

						private TraceDisplayModeT displayMode;

						private BoolVar traceActive;
					}

					/// <summary>
					/// TraceT's only child; it is a different class from the motor-related
					/// ConfigurationT despite the same short name.
					/// </summary>
					private CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT configuration;

					CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT ITraceT.Configuration
					{
						get
						{
							return this.configuration;
						}
					}

					CMXHVarsT.CmmoBaseT.DataT.TraceT ITraceT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Adds the single Configuration child, built with the same factory, and then
					/// fixes the node.
					/// </summary>
					public TraceT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						base.Add(this.configuration = new CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT("Configuration", varFactory));
						base.Fixed = true;
					}

					/// <summary>
					/// The field is assigned only by SetFields on this path.
					/// </summary>
					public TraceT(CMXHVarsT.CmmoBaseT.DataT.TraceT source) : base(source)
					{
						this.SetFields();
					}

					protected TraceT(CMXHVarsT.CmmoBaseT.DataT.TraceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Rebinds the one field after copying; the key "Configuration" must match the
					/// name used in the first constructor.
					/// </summary>
					private void SetFields()
					{
						this.configuration = (CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT)base.Members["Configuration"];
					}
				}
			}
		}
	}
}
