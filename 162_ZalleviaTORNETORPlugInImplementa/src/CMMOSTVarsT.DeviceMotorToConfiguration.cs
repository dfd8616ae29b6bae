/*
 * Nested variable-tree nodes for a drive device's data, motor, connection, identification,
 * application and configuration sections, each a GenBaseComplexVar subclass holding named child
 * variables. The name-and-factory constructors build the children, register them with Add and then
 * set Fixed, in that order. The copy constructors leave cloning to the base class and then call
 * SetFields, which re-reads the private fields from Members by the same name strings used when
 * adding. Interfaces expose the children through explicit implementations, and GetVar returns the
 * concrete instance. The names passed to Add and the names looked up in SetFields must stay
 * identical, or copies fail at lookup or cast.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	public partial class CMMOSTVarsT:
			DrivesVarsT,
			ICMMOSTVarsT
	{
		public partial class CmmoBaseT:
				GenBaseComplexVar,
				ICmmoBaseT
		{
			public partial class DeviceT:
					GenBaseComplexVar,
					IDeviceT
			{
				public partial class DataT:
						GenBaseComplexVar,
						IDataT
				{
					/// <summary>
					/// Access contract for the diagnosis section: callers reach the diagnostic
					/// memory array through it and use GetVar to recover the concrete DiagnosisT.
					/// </summary>
					public interface IDiagnosisT
					{
						DiagnosisT.IDiagnosticMemoryT DiagnosticMemory { get; }
						DiagnosisT GetVar();
					}

					public partial class DiagnosisT:
							GenBaseComplexVar,
							IDiagnosisT
					{
						/// <summary>
						/// Extends only the non-generic IEnumerable, so a foreach over it yields
						/// object items that callers cast; typed access goes through the indexer.
						/// </summary>
						public interface IDiagnosticMemoryT:
								IEnumerable
						{
							int GetCount();
							DiagnosticMemoryT GetVar();
							/// <summary>
							/// Read-only indexer returning items through their interface; the range
							/// of valid indexes follows GetCount.
							/// </summary>
							IDiagnosticMemoryItemT this[int index]
							{
								get;
							}
						}

						public partial class DiagnosticMemoryT:
								GenBaseArrayVar,
								IDiagnosticMemoryT
						{
							/// <summary>
							/// Forwards to the Count of the GenBaseArrayVar base, so the interface
							/// count is always the base array's count.
							/// </summary>
							int IDiagnosticMemoryT.GetCount()
							{
								return base.Count;
							}

							/// <summary>
							/// Returns this, so a caller holding only the interface gets the
							/// concrete array variable back without a cast.
							/// </summary>
							DiagnosticMemoryT IDiagnosticMemoryT.GetVar()
							{
								return this;
							}
						}
					}
				}

				/// <summary>
				/// Device-level motor section grouping two child complexes, Operation and
				/// BrakeControl; not to be confused with the MotorT nested inside ConfigurationT
				/// further below.
				/// </summary>
				public class MotorT:
						GenBaseComplexVar,
						IMotorT
				{
					public interface IBrakeControlT
					{
						TypeTimeT UnlockDelay { get; }
						BrakeControlT GetVar();
					}

					public class BrakeControlT:
							GenBaseComplexVar,
							IBrakeControlT
					{
						/// <summary>
						/// Cached reference to the child registered as "UnlockDelay"; the
						/// constructors are the only places that assign it.
						/// </summary>
						private TypeTimeT unlockDelay;

						/// <summary>
						/// DefaultSaveData is set on this node before the child is added, and Fixed
						/// is set only after the Add, the same order every name-based constructor
						/// in this tree keeps.
						/// </summary>
						public BrakeControlT(string name, VariantFactory varFactory):
								base(name)
						{
							this.DefaultSaveData = true;
							this.Add(this.unlockDelay = new TypeTimeT("UnlockDelay", varFactory));
							this.Fixed = true;
						}

						/// <summary>
						/// The base copy constructor fills Members, but the private field is not
						/// part of that, so SetFields must run to bind it, otherwise the interface
						/// getter would return null.
						/// </summary>
						public BrakeControlT(BrakeControlT source):
								base(source)
						{
							this.SetFields();
						}

						/// <summary>
						/// Passes beginInit and excludeExpressions unchanged to the base, then
						/// binds the field exactly as the public copy constructor does.
						/// </summary>
						protected BrakeControlT(BrakeControlT source, bool beginInit, bool excludeExpressions):
								base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						/// <summary>
						/// Looks up the child by the same "UnlockDelay" string used in the
						/// name-based constructor; if a member under that name is not a TypeTimeT
						/// the cast throws InvalidCastException.
						/// </summary>
						private void SetFields()
						{
							this.unlockDelay = (TypeTimeT)this.Members["UnlockDelay"];
						}

						TypeTimeT IBrakeControlT.UnlockDelay
						{
							get
							{
								return this.unlockDelay;
							}
						}

						BrakeControlT IBrakeControlT.GetVar()
						{
							return this;
						}
					}

					public interface IOperationT
					{
						MotorOperationModesT OperationMode { get; }
						OperationT GetVar();
					}

					/// <summary>
					/// Holds a single MotorOperationModesT child named "OperationMode", built with
					/// the caller's VariantFactory.
					/// </summary>
					public class OperationT:
							GenBaseComplexVar,
							IOperationT
					{
						private MotorOperationModesT operationMode;

						public OperationT(string name, VariantFactory varFactory):
								base(name)
						{
							this.DefaultSaveData = true;
							this.Add(this.operationMode = new MotorOperationModesT("OperationMode", varFactory));
							this.Fixed = true;
						}

						public OperationT(OperationT source):
								base(source)
						{
							this.SetFields();
						}

						/// <summary>
						/// Same binding path as the public copy constructor, with the two init
						/// flags handed through to the base.
						/// </summary>
						protected OperationT(OperationT source, bool beginInit, bool excludeExpressions):
								base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						/// <summary>
						/// The string here must match the one passed to Add in the name-based
						/// constructor, since the copy path finds the child only by name.
						/// </summary>
						private void SetFields()
						{
							this.operationMode = (MotorOperationModesT)this.Members["OperationMode"];
						}

						MotorOperationModesT IOperationT.OperationMode
						{
							get
							{
								return this.operationMode;
							}
						}

						OperationT IOperationT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Both fields point at children owned by Members; they are shortcuts for the
					/// explicit interface getters, not separate state.
					/// </summary>
					private OperationT operation;
					private BrakeControlT brakeControl;

					/// <summary>
					/// Operation is added before BrakeControl, and both children receive the same
					/// varFactory passed in here.
					/// </summary>
					public MotorT(string name, VariantFactory varFactory):
							base(name)
					{
						this.DefaultSaveData = true;
						this.Add(this.operation = new OperationT("Operation", varFactory));
						this.Add(this.brakeControl = new BrakeControlT("BrakeControl", varFactory));
						this.Fixed = true;
					}

					public MotorT(MotorT source):
							base(source)
					{
						this.SetFields();
					}

					protected MotorT(MotorT source, bool beginInit, bool excludeExpressions):
							base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Re-binds both fields after a copy; the casts fix the expected types of the
					/// "Operation" and "BrakeControl" members.
					/// </summary>
					private void SetFields()
					{
						this.operation = (OperationT)this.Members["Operation"];
						this.brakeControl = (BrakeControlT)this.Members["BrakeControl"];
					}

					/// <summary>
					/// Returns the concrete OperationT typed as its interface; callers use
					/// IOperationT.GetVar to get the concrete node.
					/// </summary>
					IOperationT IMotorT.Operation
					{
						get
						{
							return this.operation;
						}
					}

					IBrakeControlT IMotorT.BrakeControl
					{
						get
						{
							return this.brakeControl;
						}
					}

					MotorT IMotorT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Connection details with three plain scalar children, built without the factory,
				/// and one ConnectionStatusT complex child, which receives varFactory.
				/// </summary>
				public class ConnectionInformationT:
						GenBaseComplexVar,
						IConnectionInformationT
				{
					private IntVar protocolMajorVersion;
					private IntVar protocolMinorVersion;
					private UIntVar maximumDataLength;
					private ConnectionStatusT connectionStatus;

					public ConnectionInformationT(string name, VariantFactory varFactory):
							base(name)
					{
						this.DefaultSaveData = true;
						this.Add(this.protocolMajorVersion = new IntVar("ProtocolMajorVersion"));
						this.Add(this.protocolMinorVersion = new IntVar("ProtocolMinorVersion"));
						this.Add(this.maximumDataLength = new UIntVar("MaximumDataLength"));
						this.Add(this.connectionStatus = new ConnectionStatusT("ConnectionStatus", varFactory));
						// DefaultSaveData is set individually on the three scalar children;
						// connectionStatus is not given the flag in this constructor.
						this.protocolMajorVersion.DefaultSaveData = true;
						this.protocolMinorVersion.DefaultSaveData = true;
						this.maximumDataLength.DefaultSaveData = true;
						this.Fixed = true;
					}

					public ConnectionInformationT(ConnectionInformationT source):
							base(source)
					{
						this.SetFields();
					}

					protected ConnectionInformationT(ConnectionInformationT source, bool beginInit, bool excludeExpressions):
							base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Overrides DoInit only to call the base with the same calculator factory, so
					/// initialisation behaves as in GenBaseComplexVar.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit (calcFactory);
					}

					/// <summary>
					/// Rebinds all four fields by name; the IntVar, UIntVar and ConnectionStatusT
					/// casts must agree with the types created in the name-based constructor.
					/// </summary>
					private void SetFields()
					{
						this.protocolMajorVersion = (IntVar)this.Members["ProtocolMajorVersion"];
						this.protocolMinorVersion = (IntVar)this.Members["ProtocolMinorVersion"];
						this.maximumDataLength = (UIntVar)this.Members["MaximumDataLength"];
						this.connectionStatus = (ConnectionStatusT)this.Members["ConnectionStatus"];
					}

					IntVar IConnectionInformationT.ProtocolMajorVersion
					{
						get
						{
							return this.protocolMajorVersion;
						}
					}

					IntVar IConnectionInformationT.ProtocolMinorVersion
					{
						get
						{
							return this.protocolMinorVersion;
						}
					}

					UIntVar IConnectionInformationT.MaximumDataLength
					{
						get
						{
							return this.maximumDataLength;
						}
					}

					ConnectionStatusT IConnectionInformationT.ConnectionStatus
					{
						get
						{
							return this.connectionStatus;
						}
					}

					ConnectionInformationT IConnectionInformationT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Identification block with 15 children: one StringVar, thirteen UIntVar values
				/// and one BusProtocolsT, which is the only child given the VariantFactory.
				/// </summary>
				public class IdentificationT:
						GenBaseComplexVar,
						IIdentificationT
				{
					private StringVar zalleviaPartNumber;
					private UIntVar productType;
					private UIntVar motorTechnology;
					private UIntVar nominalCurrent;
					private UIntVar inputVoltage;
					private BusProtocolsT busProtocol;
					private UIntVar switchInputOutput;
					private UIntVar countPhases;
					private UIntVar panel;
					private UIntVar measuringUnit;
					private UIntVar design;
					private UIntVar flangeSize;
					private UIntVar constructionSize;
					private UIntVar electricConnection;
					private UIntVar brake;

					public IdentificationT(string name, VariantFactory varFactory):
							base(name)
					{
						this.DefaultSaveData = true;
						// Children are added in a fixed sequence; SetFields reads them by name, so
						// it does not depend on this order.
						this.Add(this.zalleviaPartNumber = new StringVar("ZalleviaPartNumber"));
						this.Add(this.productType = new UIntVar("ProductType"));
						this.Add(this.motorTechnology = new UIntVar("MotorTechnology"));
						this.Add(this.nominalCurrent = new UIntVar("NominalCurrent"));
						this.Add(this.inputVoltage = new UIntVar("InputVoltage"));
						this.Add(this.busProtocol = new BusProtocolsT("BusProtocol", varFactory));
						this.Add(this.switchInputOutput = new UIntVar("SwitchInputOutput"));
						this.Add(this.countPhases = new UIntVar("CountPhases"));
						this.Add(this.panel = new UIntVar("Panel"));
						this.Add(this.measuringUnit = new UIntVar("MeasuringUnit"));
						this.Add(this.design = new UIntVar("Design"));
						this.Add(this.flangeSize = new UIntVar("FlangeSize"));
						this.Add(this.constructionSize = new UIntVar("ConstructionSize"));
						this.Add(this.electricConnection = new UIntVar("ElectricConnection"));
						this.Add(this.brake = new UIntVar("Brake"));
						// Fourteen of the fifteen children get DefaultSaveData here; busProtocol
						// is the one left out.
						this.zalleviaPartNumber.DefaultSaveData = true;
						this.productType.DefaultSaveData = true;
						this.motorTechnology.DefaultSaveData = true;
						this.nominalCurrent.DefaultSaveData = true;
						this.inputVoltage.DefaultSaveData = true;
						this.switchInputOutput.DefaultSaveData = true;
						this.countPhases.DefaultSaveData = true;
						this.panel.DefaultSaveData = true;
						this.measuringUnit.DefaultSaveData = true;
						this.design.DefaultSaveData = true;
						this.flangeSize.DefaultSaveData = true;
						this.constructionSize.DefaultSaveData = true;
						this.electricConnection.DefaultSaveData = true;
						this.brake.DefaultSaveData = true;
						this.Fixed = true;
					}

					public IdentificationT(IdentificationT source):
							base(source)
					{
						this.SetFields();
					}

					protected IdentificationT(IdentificationT source, bool beginInit, bool excludeExpressions):
							base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit (calcFactory);
					}

					/// <summary>
					/// Every name string here must match its counterpart in the name-based
					/// constructor; one mismatched name breaks copying of the whole identification
					/// block.
					/// </summary>
					private void SetFields()
					{
						this.zalleviaPartNumber = (StringVar)this.Members["ZalleviaPartNumber"];
						this.productType = (UIntVar)this.Members["ProductType"];
						this.motorTechnology = (UIntVar)this.Members["MotorTechnology"];
						this.nominalCurrent = (UIntVar)this.Members["NominalCurrent"];
						this.inputVoltage = (UIntVar)this.Members["InputVoltage"];
						this.busProtocol = (BusProtocolsT)this.Members["BusProtocol"];
						this.switchInputOutput = (UIntVar)this.Members["SwitchInputOutput"];
						this.countPhases = (UIntVar)this.Members["CountPhases"];
						this.panel = (UIntVar)this.Members["Panel"];
						this.measuringUnit = (UIntVar)this.Members["MeasuringUnit"];
						this.design = (UIntVar)this.Members["Design"];
						this.flangeSize = (UIntVar)this.Members["FlangeSize"];
						this.constructionSize = (UIntVar)this.Members["ConstructionSize"];
						this.electricConnection = (UIntVar)this.Members["ElectricConnection"];
						this.brake = (UIntVar)this.Members["Brake"];
					}

					StringVar IIdentificationT.ZalleviaPartNumber
					{
						get
						{
							return this.zalleviaPartNumber;
						}
					}

					UIntVar IIdentificationT.ProductType
					{
						get
						{
							return this.productType;
						}
					}

					UIntVar IIdentificationT.MotorTechnology
					{
						get
						{
							return this.motorTechnology;
						}
					}

					UIntVar IIdentificationT.NominalCurrent
					{
						get
						{
							return this.nominalCurrent;
						}
					}

					UIntVar IIdentificationT.InputVoltage
					{
						get
						{
							return this.inputVoltage;
						}
					}

					BusProtocolsT IIdentificationT.BusProtocol
					{
						get
						{
							return this.busProtocol;
						}
					}

					UIntVar IIdentificationT.SwitchInputOutput
					{
						get
						{
							return this.switchInputOutput;
						}
					}

					UIntVar IIdentificationT.CountPhases
					{
						get
						{
							return this.countPhases;
						}
					}

					UIntVar IIdentificationT.Panel
					{
						get
						{
							return this.panel;
						}
					}

					UIntVar IIdentificationT.MeasuringUnit
					{
						get
						{
							return this.measuringUnit;
						}
					}

					UIntVar IIdentificationT.Design
					{
						get
						{
							return this.design;
						}
					}

					UIntVar IIdentificationT.FlangeSize
					{
						get
						{
							return this.flangeSize;
						}
					}

					UIntVar IIdentificationT.ConstructionSize
					{
						get
						{
							return this.constructionSize;
						}
					}

					UIntVar IIdentificationT.ElectricConnection
					{
						get
						{
							return this.electricConnection;
						}
					}

					UIntVar IIdentificationT.Brake
					{
						get
						{
							return this.brake;
						}
					}

					IdentificationT IIdentificationT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Application section holding two complex children, ControlProfile and
				/// ControlInterface, both built with the caller's VariantFactory.
				/// </summary>
				public class ApplicationDataT:
						GenBaseComplexVar,
						IApplicationDataT
				{
					private ControlProfilesT controlProfile;
					private ControlInterfacesT controlInterface;

					public ApplicationDataT(string name, VariantFactory varFactory):
							base(name)
					{
						this.DefaultSaveData = true;
						this.Add(this.controlProfile = new ControlProfilesT("ControlProfile", varFactory));
						this.Add(this.controlInterface = new ControlInterfacesT("ControlInterface", varFactory));
						this.Fixed = true;
					}

					public ApplicationDataT(ApplicationDataT source):
							base(source)
					{
						this.SetFields();
					}

					protected ApplicationDataT(ApplicationDataT source, bool beginInit, bool excludeExpressions):
							base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Binds both fields from Members after a copy, with the same names used in the
					/// name-based constructor.
					/// </summary>
					private void SetFields()
					{
						this.controlProfile = (ControlProfilesT)this.Members["ControlProfile"];
						this.controlInterface = (ControlInterfacesT)this.Members["ControlInterface"];
					}

					ControlProfilesT IApplicationDataT.ControlProfile
					{
						get
						{
							return this.controlProfile;
						}
					}

					ControlInterfacesT IApplicationDataT.ControlInterface
					{
						get
						{
							return this.controlInterface;
						}
					}

					ApplicationDataT IApplicationDataT.GetVar()
					{
						return this;
					}
				}

				public partial class ConfigurationT:
						GenBaseComplexVar,
						IConfigurationT
				{
					public partial class MotorT:
							GenBaseComplexVar,
							IMotorT
					{
						/// <summary>
						/// Configuration-level motor settings: two IntVar identifiers and a
						/// GearRatioT complex child.
						/// </summary>
						private IntVar typeID;
						private IntVar gearID;
						private GearRatioT gearRatio;

						/// <summary>
						/// Inside ConfigurationT, the name MotorT resolves to this nested class,
						/// not to the DeviceT-level MotorT, by C#'s innermost-scope lookup.
						/// </summary>
						public MotorT(string name, VariantFactory varFactory):
								base(name)
						{
							this.DefaultSaveData = true;
							this.Add(this.typeID = new IntVar("TypeID"));
							this.Add(this.gearID = new IntVar("GearID"));
							this.Add(this.gearRatio = new GearRatioT("GearRatio", varFactory));
							this.typeID.DefaultSaveData = true;
							// After the Add, TypeID is given the text value "-1" with a null
							// second argument; GearID gets no explicit value here, and gearRatio
							// gets no DefaultSaveData flag.
							this.typeID.SetValue("-1", null);
							this.gearID.DefaultSaveData = true;
							this.Fixed = true;
						}

						/// <summary>
						/// The copy constructors do not run the SetValue call, so a copy's TypeID
						/// is not reset to -1 by this class.
						/// </summary>
						public MotorT(MotorT source):
								base(source)
						{
							this.SetFields();
						}

						protected MotorT(MotorT source, bool beginInit, bool excludeExpressions):
								base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						/// <summary>
						/// Forwards to the base DoInit with no added steps.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit (calcFactory);
						}

						/// <summary>
						/// Rebinds the three fields by name; "GearRatio" must be a GearRatioT or
						/// the cast throws.
						/// </summary>
						private void SetFields()
						{
							this.typeID = (IntVar)this.Members["TypeID"];
							this.gearID = (IntVar)this.Members["GearID"];
							this.gearRatio = (GearRatioT)this.Members["GearRatio"];
						}

						IntVar IMotorT.TypeID
						{
							get
							{
								return this.typeID;
							}
						}

						IntVar IMotorT.GearID
						{
							get
							{
								return this.gearID;
							}
						}
					}

					/// <summary>
					/// Here MotorT is ConfigurationT.MotorT; AxisT and MountingKitT are complex
					/// children built with the same factory.
					/// </summary>
					private MotorT motor;
					private AxisT axis;
					private MountingKitT mountingKit;

					/// <summary>
					/// Adds Motor, Axis and MountingKit in that order before setting Fixed,
					/// following the same pattern as the other sections.
					/// </summary>
					public ConfigurationT(string name, VariantFactory varFactory):
							base(name)
					{
						this.DefaultSaveData = true;
						this.Add(this.motor = new MotorT("Motor", varFactory));
						this.Add(this.axis = new AxisT("Axis", varFactory));
						this.Add(this.mountingKit = new MountingKitT("MountingKit", varFactory));
						this.Fixed = true;
					}

					public ConfigurationT(ConfigurationT source):
							base(source)
					{
						this.SetFields();
					}

					protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions):
							base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Rebinds the three fields after a copy; the cast to MotorT targets the nested
					/// configuration motor type.
					/// </summary>
					private void SetFields()
					{
						this.motor = (MotorT)this.Members["Motor"];
						this.axis = (AxisT)this.Members["Axis"];
						this.mountingKit = (MountingKitT)this.Members["MountingKit"];
					}

					IMotorT IConfigurationT.Motor
					{
						get
						{
							return this.motor;
						}
					}

					IAxisT IConfigurationT.Axis
					{
						get
						{
							return this.axis;
						}
					}

					IMountingKitT IConfigurationT.MountingKit
					{
						get
						{
							return this.mountingKit;
						}
					}

					/// <summary>
					/// Returns this, giving interface callers the concrete configuration node.
					/// </summary>
					ConfigurationT IConfigurationT.GetVar()
					{
						return this;
					}
				}
			}
		}
	}
}
