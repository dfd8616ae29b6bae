/*
 * Builds the fixed tree of plug-in runtime variables: a Plugin node that holds Configuration,
 * MemoryCard, Status, Docking and a Version string, with Configuration holding an Interface block,
 * a SystemOfMeasurement block and several boolean flags. Each node's name-taking constructor
 * creates its children, registers them with Add, sets their save flags and only then sets Fixed.
 * Each copy constructor lets the base class build the copy, then calls SetFields to look the
 * children up again by name in Members. Callers reach children through explicit interface
 * properties, and GetVar turns an interface reference back into the concrete node type.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// Cmmx plug-in class
    /// </summary>
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
		public new partial class RuntimeT : GenBaseComplexVar, IRuntimeT {

			public new partial class PluginT : GenBaseComplexVar, IPluginT 
			{
				/// <summary>
				/// Status node with two boolean members; the node and both children are marked
				/// DefaultSaveData, and the node itself uses SaveFileAndRunningProject.
				/// </summary>
				public class StatusT : GenBaseComplexVar, IStatusT
				{
				
			
					/// <summary>
					/// These fields only cache children that also live in Members; the interface
					/// getters read the fields, so they must be reassigned whenever an instance is
					/// built without running the name constructor.
					/// </summary>
					private BoolVar firmwareOutdated;
					private BoolVar copyingActive;
					/// <summary>
					/// The varFactory argument is not used by this leaf node, because both children
					/// are simple BoolVar values.
					/// </summary>
					public StatusT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						this.SaveMode = SaveModes.SaveFileAndRunningProject;

						this.firmwareOutdated = new BoolVar("FirmwareOutdated");
						this.Add(firmwareOutdated);

						this.copyingActive = new BoolVar("CopyingActive");
						this.Add(copyingActive);

						copyingActive.DefaultSaveData = true;
						firmwareOutdated.DefaultSaveData = true;

						// Fixed is set after every Add call; keep any new child's creation and Add
						// above this line, as every constructor in this tree does.
						base.Fixed = true;
					}

					/// <summary>
					/// A copy-constructed instance starts with all private fields null, since none
					/// has an initializer, so SetFields must run here or the interface getters
					/// would return null.
					/// </summary>
					public StatusT(StatusT source) : base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Same rebinding as the public copy constructor; beginInit and
					/// excludeExpressions are passed to the base unchanged.
					/// </summary>
					protected StatusT(StatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
					{
						SetFields();
					}

					/// <summary>
					/// Only forwards to the base; any per-node initialisation added here runs after
					/// the base DoInit.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Lookups use the same literal names given to the constructors; renaming a
					/// child in one place but not the other breaks copying, and the casts throw
					/// InvalidCastException if the stored member has a different type.
					/// </summary>
					private void SetFields()
					{
				
						firmwareOutdated = (BoolVar)Members["FirmwareOutdated"];
						copyingActive = (BoolVar)Members["CopyingActive"];
					}
			
				
					/// <summary>
					/// Explicit interface implementation: this property is only visible through an
					/// IStatusT reference, not on StatusT itself.
					/// </summary>
					BoolVar IStatusT.FirmwareOutdated 
				{ 
					get {
						return firmwareOutdated;
					}
					}
					BoolVar IStatusT.CopyingActive 
				{ 
					get {
						return copyingActive;
					}
					}
					/// <summary>
					/// Lets code holding an IStatusT get the concrete StatusT back without a cast.
					/// </summary>
					StatusT IStatusT.GetVar() { return this; }
				}
				/// <summary>
				/// MemoryCard node holding two strings, a current and a new file name, with the
				/// same save flags as Status.
				/// </summary>
				public class MemoryCardT : GenBaseComplexVar, IMemoryCardT
				{
				
			
					private StringVar fileNameCurrent;
					private StringVar fileNameNew;
					public MemoryCardT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						this.SaveMode = SaveModes.SaveFileAndRunningProject;

						this.fileNameCurrent = new StringVar("FileNameCurrent");
						this.Add(fileNameCurrent);

						this.fileNameNew = new StringVar("FileNameNew");
						this.Add(fileNameNew);

						// Both strings are marked DefaultSaveData, but neither gets an initial
						// value, so they start as whatever StringVar holds by default.
						fileNameNew.DefaultSaveData = true;
						fileNameCurrent.DefaultSaveData = true;

						base.Fixed = true;
					}

					public MemoryCardT(MemoryCardT source) : base(source)
					{
						SetFields();
					}

					protected MemoryCardT(MemoryCardT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
					{
						SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
				
						fileNameCurrent = (StringVar)Members["FileNameCurrent"];
						fileNameNew = (StringVar)Members["FileNameNew"];
					}
			
				
					StringVar IMemoryCardT.FileNameCurrent 
				{ 
					get {
						return fileNameCurrent;
					}
					}
					StringVar IMemoryCardT.FileNameNew 
				{ 
					get {
						return fileNameNew;
					}
					}
					/// <summary>
					/// Returns this instance typed as MemoryCardT for callers that only hold the
					/// interface.
					/// </summary>
					MemoryCardT IMemoryCardT.GetVar() { return this; }
				}
				public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
				{
				
			
					/// <summary>
					/// Seven of these are BoolVar flags; _interface and systemOfMeasurement are
					/// nested complex nodes with their own children.
					/// </summary>
					private BoolVar isConfigurationValid;
					private InterfaceT _interface;
					private BoolVar configurationChanging;
					private BoolVar simulationPending;
					private BoolVar userWantsToReset;
					private BoolVar userWantsToDeletePositionTable;
					private BoolVar homingDirectionChanging;
					private BoolVar changingMeasurementSystem;
					private SystemOfMeasurementT systemOfMeasurement;
					/// <summary>
					/// Measurement-system node with four integer members and two pairs of unit-type
					/// members: a live linear/rotation pair and a temp pair of the same two types.
					/// </summary>
					public class SystemOfMeasurementT : GenBaseComplexVar, ISystemOfMeasurementT
					{
				
			
						private IntVar oldIndex;
						private IntVar index;
						private IntVar userDefinedMotorIndexLinear;
						private IntVar userDefinedMotorIndexRotation;
						private TypeUnitTypeLinearT unitTypeLinear;
						private TypeUnitTypeRotationT unitTypeRotation;
						private TypeUnitTypeLinearT tempUnitTypeLinear;
						private TypeUnitTypeRotationT tempUnitTypeRotation;
						public SystemOfMeasurementT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							// This node alone is set to SaveRunningProject instead of
							// SaveFileAndRunningProject; the per-member overrides below raise
							// oldIndex and the temp pair to SaveFileAndRunningProject.
							this.SaveMode = SaveModes.SaveRunningProject;

							this.oldIndex = new IntVar("OldIndex");
							this.Add(oldIndex);

							this.index = new IntVar("Index");
							this.Add(index);

							this.userDefinedMotorIndexLinear = new IntVar("UserDefinedMotorIndexLinear");
							this.Add(userDefinedMotorIndexLinear);

							this.userDefinedMotorIndexRotation = new IntVar("UserDefinedMotorIndexRotation");
							this.Add(userDefinedMotorIndexRotation);

							// The unit-type members are complex nodes, so the factory is passed on
							// to them, unlike the simple IntVar members.
							this.unitTypeLinear = new TypeUnitTypeLinearT("UnitTypeLinear", varFactory);
							this.Add(unitTypeLinear);

							this.unitTypeRotation = new TypeUnitTypeRotationT("UnitTypeRotation", varFactory);
							this.Add(unitTypeRotation);

							// The temp pair uses the same types and factory as the live pair, so
							// both pairs have the same structure and differ only in name and save
							// settings.
							this.tempUnitTypeLinear = new TypeUnitTypeLinearT("TempUnitTypeLinear", varFactory);
							this.Add(tempUnitTypeLinear);

							this.tempUnitTypeRotation = new TypeUnitTypeRotationT("TempUnitTypeRotation", varFactory);
							this.Add(tempUnitTypeRotation);


							// After this block, oldIndex, tempUnitTypeLinear and
							// tempUnitTypeRotation have SaveFileAndRunningProject explicitly,
							// while the other five members get no SaveMode here.
							tempUnitTypeLinear.SaveMode = SaveModes.SaveFileAndRunningProject;
							tempUnitTypeRotation.SaveMode = SaveModes.SaveFileAndRunningProject;
							// DefaultSaveData is set on all four IntVar members but on none of the
							// four unit-type members.
							userDefinedMotorIndexLinear.DefaultSaveData = true;
							oldIndex.DefaultSaveData = true;
							oldIndex.SaveMode = SaveModes.SaveFileAndRunningProject;
							index.DefaultSaveData = true;
							userDefinedMotorIndexRotation.DefaultSaveData = true;

							base.Fixed = true;
						}

						public SystemOfMeasurementT(SystemOfMeasurementT source) : base(source)
						{
							SetFields();
						}

						protected SystemOfMeasurementT(SystemOfMeasurementT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Rebinds all eight fields; the four unit-type casts fail if a copy stores
						/// a different type under these names.
						/// </summary>
						private void SetFields()
						{
				
							oldIndex = (IntVar)Members["OldIndex"];
							index = (IntVar)Members["Index"];
							userDefinedMotorIndexLinear = (IntVar)Members["UserDefinedMotorIndexLinear"];
							userDefinedMotorIndexRotation = (IntVar)Members["UserDefinedMotorIndexRotation"];
							unitTypeLinear = (TypeUnitTypeLinearT)Members["UnitTypeLinear"];
							unitTypeRotation = (TypeUnitTypeRotationT)Members["UnitTypeRotation"];
							tempUnitTypeLinear = (TypeUnitTypeLinearT)Members["TempUnitTypeLinear"];
							tempUnitTypeRotation = (TypeUnitTypeRotationT)Members["TempUnitTypeRotation"];
						}
				
				
						IntVar ISystemOfMeasurementT.OldIndex 
				{ 
					get {
						return oldIndex;
					}
					}
						IntVar ISystemOfMeasurementT.Index 
				{ 
					get {
						return index;
					}
					}
						IntVar ISystemOfMeasurementT.UserDefinedMotorIndexLinear 
				{ 
					get {
						return userDefinedMotorIndexLinear;
					}
					}
						IntVar ISystemOfMeasurementT.UserDefinedMotorIndexRotation 
				{ 
					get {
						return userDefinedMotorIndexRotation;
					}
					}
						TypeUnitTypeLinearT ISystemOfMeasurementT.UnitTypeLinear 
				{ 
					get {
						return unitTypeLinear;
					}
					}
						TypeUnitTypeRotationT ISystemOfMeasurementT.UnitTypeRotation 
				{ 
					get {
						return unitTypeRotation;
					}
					}
						TypeUnitTypeLinearT ISystemOfMeasurementT.TempUnitTypeLinear 
				{ 
					get {
						return tempUnitTypeLinear;
					}
					}
						TypeUnitTypeRotationT ISystemOfMeasurementT.TempUnitTypeRotation 
				{ 
					get {
						return tempUnitTypeRotation;
					}
					}
						SystemOfMeasurementT ISystemOfMeasurementT.GetVar() { return this; }
					}
					public partial class InterfaceT : GenBaseComplexVar, IInterfaceT
					{
				
			
						private StringVar handshake;
						private IntVar baudrate;
						private IntVar bits;
						private StringVar stopbits;
						private StringVar parity;
						private IntVar rXBufferSize;
						private IntVar tXBufferSize;
						private BoolVar useTCC;
						private BoolVar sendBlocks;
						private BoolVar receiveBlocks;
						public InterfaceT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							this.SaveMode = SaveModes.SaveFileAndRunningProject;

							this.handshake = new StringVar("Handshake");
							this.Add(handshake);

							this.baudrate = new IntVar("Baudrate");
							this.Add(baudrate);

							this.bits = new IntVar("Bits");
							this.Add(bits);

							this.stopbits = new StringVar("Stopbits");
							this.Add(stopbits);

							this.parity = new StringVar("Parity");
							this.Add(parity);

							this.rXBufferSize = new IntVar("RXBufferSize");
							this.Add(rXBufferSize);

							this.tXBufferSize = new IntVar("TXBufferSize");
							this.Add(tXBufferSize);

							this.useTCC = new BoolVar("UseTCC");
							this.Add(useTCC);

							this.sendBlocks = new BoolVar("SendBlocks");
							this.Add(sendBlocks);

							this.receiveBlocks = new BoolVar("ReceiveBlocks");
							this.Add(receiveBlocks);

							// Defaults are given as strings that each variable parses. Together
							// they give 9600 baud, 8 data bits, no parity, one stop bit, no
							// handshake, 4096-byte buffers, and SendBlocks and ReceiveBlocks set
							// to true. UseTCC is marked DefaultSaveData but given no value.
							handshake.DefaultSaveData = true;
							handshake.SetValue("None");
							rXBufferSize.DefaultSaveData = true;
							rXBufferSize.SetValue("4096");
							useTCC.DefaultSaveData = true;
							bits.DefaultSaveData = true;
							bits.SetValue("8");
							tXBufferSize.DefaultSaveData = true;
							tXBufferSize.SetValue("4096");
							parity.DefaultSaveData = true;
							parity.SetValue("None");
							sendBlocks.DefaultSaveData = true;
							sendBlocks.SetValue("true");
							stopbits.DefaultSaveData = true;
							stopbits.SetValue("One");
							receiveBlocks.DefaultSaveData = true;
							receiveBlocks.SetValue("true");
							baudrate.DefaultSaveData = true;
							baudrate.SetValue("9600");

							base.Fixed = true;
						}

						/// <summary>
						/// As in the other nodes, the base copy is followed by SetFields so the ten
						/// cached fields point at this instance's members.
						/// </summary>
						public InterfaceT(InterfaceT source) : base(source)
						{
							SetFields();
						}

						protected InterfaceT(InterfaceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
					}


					/// <summary>
					/// Unlike its child nodes, Configuration sets no SaveMode on itself; instead
					/// each boolean flag gets its own SaveMode below.
					/// </summary>
					public ConfigurationT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;

						this.isConfigurationValid = new BoolVar("IsConfigurationValid");
						this.Add(isConfigurationValid);

						// Interface and SystemOfMeasurement are built with the same factory and
						// added as ordinary members, so they are copied and looked up like the
						// boolean flags.
						this._interface = new InterfaceT("Interface", varFactory);
						this.Add(_interface);

						this.configurationChanging = new BoolVar("ConfigurationChanging");
						this.Add(configurationChanging);

						this.simulationPending = new BoolVar("SimulationPending");
						this.Add(simulationPending);

						this.userWantsToReset = new BoolVar("UserWantsToReset");
						this.Add(userWantsToReset);

						this.userWantsToDeletePositionTable = new BoolVar("UserWantsToDeletePositionTable");
						this.Add(userWantsToDeletePositionTable);

						this.homingDirectionChanging = new BoolVar("HomingDirectionChanging");
						this.Add(homingDirectionChanging);

						this.changingMeasurementSystem = new BoolVar("ChangingMeasurementSystem");
						this.Add(changingMeasurementSystem);

						this.systemOfMeasurement = new SystemOfMeasurementT("SystemOfMeasurement", varFactory);
						this.Add(systemOfMeasurement);

						// Each of the seven flags gets both DefaultSaveData and
						// SaveFileAndRunningProject; a new flag needs both lines to be saved the
						// same way.
						userWantsToReset.DefaultSaveData = true;
						userWantsToReset.SaveMode = SaveModes.SaveFileAndRunningProject;

						configurationChanging.DefaultSaveData = true;
						configurationChanging.SaveMode = SaveModes.SaveFileAndRunningProject;

						homingDirectionChanging.DefaultSaveData = true;
						homingDirectionChanging.SaveMode = SaveModes.SaveFileAndRunningProject;

						isConfigurationValid.DefaultSaveData = true;
						isConfigurationValid.SaveMode = SaveModes.SaveFileAndRunningProject;

						userWantsToDeletePositionTable.DefaultSaveData = true;
						userWantsToDeletePositionTable.SaveMode = SaveModes.SaveFileAndRunningProject;

						simulationPending.DefaultSaveData = true;
						simulationPending.SaveMode = SaveModes.SaveFileAndRunningProject;

						changingMeasurementSystem.DefaultSaveData = true;
						changingMeasurementSystem.SaveMode = SaveModes.SaveFileAndRunningProject;

						// Set after the nine Add calls, following the same order rule as the other
						// constructors.
						base.Fixed = true;
					}

					public ConfigurationT(ConfigurationT source) : base(source)
					{
						SetFields();
					}

					protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
					{
						SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
				
						isConfigurationValid = (BoolVar)Members["IsConfigurationValid"];
						_interface = (InterfaceT)Members["Interface"];
						configurationChanging = (BoolVar)Members["ConfigurationChanging"];
						simulationPending = (BoolVar)Members["SimulationPending"];
						userWantsToReset = (BoolVar)Members["UserWantsToReset"];
						userWantsToDeletePositionTable = (BoolVar)Members["UserWantsToDeletePositionTable"];
						homingDirectionChanging = (BoolVar)Members["HomingDirectionChanging"];
						changingMeasurementSystem = (BoolVar)Members["ChangingMeasurementSystem"];
						systemOfMeasurement = (SystemOfMeasurementT)Members["SystemOfMeasurement"];
					}
			
				
					BoolVar IConfigurationT.IsConfigurationValid 
				{ 
					get {
						return isConfigurationValid;
					}
					}
					/// <summary>
					/// Returns the nested node typed as its interface, so callers use the interface
					/// members rather than the concrete class.
					/// </summary>
					IInterfaceT IConfigurationT.Interface 
				{ 
					get {
						return _interface;
					}
					}
					BoolVar IConfigurationT.ConfigurationChanging 
				{ 
					get {
						return configurationChanging;
					}
					}
					BoolVar IConfigurationT.SimulationPending 
				{ 
					get {
						return simulationPending;
					}
					}
					BoolVar IConfigurationT.UserWantsToReset 
				{ 
					get {
						return userWantsToReset;
					}
					}
					BoolVar IConfigurationT.UserWantsToDeletePositionTable 
				{ 
					get {
						return userWantsToDeletePositionTable;
					}
					}
					BoolVar IConfigurationT.HomingDirectionChanging 
				{ 
					get {
						return homingDirectionChanging;
					}
					}
					BoolVar IConfigurationT.ChangingMeasurementSystem 
				{ 
					get {
						return changingMeasurementSystem;
					}
					}
					/// <summary>
					/// Exposed as ISystemOfMeasurementT; callers that need the concrete node can
					/// call GetVar on it.
					/// </summary>
					ISystemOfMeasurementT IConfigurationT.SystemOfMeasurement 
				{ 
					get {
						return systemOfMeasurement;
					}
					}
					ConfigurationT IConfigurationT.GetVar() { return this; }
				}
	
				/// <summary>
				/// Root of this tree. It creates three nodes defined above plus Docking, each built
				/// with the shared factory, and then the Version string, which is the only simple
				/// member at this level.
				/// </summary>
				public PluginT(string name, VariantFactory varFactory) : base(name)
				{
					this.DefaultSaveData = true;

					this.configuration = new ConfigurationT("Configuration", varFactory);
					this.Add(configuration);

					this.memoryCard = new MemoryCardT("MemoryCard", varFactory);
					this.Add(memoryCard);

					this.status = new StatusT("Status", varFactory);
					this.Add(status);

					this.docking = new DockingT("Docking", varFactory);
					this.Add(docking);

                    this.version = new StringVar("Version");
                    this.Add(version);
                    version.DefaultSaveData = true;
                    // Version is the only child whose save flags are set here; the four complex
                    // children get their flags from their own constructors.
                    version.SaveMode = Variable.SaveModes.SaveFileAndRunningProject;

					// Fixed comes last so that all five children, including Version, are added
					// first.
					base.Fixed = true;
				}

				public PluginT(PluginT source) : base(source)
				{
					SetFields();
				}

				protected PluginT(PluginT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
				{
					SetFields();
				}

				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				private void SetFields()
				{
				
					configuration = (ConfigurationT)Members["Configuration"];
					memoryCard = (MemoryCardT)Members["MemoryCard"];
					status = (StatusT)Members["Status"];
					docking = (DockingT)Members["Docking"];
                    version = (StringVar)Members["Version"];
				}
			
				
				/// <summary>
				/// All five children are reached only through these explicit interface properties;
				/// four return interface types and Version returns the StringVar itself.
				/// </summary>
				IConfigurationT IPluginT.Configuration 
				{ 
					get {
						return configuration;
					}
				}
				IMemoryCardT IPluginT.MemoryCard 
				{ 
					get {
						return memoryCard;
					}
				}
				IStatusT IPluginT.Status 
				{ 
					get {
						return status;
					}
				}
				IDockingT IPluginT.Docking 
				{ 
					get {
						return docking;
					}
				}
				StringVar IPluginT.Version 
				{ 
					get {
						return version;
					}
				}
				/// <summary>
				/// Gives callers holding an IPluginT the concrete PluginT, from which the nested
				/// nodes can be reached.
				/// </summary>
				PluginT IPluginT.GetVar() { return this; }
			}
		}
    }
}
