/*
 * Builds part of a CMAX drive's configuration as a tree of named variables. ValveT,
 * TypeParameterIdentificationT, TypeHardwareSynchronizationT, TypeAxisT and DeviceT each add their
 * child variables under fixed string names in a name-and-factory constructor, then set Fixed. The
 * copy constructors pass the source to the base class and then call SetFields, which looks each
 * child up in Members by that same name and stores it in a typed field. The explicit interface
 * properties return those fields, and GetVar hands back the concrete object. An axis holds a
 * device and a hardware-synchronization block, and the synchronization action is an integer chosen
 * from six named entries.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    
    
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT {
        
        public partial class TypeDeviceHardwareConfigurationT : GenBaseComplexVar , ITypeDeviceHardwareConfigurationT {
            
            public partial class CylinderT : GenBaseComplexVar, ICylinderT {
            	
            	/// <summary>
            	/// Rebinds the eleven typed fields to the children stored under each name. Each key
            	/// must match the name the child was added under exactly, including the lower-case
            	/// l in "Validlength". A cast throws InvalidCastException if the child under a key
            	/// has another type. Diameter, ValidDiameter and PistonRodDiameter share
            	/// TypeDiameterDeviceT, and Length and Validlength share TypeLengthDeviceT, so a
            	/// swapped key among those would pass the cast and bind the wrong child.
            	/// </summary>
            	private void SetFields() {
            		// Set m_Type field
            		type = ((TypeCylinderTypeT)(Members["Type"]));
            		// Set m_Diameter field
            		diameter = ((TypeDiameterDeviceT)(Members["Diameter"]));
            		// Set m_ValidDiameter field
            		validDiameter = ((TypeDiameterDeviceT)(Members["ValidDiameter"]));
            		// Set m_DiameterFixed field
            		diameterFixed = ((TypeCylinderDiameterFixedT)(Members["DiameterFixed"]));
            		// Set m_Length field
            		length = ((TypeLengthDeviceT)(Members["Length"]));
            		// Set m_Validlength field
            		validlength = ((TypeLengthDeviceT)(Members["Validlength"]));
            		// Set m_LengthFixed field
            		lengthFixed = ((TypeCylinderLengthFixedT)(Members["LengthFixed"]));
            		// Set m_NominalLengthFixed field
            		nominalLengthFixed = ((TypeCylinderLengthFixedT)(Members["NominalLengthFixed"]));
            		// Set m_PistonRodDiameter field
            		pistonRodDiameter = ((TypeDiameterDeviceT)(Members["PistonRodDiameter"]));
            		// Set m_IsLinear field
            		isLinear = ((BoolVar)(Members["IsLinear"]));
            		// Set m_ThroughPistonRod field
            		throughPistonRod = ((BoolVar)(Members["ThroughPistonRod"]));
            	}
            	
            	/// <summary>
            	/// As an explicit implementation, this is reachable only through an ICylinderT
            	/// reference. It returns the field bound by SetFields and does not look the child
            	/// up in Members again.
            	/// </summary>
            	TypeCylinderTypeT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.Type {
            		get {
            			return this.type;
            		}
            	}
            	
            	TypeDiameterDeviceT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.Diameter {
            		get {
            			return this.diameter;
            		}
            	}
            	
            	/// <summary>
            	/// ValidDiameter is a separate child of the same type as Diameter, so the two
            	/// getters return different objects even though their types match.
            	/// </summary>
            	TypeDiameterDeviceT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.ValidDiameter {
            		get {
            			return this.validDiameter;
            		}
            	}
            	
            	TypeCylinderDiameterFixedT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.DiameterFixed {
            		get {
            			return this.diameterFixed;
            		}
            	}
            	
            	TypeLengthDeviceT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.Length {
            		get {
            			return this.length;
            		}
            	}
            	
            	TypeLengthDeviceT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.Validlength {
            		get {
            			return this.validlength;
            		}
            	}
            	
            	TypeCylinderLengthFixedT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.LengthFixed {
            		get {
            			return this.lengthFixed;
            		}
            	}
            	
            	/// <summary>
            	/// NominalLengthFixed and LengthFixed are two distinct children that share
            	/// TypeCylinderLengthFixedT.
            	/// </summary>
            	TypeCylinderLengthFixedT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.NominalLengthFixed {
            		get {
            			return this.nominalLengthFixed;
            		}
            	}
            	
            	TypeDiameterDeviceT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.PistonRodDiameter {
            		get {
            			return this.pistonRodDiameter;
            		}
            	}
            	
            	/// <summary>
            	/// IsLinear and ThroughPistonRod are plain BoolVar children with no type of their
            	/// own, so only their keys tell them apart.
            	/// </summary>
            	BoolVar PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.IsLinear {
            		get {
            			return this.isLinear;
            		}
            	}
            	
            	BoolVar PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.ThroughPistonRod {
            		get {
            			return this.throughPistonRod;
            		}
            	}
            	
            	/// <summary>
            	/// Returns this object typed as CylinderT, so a caller holding only the interface
            	/// can reach the concrete variable and the API it inherits from GenBaseComplexVar.
            	/// </summary>
            	TypeDeviceHardwareConfigurationT.CylinderT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.ICylinderT.GetVar() {
            		return this;
            	}
            }
            
            /// <summary>
            /// Valve entry with a type selector and a serial number. Its DoInit attaches a
            /// validator that flags a type value of 0.
            /// </summary>
            public class ValveT : GenBaseComplexVar, IValveT {
            	
            	private TypeValveTypeT type;
            	
            	private UIntVar serialNumber;
            	
            	/// <summary>
            	/// Each child is created and passed to Add in one expression, so the field and the
            	/// member stored under that name are the same object. DefaultSaveData is set on the
            	/// valve and on the serial number; the type child keeps whatever its own
            	/// constructor set.
            	/// </summary>
            	public ValveT(System.String name, VariantFactory varFactory) : 
            			base(name) {
            		this.DefaultSaveData = true;
            		Add(type = new TypeValveTypeT("Type", varFactory));
            		Add(serialNumber = new UIntVar("SerialNumber"));
            		serialNumber.DefaultSaveData = true;
            		// Value not initialized by XML element: Type
            		// Value not initialized by XML element: SerialNumber
            		// Fix structure
            		Fixed = true;
            	}
            	
            	/// <summary>
            	/// The base constructor receives the source, and SetFields then rebinds type and
            	/// serialNumber. On this path nothing else assigns those fields, so without the
            	/// call they would stay null and the IValveT getters would return null.
            	/// </summary>
            	public ValveT(ValveT source) : 
            			base(source) {
            		SetFields();
            	}
            	
            	/// <summary>
            	/// Same as the public copy constructor, but it forwards beginInit and
            	/// excludeExpressions to the base. Being protected, it can only be called from this
            	/// class or derived types.
            	/// </summary>
            	protected ValveT(ValveT source, bool beginInit, bool excludeExpressions) : 
            			base(source, beginInit, excludeExpressions) {
            		SetFields();
            	}
            	
            	/// <summary>
            	/// The base initialisation runs first. The constructor has no calculator factory,
            	/// so the validator that needs one is attached here instead.
            	/// </summary>
            	protected override void DoInit(CalculatorFactory calcFactory) {
            		base.DoInit(calcFactory);
            		// The expression "{this} != 0" fails when the type child holds 0, and
            		// "InvalidValveType" is the key reported in that case. For example, a freshly
            		// built valve whose type is still 0 would be flagged, while a value of 2 would
            		// pass.
            		type.AddValidator(new Validator("{this} != 0", "InvalidValveType", null, true, calcFactory));
            	}
            	
            	/// <summary>
            	/// Looks up "Type" and "SerialNumber" in Members. These keys must stay identical to
            	/// the names used in the constructor.
            	/// </summary>
            	private void SetFields() {
            		// Set m_Type field
            		type = ((TypeValveTypeT)(Members["Type"]));
            		// Set m_SerialNumber field
            		serialNumber = ((UIntVar)(Members["SerialNumber"]));
            	}
            	
            	TypeValveTypeT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.IValveT.Type {
            		get {
            			return this.type;
            		}
            	}
            	
            	UIntVar PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.IValveT.SerialNumber {
            		get {
            			return this.serialNumber;
            		}
            	}
            	
            	/// <summary>
            	/// Returns this object as ValveT, the concrete type behind the IValveT interface.
            	/// </summary>
            	TypeDeviceHardwareConfigurationT.ValveT PlugInImplementation.CMAX.CMAXVarsT.TypeDeviceHardwareConfigurationT.IValveT.GetVar() {
            		return this;
            	}
            }
            
            /// <summary>
            /// Read-only contract for a cylinder entry. Every property is a getter, so a caller can
            /// obtain and use the child variable objects but cannot replace them through this
            /// interface.
            /// </summary>
            public interface ICylinderT {
            	
            	TypeCylinderTypeT Type {
            		get;
            	}
            	
            	TypeDiameterDeviceT Diameter {
            		get;
            	}
            	
            	TypeDiameterDeviceT ValidDiameter {
            		get;
            	}
            	
            	TypeCylinderDiameterFixedT DiameterFixed {
            		get;
            	}
            	
            	TypeLengthDeviceT Length {
            		get;
            	}
            	
            	TypeLengthDeviceT Validlength {
            		get;
            	}
            	
            	TypeCylinderLengthFixedT LengthFixed {
            		get;
            	}
            	
            	TypeCylinderLengthFixedT NominalLengthFixed {
            		get;
            	}
            	
            	TypeDiameterDeviceT PistonRodDiameter {
            		get;
            	}
            	
            	BoolVar IsLinear {
            		get;
            	}
            	
            	BoolVar ThroughPistonRod {
            		get;
            	}
            	
            	/// <summary>
            	/// Gives back the concrete CylinderT behind the interface.
            	/// </summary>
            	TypeDeviceHardwareConfigurationT.CylinderT GetVar();
            }
            
            /// <summary>
            /// Contract for a valve entry, implemented by ValveT above through explicit members.
            /// </summary>
            public interface IValveT {
            	
            	TypeValveTypeT Type {
            		get;
            	}
            	
            	UIntVar SerialNumber {
            		get;
            	}
            	
            	TypeDeviceHardwareConfigurationT.ValveT GetVar();
            }
            
            /// <summary>
            /// Contract for a sensor entry with a type, a length, a fixed-length setting and a
            /// serial number. GetVar returns the concrete SensorT nested in
            /// TypeDeviceHardwareConfigurationT.
            /// </summary>
            public interface ISensorT {
            	
            	TypeSensorTypeT Type {
            		get;
            	}
            	
            	TypeLengthDeviceT Length {
            		get;
            	}
            	
            	TypeSensorLengthFixedT LengthFixed {
            		get;
            	}
            	
            	UIntVar SerialNumber {
            		get;
            	}
            	
            	TypeDeviceHardwareConfigurationT.SensorT GetVar();
            }
        }
        
        /// <summary>
        /// Groups four quantities as children: cylinder length, sensor length, supply pressure and
        /// fitting position. The class is not partial and has no DoInit override, so it attaches no
        /// validators of its own.
        /// </summary>
        public class TypeParameterIdentificationT : GenBaseComplexVar, ITypeParameterIdentificationT {
            
            private TypeLengthDeviceT cylinderLength;
            
            private TypeLengthDeviceT sensorLength;
            
            private TypePressureDeviceT supplyPressure;
            
            private TypeFittingPositionDeviceT fittingPosition;
            
            public TypeParameterIdentificationT(System.String name, VariantFactory varFactory) : 
                    base(name) {
                // Only the group itself gets DefaultSaveData here; the four children keep what
                // their own constructors set.
                this.DefaultSaveData = true;
                Add(cylinderLength = new TypeLengthDeviceT("CylinderLength", varFactory));
                Add(sensorLength = new TypeLengthDeviceT("SensorLength", varFactory));
                Add(supplyPressure = new TypePressureDeviceT("SupplyPressure", varFactory));
                Add(fittingPosition = new TypeFittingPositionDeviceT("FittingPosition", varFactory));
                // Value not initialized by XML element: CylinderLength
                // Value not initialized by XML element: SensorLength
                // Value not initialized by XML element: SupplyPressure
                // Value not initialized by XML element: FittingPosition
                // Fix structure
                Fixed = true;
            }
            
            /// <summary>
            /// Copy constructor. SetFields rebinds the four typed fields, which would otherwise be
            /// null, because only the name-and-factory constructor assigns them.
            /// </summary>
            public TypeParameterIdentificationT(TypeParameterIdentificationT source) : 
                    base(source) {
                SetFields();
            }
            
            protected TypeParameterIdentificationT(TypeParameterIdentificationT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            
            /// <summary>
            /// cylinderLength and sensorLength share TypeLengthDeviceT, so a swapped key would pass
            /// the cast and silently bind the wrong child.
            /// </summary>
            private void SetFields() {
                // Set m_CylinderLength field
                cylinderLength = ((TypeLengthDeviceT)(Members["CylinderLength"]));
                // Set m_SensorLength field
                sensorLength = ((TypeLengthDeviceT)(Members["SensorLength"]));
                // Set m_SupplyPressure field
                supplyPressure = ((TypePressureDeviceT)(Members["SupplyPressure"]));
                // Set m_FittingPosition field
                fittingPosition = ((TypeFittingPositionDeviceT)(Members["FittingPosition"]));
            }
            
            TypeLengthDeviceT ITypeParameterIdentificationT.CylinderLength {
            	get {
            		return this.cylinderLength;
            	}
            }
            
            TypeLengthDeviceT ITypeParameterIdentificationT.SensorLength {
            	get {
            		return this.sensorLength;
            	}
            }
            
            TypePressureDeviceT ITypeParameterIdentificationT.SupplyPressure {
            	get {
            		return this.supplyPressure;
            	}
            }
            
            TypeFittingPositionDeviceT ITypeParameterIdentificationT.FittingPosition {
            	get {
            		return this.fittingPosition;
            	}
            }
            
            /// <summary>
            /// Returns this object as the concrete TypeParameterIdentificationT behind the
            /// interface.
            /// </summary>
            TypeParameterIdentificationT ITypeParameterIdentificationT.GetVar() {
            	return this;
            }
        }
        
        /// <summary>
        /// Integer variable whose named values are six entries numbered 0 to 5, from NoAction to
        /// Reconfigure. It adds an enum-typed view and a raw int view of the stored number.
        /// </summary>
        public class TypeHardwareSynchronizationActionT : IntVar {
            
            public TypeHardwareSynchronizationActionT(System.String name, VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                // Setup enum entries
                Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
                // The entries are numbered 0 to 5 in the order they are listed. Value casts the
                // stored int to HardwareSynchronizationActionEnum without going through these
                // names, so the table and the enum agree only as far as their integers agree.
                enumEntries.Add("NoAction", 0);
                enumEntries.Add("UpdateSerialNumbers", 1);
                enumEntries.Add("LoadDeviceConfiguration", 2);
                enumEntries.Add("AcceptDetectedData", 3);
                enumEntries.Add("DownloadOptions", 4);
                enumEntries.Add("Reconfigure", 5);
                // The finished table is assigned to EnumEntries in one step, after all six entries
                // have been added.
                this.EnumEntries = enumEntries;
            }
            
            /// <summary>
            /// There is nothing to rebind after the base copy, because this class keeps no fields
            /// of its own.
            /// </summary>
            public TypeHardwareSynchronizationActionT(TypeHardwareSynchronizationActionT source) : 
                    base(source) {
                // Nothing to do
            }
            
            protected TypeHardwareSynchronizationActionT(TypeHardwareSynchronizationActionT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                // Nothing to do
            }
            
            /// <summary>
            /// Hides the base int Value with an enum-typed property. Both directions are plain
            /// casts. Writing an enum member stores its underlying integer. Reading a stored 7
            /// gives an enum value with no named member rather than an error.
            /// </summary>
            public new HardwareSynchronizationActionEnum Value {
                get {
                    return ((HardwareSynchronizationActionEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }
            
            /// <summary>
            /// Raw integer view of the same stored value. For example, setting 3 here and then
            /// reading Value gives the enum member whose underlying value is 3.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Synchronization request made of an action, two flags, and a nested
        /// TypeDeviceHardwareConfigurationT stored under "NewHardwareConfiguration".
        /// </summary>
        public class TypeHardwareSynchronizationT : GenBaseComplexVar, ITypeHardwareSynchronizationT {
            
            private TypeHardwareSynchronizationActionT action;
            
            private BoolVar completeUpload;
            
            private BoolVar goOffline;
            
            private TypeDeviceHardwareConfigurationT newHardwareConfiguration;
            
            /// <summary>
            /// DefaultSaveData is set on the group and on the two flags, but not on the action or
            /// the nested configuration.
            /// </summary>
            public TypeHardwareSynchronizationT(System.String name, VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Add(action = new TypeHardwareSynchronizationActionT("Action", varFactory));
                Add(completeUpload = new BoolVar("CompleteUpload"));
                Add(goOffline = new BoolVar("GoOffline"));
                // The nested configuration is a separate instance from the
                // DeviceHardwareConfiguration inside DeviceT, even though both have the same type.
                Add(newHardwareConfiguration = new TypeDeviceHardwareConfigurationT("NewHardwareConfiguration", varFactory));
                completeUpload.DefaultSaveData = true;
                goOffline.DefaultSaveData = true;
                // Value not initialized by XML element: Action
                // Value not initialized by XML element: CompleteUpload
                // Value not initialized by XML element: GoOffline
                // Value not initialized by XML element: NewHardwareConfiguration
                // Fix structure
                Fixed = true;
            }
            
            /// <summary>
            /// Copy constructor. Only SetFields assigns the four fields on this path.
            /// </summary>
            public TypeHardwareSynchronizationT(TypeHardwareSynchronizationT source) : 
                    base(source) {
                SetFields();
            }
            
            protected TypeHardwareSynchronizationT(TypeHardwareSynchronizationT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            
            /// <summary>
            /// Only forwards to the base, so this group attaches no validators. A validator would
            /// be added after the base call, as ValveT does.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
            }
            
            /// <summary>
            /// Rebinds the four fields by the keys used in the constructor. Each key has a distinct
            /// type except CompleteUpload and GoOffline, which are both BoolVar.
            /// </summary>
            private void SetFields() {
                // Set m_Action field
                action = ((TypeHardwareSynchronizationActionT)(Members["Action"]));
                // Set m_CompleteUpload field
                completeUpload = ((BoolVar)(Members["CompleteUpload"]));
                // Set m_GoOffline field
                goOffline = ((BoolVar)(Members["GoOffline"]));
                // Set m_NewHardwareConfiguration field
                newHardwareConfiguration = ((TypeDeviceHardwareConfigurationT)(Members["NewHardwareConfiguration"]));
            }
            
            TypeHardwareSynchronizationActionT ITypeHardwareSynchronizationT.Action {
            	get {
            		return this.action;
            	}
            }
            
            BoolVar ITypeHardwareSynchronizationT.CompleteUpload {
            	get {
            		return this.completeUpload;
            	}
            }
            
            BoolVar ITypeHardwareSynchronizationT.GoOffline {
            	get {
            		return this.goOffline;
            	}
            }
            
            /// <summary>
            /// The concrete field is returned through its interface type, so callers of this
            /// property see only ITypeDeviceHardwareConfigurationT.
            /// </summary>
            ITypeDeviceHardwareConfigurationT ITypeHardwareSynchronizationT.NewHardwareConfiguration {
            	get {
            		return this.newHardwareConfiguration;
            	}
            }
            
            /// <summary>
            /// Returns this object as the concrete TypeHardwareSynchronizationT.
            /// </summary>
            TypeHardwareSynchronizationT ITypeHardwareSynchronizationT.GetVar() {
            	return this;
            }
        }
        
        public partial class TypeAxisT : GenBaseComplexVar , ITypeAxisT {
            
            /// <summary>
            /// The constructor parameter of the same name shadows this field, which is why the
            /// constructor writes this.name.
            /// </summary>
            private TypeStringT name;
            
            private BoolVar isUsed;
            
            private BoolVar disableForce;
            
            private PluginT plugin;
            
            private TypeSystemOfMeasurementT systemOfMeasurement;
            
            private TypeLimitsT limits;
            
            private TypeConfigurationT configuration;
            
            private TypeApplicationDataT applicationData;
            
            private TypeHomingDataT homingData;
            
            private TypeMeasureDataT measureData;
            
            private TypeJogDataT jogData;
            
            private TypeDirectDataT directData;
            
            private TypeControllerDataT controllerData;
            
            private TypePositionTableT positionTable;
            
            private TypeTraceConfigurationT traceConfiguration;
            
            private TypeOptionsDataT optionsData;
            
            private DeviceT device;
            
            private TypeHardwareSynchronizationT hardwareSynchronization;
            
            private TypePositionTableItemT tempPositionTableItem;
            
            private TypeDemoModeT demoMode;
            
            /// <summary>
            /// Adds twenty children in a fixed order, then sets save modes on three of them and
            /// DefaultSaveData on two flags. Only after all of that is the structure fixed.
            /// </summary>
            public TypeAxisT(System.String name, VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                // this.name is required here, because a bare name would refer to the string
                // parameter, which cannot hold a TypeStringT.
                Add(this.name = new TypeStringT("Name", varFactory));
                Add(isUsed = new BoolVar("IsUsed"));
                Add(disableForce = new BoolVar("DisableForce"));
                Add(plugin = new PluginT("Plugin", varFactory));
                Add(systemOfMeasurement = new TypeSystemOfMeasurementT("SystemOfMeasurement", varFactory));
                Add(limits = new TypeLimitsT("Limits", varFactory));
                Add(configuration = new TypeConfigurationT("Configuration", varFactory));
                Add(applicationData = new TypeApplicationDataT("ApplicationData", varFactory));
                Add(homingData = new TypeHomingDataT("HomingData", varFactory));
                Add(measureData = new TypeMeasureDataT("MeasureData", varFactory));
                Add(jogData = new TypeJogDataT("JogData", varFactory));
                Add(directData = new TypeDirectDataT("DirectData", varFactory));
                Add(controllerData = new TypeControllerDataT("ControllerData", varFactory));
                Add(positionTable = new TypePositionTableT("PositionTable", varFactory));
                Add(traceConfiguration = new TypeTraceConfigurationT("TraceConfiguration", varFactory));
                Add(optionsData = new TypeOptionsDataT("OptionsData", varFactory));
                Add(device = new DeviceT("Device", varFactory));
                Add(hardwareSynchronization = new TypeHardwareSynchronizationT("HardwareSynchronization", varFactory));
                Add(tempPositionTableItem = new TypePositionTableItemT("TempPositionTableItem", varFactory));
                Add(demoMode = new TypeDemoModeT("DemoMode", varFactory));
                // HardwareSynchronization and TempPositionTableItem get SaveDefaultOnly and
                // DemoMode gets SaveUsedElementsOnly. The other seventeen children keep the
                // SaveMode their own types give them.
                hardwareSynchronization.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                tempPositionTableItem.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                demoMode.SaveMode = Variable.SaveModes.SaveUsedElementsOnly;
                disableForce.DefaultSaveData = true;
                isUsed.DefaultSaveData = true;
                // Value not initialized by XML element: Name
                // Value not initialized by XML element: IsUsed
                // Value not initialized by XML element: DisableForce
                // Value not initialized by XML element: Plugin
                // Value not initialized by XML element: SystemOfMeasurement
                // Value not initialized by XML element: Limits
                // Value not initialized by XML element: Configuration
                // Value not initialized by XML element: ApplicationData
                // Value not initialized by XML element: HomingData
                // Value not initialized by XML element: MeasureData
                // Value not initialized by XML element: JogData
                // Value not initialized by XML element: DirectData
                // Value not initialized by XML element: ControllerData
                // Value not initialized by XML element: PositionTable
                // Value not initialized by XML element: TraceConfiguration
                // Value not initialized by XML element: OptionsData
                // Value not initialized by XML element: Device
                // Value not initialized by XML element: HardwareSynchronization
                // Value not initialized by XML element: TempPositionTableItem
                // Value not initialized by XML element: DemoMode
                // Fix structure
                Fixed = true;
            }
            
            /// <summary>
            /// Copy constructor. On this path all twenty fields are assigned only by SetFields, so
            /// removing the call would leave every ITypeAxisT getter returning null.
            /// </summary>
            public TypeAxisT(TypeAxisT source) : 
                    base(source) {
                SetFields();
            }
            
            /// <summary>
            /// Protected variant that forwards beginInit and excludeExpressions to the base before
            /// rebinding.
            /// </summary>
            protected TypeAxisT(TypeAxisT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            
            /// <summary>
            /// Only forwards to the base, so the axis itself attaches no validators.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
            }
            
            /// <summary>
            /// Rebinds all twenty fields by name. Here name needs no this., because there is no
            /// parameter to shadow it. Within the axis every key has a distinct type except IsUsed
            /// and DisableForce, which are both BoolVar, so those two are the only pair whose keys
            /// could be swapped without a cast failure.
            /// </summary>
            private void SetFields() {
                // Set m_Name field
                name = ((TypeStringT)(Members["Name"]));
                // Set m_IsUsed field
                isUsed = ((BoolVar)(Members["IsUsed"]));
                // Set m_DisableForce field
                disableForce = ((BoolVar)(Members["DisableForce"]));
                // Set m_Plugin field
                plugin = ((PluginT)(Members["Plugin"]));
                // Set m_SystemOfMeasurement field
                systemOfMeasurement = ((TypeSystemOfMeasurementT)(Members["SystemOfMeasurement"]));
                // Set m_Limits field
                limits = ((TypeLimitsT)(Members["Limits"]));
                // Set m_Configuration field
                configuration = ((TypeConfigurationT)(Members["Configuration"]));
                // Set m_ApplicationData field
                applicationData = ((TypeApplicationDataT)(Members["ApplicationData"]));
                // Set m_HomingData field
                homingData = ((TypeHomingDataT)(Members["HomingData"]));
                // Set m_MeasureData field
                measureData = ((TypeMeasureDataT)(Members["MeasureData"]));
                // Set m_JogData field
                jogData = ((TypeJogDataT)(Members["JogData"]));
                // Set m_DirectData field
                directData = ((TypeDirectDataT)(Members["DirectData"]));
                // Set m_ControllerData field
                controllerData = ((TypeControllerDataT)(Members["ControllerData"]));
                // Set m_PositionTable field
                positionTable = ((TypePositionTableT)(Members["PositionTable"]));
                // Set m_TraceConfiguration field
                traceConfiguration = ((TypeTraceConfigurationT)(Members["TraceConfiguration"]));
                // Set m_OptionsData field
                optionsData = ((TypeOptionsDataT)(Members["OptionsData"]));
                // Set m_Device field
                device = ((DeviceT)(Members["Device"]));
                // Set m_HardwareSynchronization field
                hardwareSynchronization = ((TypeHardwareSynchronizationT)(Members["HardwareSynchronization"]));
                // Set m_TempPositionTableItem field
                tempPositionTableItem = ((TypePositionTableItemT)(Members["TempPositionTableItem"]));
                // Set m_DemoMode field
                demoMode = ((TypeDemoModeT)(Members["DemoMode"]));
            }
            
            TypeStringT ITypeAxisT.Name {
            	get {
            		return this.name;
            	}
            }
            
            BoolVar ITypeAxisT.IsUsed {
            	get {
            		return this.isUsed;
            	}
            }
            
            BoolVar ITypeAxisT.DisableForce {
            	get {
            		return this.disableForce;
            	}
            }
            
            /// <summary>
            /// Plugin and Device are exposed through interfaces nested in TypeAxisT. The other
            /// complex children are exposed through their own I-prefixed interfaces.
            /// </summary>
            TypeAxisT.IPluginT ITypeAxisT.Plugin {
            	get {
            		return this.plugin;
            	}
            }
            
            ITypeSystemOfMeasurementT ITypeAxisT.SystemOfMeasurement {
            	get {
            		return this.systemOfMeasurement;
            	}
            }
            
            ITypeLimitsT ITypeAxisT.Limits {
            	get {
            		return this.limits;
            	}
            }
            
            ITypeConfigurationT ITypeAxisT.Configuration {
            	get {
            		return this.configuration;
            	}
            }
            
            ITypeApplicationDataT ITypeAxisT.ApplicationData {
            	get {
            		return this.applicationData;
            	}
            }
            
            ITypeHomingDataT ITypeAxisT.HomingData {
            	get {
            		return this.homingData;
            	}
            }
            
            ITypeMeasureDataT ITypeAxisT.MeasureData {
            	get {
            		return this.measureData;
            	}
            }
            
            ITypeJogDataT ITypeAxisT.JogData {
            	get {
            		return this.jogData;
            	}
            }
            
            ITypeDirectDataT ITypeAxisT.DirectData {
            	get {
            		return this.directData;
            	}
            }
            
            ITypeControllerDataT ITypeAxisT.ControllerData {
            	get {
            		return this.controllerData;
            	}
            }
            
            ITypePositionTableT ITypeAxisT.PositionTable {
            	get {
            		return this.positionTable;
            	}
            }
            
            ITypeTraceConfigurationT ITypeAxisT.TraceConfiguration {
            	get {
            		return this.traceConfiguration;
            	}
            }
            
            ITypeOptionsDataT ITypeAxisT.OptionsData {
            	get {
            		return this.optionsData;
            	}
            }
            
            /// <summary>
            /// Returns the device child through TypeAxisT.IDeviceT, whose members DeviceT
            /// implements.
            /// </summary>
            TypeAxisT.IDeviceT ITypeAxisT.Device {
            	get {
            		return this.device;
            	}
            }
            
            ITypeHardwareSynchronizationT ITypeAxisT.HardwareSynchronization {
            	get {
            		return this.hardwareSynchronization;
            	}
            }
            
            ITypePositionTableItemT ITypeAxisT.TempPositionTableItem {
            	get {
            		return this.tempPositionTableItem;
            	}
            }
            
            ITypeDemoModeT ITypeAxisT.DemoMode {
            	get {
            		return this.demoMode;
            	}
            }
            
            /// <summary>
            /// Returns this object as the concrete TypeAxisT behind the interface.
            /// </summary>
            TypeAxisT ITypeAxisT.GetVar() {
            	return this;
            }
            
            public partial class DeviceT : GenBaseComplexVar, IDeviceT {
                
                /// <summary>
                /// Device-level system of measurement. It is a separate object from the axis child
                /// of the same name and type, stored in a different Members collection.
                /// </summary>
                private TypeSystemOfMeasurementT systemOfMeasurement;
                
                private TypeDeviceHardwareConfigurationT deviceHardwareConfiguration;
                
                private TypeHardwareIdentificationT autoHardwareIdentification;
                
                private TypeParameterIdentificationT parameterIdentification;
                
                private TypePositionBaseT projectZeroPoint;
                
                /// <summary>
                /// SaveUsedElementsOnly is set on the device before its children are added. Four of
                /// the five children then get SaveDefaultOnly; AutoHardwareIdentification keeps the
                /// setting from its own type.
                /// </summary>
                public DeviceT(System.String name, VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    this.SaveMode = Variable.SaveModes.SaveUsedElementsOnly;
                    Add(systemOfMeasurement = new TypeSystemOfMeasurementT("SystemOfMeasurement", varFactory));
                    Add(deviceHardwareConfiguration = new TypeDeviceHardwareConfigurationT("DeviceHardwareConfiguration", varFactory));
                    Add(autoHardwareIdentification = new TypeHardwareIdentificationT("AutoHardwareIdentification", varFactory));
                    Add(parameterIdentification = new TypeParameterIdentificationT("ParameterIdentification", varFactory));
                    Add(projectZeroPoint = new TypePositionBaseT("ProjectZeroPoint", varFactory));
                    systemOfMeasurement.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                    deviceHardwareConfiguration.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                    parameterIdentification.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                    projectZeroPoint.SaveMode = Variable.SaveModes.SaveDefaultOnly;
                    // Value not initialized by XML element: SystemOfMeasurement
                    // Value not initialized by XML element: DeviceHardwareConfiguration
                    // Value not initialized by XML element: AutoHardwareIdentification
                    // Value not initialized by XML element: ParameterIdentification
                    // Value not initialized by XML element: ProjectZeroPoint
                    // Fix structure
                    Fixed = true;
                }
                
                /// <summary>
                /// Copy constructor. SetFields rebinds the five typed fields, which nothing else
                /// assigns on this path.
                /// </summary>
                public DeviceT(DeviceT source) : 
                        base(source) {
                    SetFields();
                }
                
                /// <summary>
                /// Protected variant that forwards beginInit and excludeExpressions to the base
                /// before rebinding.
                /// </summary>
                protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                
                /// <summary>
                /// Rebinds the five fields by name. Each key here has a distinct type, so a wrong
                /// key fails the cast instead of binding the wrong child.
                /// </summary>
                private void SetFields() {
                    // Set m_SystemOfMeasurement field
                    systemOfMeasurement = ((TypeSystemOfMeasurementT)(Members["SystemOfMeasurement"]));
                    // Set m_DeviceHardwareConfiguration field
                    deviceHardwareConfiguration = ((TypeDeviceHardwareConfigurationT)(Members["DeviceHardwareConfiguration"]));
                    // Set m_AutoHardwareIdentification field
                    autoHardwareIdentification = ((TypeHardwareIdentificationT)(Members["AutoHardwareIdentification"]));
                    // Set m_ParameterIdentification field
                    parameterIdentification = ((TypeParameterIdentificationT)(Members["ParameterIdentification"]));
                    // Set m_ProjectZeroPoint field
                    projectZeroPoint = ((TypePositionBaseT)(Members["ProjectZeroPoint"]));
                }
            }
        }
    }
}
