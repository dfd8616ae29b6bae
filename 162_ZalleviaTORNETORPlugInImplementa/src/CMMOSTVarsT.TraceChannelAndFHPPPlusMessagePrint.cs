/*
 * Builds part of a tree of named editor variables: a trace channel with data-type, digital and
 * numeric members, a fixed array of ten print items, a base composite with five child groups, and
 * a runtime group holding many device-state values. Each composite's name-and-factory constructor
 * creates its children, registers them with Add under fixed names and sets Fixed only after the
 * last Add. The copy constructors let the base class copy the members and then call SetFields,
 * which binds the private fields again by looking each member up by the same names. Interface
 * members are implemented explicitly, so callers reach children through the interfaces, and GetVar
 * turns an interface reference back into the concrete type.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   ///<summary>The Vars of the CMMO-ST Plugin<para></para></summary>
   public partial class CMMOSTVarsT: PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT
   {
      ///<summary>ClosedLoopT<para></para></summary>
      public partial class ClosedLoopT : EditorSDK.Data.GenBaseComplexVar, IClosedLoopT
      {
         #region Created from modelling
         ///<summary>VelocityControlT<para></para></summary>
         public interface IVelocityControlT
         {
            ///<summary>Gain<para></para></summary>
            TypeGainLimitedT Gain { get; }
            ///<summary>TimeConstant<para></para></summary>
            TypeTimeFineLimitedT TimeConstant { get; }
            ///<summary>ActualVelocityFilter<para></para></summary>
            TypeTimeFineActualVelocityFilterLimitedT ActualVelocityFilter { get; }
            ///<summary>GetVar<para></para></summary>
            VelocityControlT GetVar();
         }
         #endregion

      }

      ///<summary>TraceChannelT<para></para></summary>
      public class TraceChannelT: EditorSDK.Data.GenBaseComplexVar, ITraceChannelT
      {
         #region Created from modelling
         /// <summary>
         /// Holds the DataType child added in the constructor. The validators below read it as
         /// {parent.DataType}, with 0 selecting the numeric checks and 1 the digital ones.
         /// </summary>
         TraceDataTypesT dataType;
         ///<summary>DataType<para></para></summary>
         TraceDataTypesT ITraceChannelT.DataType
         {
            get
            { return dataType; }
         }
         /// <summary>
         /// Holds the DigitalData child, the member that receives the five digital-code validators
         /// in DoInit.
         /// </summary>
         TraceDigitalDataT digitalData;
         ///<summary>DigitalData<para></para></summary>
         TraceDigitalDataT ITraceChannelT.DigitalData
         {
            get
            { return digitalData; }
         }
         /// <summary>
         /// Holds the NumericData child, the member that receives the single numeric-code validator
         /// in DoInit.
         /// </summary>
         TraceNumericDataT numericData;
         ///<summary>NumericData<para></para></summary>
         TraceNumericDataT ITraceChannelT.NumericData
         {
            get
            { return numericData; }
         }
      /// <summary/>
      public TraceChannelT(string name, EditorSDK.Data.VariantFactory varFactory)
         : base(name)
      {
         // Marks the composite itself for default saving; its three children are not flagged
         // individually here.
         DefaultSaveData = true;
         // Each child is assigned to its field and registered with Add in one expression, so the
         // field and the member list hold the same object. The string passed here is the key
         // SetFields later uses.
         Add(dataType = new TraceDataTypesT("DataType", varFactory));
         Add(digitalData = new TraceDigitalDataT("DigitalData", varFactory));
         Add(numericData = new TraceNumericDataT("NumericData", varFactory));
         // Set only after all three children are added, so every Add call runs before the
         // composite is marked fixed.
         Fixed = true;
      }
      /// <summary/>
      public TraceChannelT(TraceChannelT source)
         : base(source)
      {
         // The base copy constructor builds the member list, but the private fields are still
         // unset, so they are read back from Members by name; if a child's name changed in only
         // one place, the lookup or cast here would not yield that child.
         SetFields();
      }
      ///<summary/>
      /// <param name="beginInit"></param>
      /// <param name="excludeExpressions"></param>
      protected TraceChannelT(TraceChannelT source, bool beginInit, bool excludeExpressions)
         : base(source, beginInit, excludeExpressions)
      {
         // Same rebinding as in the public copy constructor, needed whichever beginInit and
         // excludeExpressions values the base receives.
         SetFields();
      }
      ///<summary/>
      protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)

      {
         // The base initialisation runs first, and only then are the validators attached with the
         // same calcFactory.
         base.DoInit( calcFactory);
        // Initialize for each SimpleVar in the complex var the validators
        digitalData.AddValidator( 
          new EditorSDK.Data.Validator(@"{this} != 0x2000001",
                                       "ErrorProvider_ValidTraceConfiguration",
                                       @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1", true, calcFactory)); 
        // Each digital validator compares {this} against one fixed code and carries the same
        // message key. Its third expression is true only when DeactivateValidator is false and the
        // sibling DataType equals 1. This one also requires MotorHasEncoder to be false.
        digitalData.AddValidator(
           new EditorSDK.Data.Validator(@"{this} != 0x3000004", 
                                       "ErrorProvider_ValidTraceConfiguration",
                                       @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & !{CmmoBase.Runtime.Configuration.MotorHasEncoder}", true, calcFactory));
        // The third expression adds that neither Input1.Type nor Input2.Type equals 1. For
        // example, with DeactivateValidator false, DataType 1, Input1.Type 0 and Input2.Type 1,
        // the expression is false because the last comparison fails.
        digitalData.AddValidator(
           new EditorSDK.Data.Validator(@"{this} != 0x3000000",
                                       "ErrorProvider_ValidTraceConfiguration",
                                       @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)", true, calcFactory));
        // Same shape as the previous validator, with a different code in the {this} comparison and
        // the input-type test using 2 instead of 1.
        digitalData.AddValidator(
           new EditorSDK.Data.Validator(@"{this} != 0x3000001",
                                       "ErrorProvider_ValidTraceConfiguration",
                                       @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)", true, calcFactory));
        // Same shape again, with its own code and the input-type test using 3; the three input
        // validators differ only in these two values.
        digitalData.AddValidator(
           new EditorSDK.Data.Validator(@"{this} != 0x3000002",
                                       "ErrorProvider_ValidTraceConfiguration",
                                       @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)", true, calcFactory));

        // The numeric member gets one validator whose first expression ANDs seven inequalities, so
        // it holds only when the value matches none of the seven codes. Its third expression
        // requires DeactivateValidator false, DataType 0 and OperationMode 1.
        numericData.AddValidator(
           new EditorSDK.Data.Validator(@"{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00 & {this} != 0x1003F00 & {this} != 0x1006300",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        @"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
      }

      /// <summary>
      /// Shared by both copy constructors. The keys must match the names given to Add in the public
      /// constructor, and the casts require each member to still have its original type.
      /// </summary>
      private void SetFields()
      {
         dataType = (TraceDataTypesT)Members["DataType"];
         digitalData = (TraceDigitalDataT)Members["DigitalData"];
         numericData = (TraceNumericDataT)Members["NumericData"];
      }
      #endregion
      /// <summary/>
      TraceChannelT ITraceChannelT.GetVar()
      {
         // Returns this instance, so a caller holding only ITraceChannelT gets back the concrete
         // TraceChannelT.
         return this;
      }
      }

      ///<summary>Template instance type<para></para></summary>
      public class FHPPPlusMessagePrintT : EditorSDK.Data.GenBaseArrayVar, IFHPPPlusMessagePrintT
      {
         #region Created from modelling
         ///<summary/>
         public FHPPPlusMessagePrintT(string name, EditorSDK.Data.VariantFactory varFactory)
            : base(name, new ItemT("Item", varFactory))
         {
            // The array is flagged for default saving before any item exists.
            DefaultSaveData = true;
            #region Create and add instance member variables
            // BeginInit is called on the template ItemT named "Item" that was passed to the base
            // constructor. The ten real items are added after that call and get their own new
            // instances.
            TemplateMember.BeginInit();
            // Items are added in order Item0 to Item9, so index i in the indexer below maps to the
            // item named "Item" followed by i, and the array starts with ten entries.
            Add(new ItemT("Item0", varFactory));
            Add(new ItemT("Item1", varFactory));
            Add(new ItemT("Item2", varFactory));
            Add(new ItemT("Item3", varFactory));
            Add(new ItemT("Item4", varFactory));
            Add(new ItemT("Item5", varFactory));
            Add(new ItemT("Item6", varFactory));
            Add(new ItemT("Item7", varFactory));
            Add(new ItemT("Item8", varFactory));
            Add(new ItemT("Item9", varFactory));
            #endregion
         }
      /// <summary/>
      public FHPPPlusMessagePrintT(FHPPPlusMessagePrintT source)
         : base(source)
      {
      }
      ///<summary/>
      /// <param name="beginInit"></param>
      /// <param name="excludeExpressions"></param>
      protected FHPPPlusMessagePrintT(FHPPPlusMessagePrintT source, bool beginInit, bool excludeExpressions)
         : base(source, beginInit, excludeExpressions)
      {
      }
      #endregion
      #region Created from modelling
      ///<summary/>
      IItemT IFHPPPlusMessagePrintT.this[int i]
      {
         // Reads the member at position i in Add order and casts it to IItemT, so for index 3 it
         // returns Item3. What happens for an index outside 0 to Count-1 depends on Members.
         get { return (IItemT)Members[i]; }
      }
        ///<summary/>
      int IFHPPPlusMessagePrintT.GetCount()
      {
         // Forwards to the base Count, which is ten after the name-and-factory constructor.
         return Count;
      }
      ///<summary/>
      FHPPPlusMessagePrintT IFHPPPlusMessagePrintT.GetVar()
      {
         // Returns this array so interface callers can reach the concrete FHPPPlusMessagePrintT.
         return this;
      }
      #endregion
      #region FHPPPlusMessagePrintT:ItemT
      /// <summary/>
      public class ItemT : EditorSDK.Data.GenBaseComplexVar, IItemT
      {
         #region Created from modelling
         /// <summary>
         /// The five fields back the explicit IItemT properties: one integer address and four
         /// string members, all created in the constructor and rebound by SetFields after a copy.
         /// </summary>
         private EditorSDK.Data.IntVar address;
         private EditorSDK.Data.StringVar objectID;
         private EditorSDK.Data.StringVar dataType;
         private EditorSDK.Data.StringVar accessType;
         private EditorSDK.Data.StringVar name;
         /// <summary/>
         EditorSDK.Data.IntVar IItemT.Address
            {
               get { return address; }
         }
         /// <summary/>
         EditorSDK.Data.StringVar IItemT.ObjectID
            {
               get { return objectID; }
         }
         /// <summary/>
         EditorSDK.Data.StringVar IItemT.DataType
            {
               get { return dataType; }
         }
         /// <summary/>
         EditorSDK.Data.StringVar IItemT.AccessType
            {
               get { return accessType; }
         }
         /// <summary/>
         EditorSDK.Data.StringVar IItemT.Name
            {
               get { return name; }
         }
      /// <summary/>
      public ItemT(string name, EditorSDK.Data.VariantFactory varFactory)
         : base(name)
      {
         // Both the item and, a few lines below, each of its five children are flagged for default
         // saving.
         DefaultSaveData = true;
         Add(address = new EditorSDK.Data.IntVar("Address"));
         Add(objectID = new EditorSDK.Data.StringVar("ObjectID"));
         Add(dataType = new EditorSDK.Data.StringVar("DataType"));
         Add(accessType = new EditorSDK.Data.StringVar("AccessType"));
         // this.name is needed because the constructor parameter called name hides the field;
         // without the qualifier the new StringVar would be assigned to the parameter and the
         // field would stay null.
         Add(this.name = new EditorSDK.Data.StringVar("Name"));
         // Per-child save flags are set after all five Adds; their order does not matter because
         // each affects only its own child.
         accessType.DefaultSaveData = true;
         address.DefaultSaveData = true;
         dataType.DefaultSaveData = true;
         this.name.DefaultSaveData = true;
         objectID.DefaultSaveData = true;
         // Fixed is set last, after all five children are added and flagged.
         Fixed = true;
      }
      /// <summary/>
      public ItemT(ItemT source)
         : base(source)
      {
         // Rebinds the five fields from the copied members by name, as in the trace channel.
         SetFields();
      }
      /// <summary/>
      /// <param name="beginInit"></param>
      /// <param name="excludeExpressions"></param>
      protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
         : base(source, beginInit, excludeExpressions)
      {
         SetFields();
      }
      /// <summary/>
      protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)

      {
         // Only the base initialisation runs; unlike the trace channel, no validators are attached
         // to the item's children.
         base.DoInit( calcFactory);
      }

      private void SetFields()
      {
         // Here no parameter is called name, so the plain identifier on the last line refers to
         // the field. Each key must match the string used in the constructor.
         address = (EditorSDK.Data.IntVar)Members["Address"];
         objectID = (EditorSDK.Data.StringVar)Members["ObjectID"];
         dataType = (EditorSDK.Data.StringVar)Members["DataType"];
         accessType = (EditorSDK.Data.StringVar)Members["AccessType"];
         name = (EditorSDK.Data.StringVar)Members["Name"];
      }
      #endregion
      /// <summary/>
      ItemT IItemT.GetVar()
      {
         // Returns this item for callers holding only IItemT.
         return this;
      }
      }
      ///<summary/>
      public interface IItemT
      {
         ///<summary/>
         EditorSDK.Data.IntVar Address { get; }
         ///<summary/>
         EditorSDK.Data.StringVar ObjectID { get; }
         ///<summary/>
         EditorSDK.Data.StringVar DataType { get; }
         ///<summary/>
         EditorSDK.Data.StringVar AccessType { get; }
         ///<summary/>
         EditorSDK.Data.StringVar Name { get; }
         ///<summary/>
         ItemT GetVar();
      }
      #endregion
   }
      ///<summary>CmmoBaseT<para></para></summary>
      public partial class CmmoBaseT: EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
      {
         #region Created from modelling
         /// <summary>
         /// The leading underscore is needed because interface is a C# keyword. The field is
         /// exposed only through ICmmoBaseT.Interface.
         /// </summary>
         CmmoBaseT.InterfaceT _interface;
         ///<summary>Interface<para></para></summary>
         CmmoBaseT.IInterfaceT ICmmoBaseT.Interface
         {
            get
            { return _interface; }
         }
         CmmoBaseT.DataT data;
         ///<summary>Data<para></para></summary>
         CmmoBaseT.IDataT ICmmoBaseT.Data
         {
            get
            { return data; }
         }
         CmmoBaseT.DeviceT device;
         ///<summary>Device<para></para></summary>
         CmmoBaseT.IDeviceT ICmmoBaseT.Device
         {
            get
            { return device; }
         }
         CmmoBaseT.PluginT plugin;
         ///<summary>Plugin<para></para></summary>
         CmmoBaseT.IPluginT ICmmoBaseT.Plugin
         {
            get
            { return plugin; }
         }
         CmmoBaseT.RuntimeT runtime;
         ///<summary>Runtime<para></para></summary>
         CmmoBaseT.IRuntimeT ICmmoBaseT.Runtime
         {
            get
            { return runtime; }
         }
      /// <summary/>
      public CmmoBaseT(string name, EditorSDK.Data.VariantFactory varFactory)
         : base(name)
      {
         // Adds the five child groups Interface, Data, Device, Plugin and Runtime in that order,
         // then sets Fixed. The trace validators refer to paths under this tree, such as
         // CmmoBase.Plugin.Configuration and CmmoBase.Data.Axis.Options.
         DefaultSaveData = true;
         Add(_interface = new InterfaceT("Interface", varFactory));
         Add(data = new DataT("Data", varFactory));
         Add(device = new DeviceT("Device", varFactory));
         Add(plugin = new PluginT("Plugin", varFactory));
         Add(runtime = new RuntimeT("Runtime", varFactory));
         Fixed = true;
      }
      /// <summary/>
      public CmmoBaseT(CmmoBaseT source)
         : base(source)
      {
         // Rebinds all five child fields by name after the base copy.
         SetFields();
      }
      ///<summary/>
      /// <param name="beginInit"></param>
      /// <param name="excludeExpressions"></param>
      protected CmmoBaseT(CmmoBaseT source, bool beginInit, bool excludeExpressions)
         : base(source, beginInit, excludeExpressions)
      {
         SetFields();
      }
      /// <summary>
      /// Each cast requires the copied member to be of the nested type it was created as, for
      /// example Members["Runtime"] must be a CmmoBaseT.RuntimeT.
      /// </summary>
      private void SetFields()
      {
         _interface = (CmmoBaseT.InterfaceT)Members["Interface"];
         data = (CmmoBaseT.DataT)Members["Data"];
         device = (CmmoBaseT.DeviceT)Members["Device"];
         plugin = (CmmoBaseT.PluginT)Members["Plugin"];
         runtime = (CmmoBaseT.RuntimeT)Members["Runtime"];
      }
      #endregion
      /// <summary/>
      CmmoBaseT ICmmoBaseT.GetVar()
      {
         // Returns this composite for callers holding only ICmmoBaseT.
         return this;
      }
      ///<summary>RuntimeT<para></para></summary>
      public partial class RuntimeT : EditorSDK.Data.GenBaseComplexVar, CmmoBaseT.IRuntimeT
      {
         #region Created from modelling
         /// <summary>
         /// Private fields for every runtime child; each is assigned in the constructor as it is
         /// added.
         /// </summary>
         private EditorSDK.Data.UIntVar statusWord;
         private EditorSDK.Data.UIntVar controlWord;
         private EditorSDK.Data.UIntVar hardwareRelease;
         private EditorSDK.Data.IntVar deviceAccess;
         private ModeOfOperationT modeOfOperation;
         private EditorSDK.Data.UIntVar recordNumber;
         private EditorSDK.Data.UIntVar switchStatus;
         private EditorSDK.Data.BoolVar stoStatus;
         private CmmoBaseT.RuntimeT.FHPPPlusTelegramT fHPPPlusTelegram;
         private Raw32T fHPPPlusMonitorDataRequest;
         private Raw32T fHPPPlusMonitorDataResponse;
         private EditorSDK.Data.BoolVar fHPPCCONReadable;
         private TraceStatesT traceState;
         private CmmoBaseT.RuntimeT.BrakeT brake;
         private EditorSDK.Data.StringVar dOUT6;
         private EditorSDK.Data.StringVar dOUT7;
         private EditorSDK.Data.StringVar forceTorque;
         private EditorSDK.Data.StringVar forceTorqueInitial;
         private EditorSDK.Data.StringVar forceTorqueLowerCase;
         private EditorSDK.Data.StringVar forceTorquePlural;
         private EditorSDK.Data.StringVar axisSwitch;
         private EditorSDK.Data.BoolVar axisInputsResetRunning;
         private BusProtocolsT torneTorControlInterface;
         private EditorSDK.Data.BoolVar torneTorControlLock;
         private EditorSDK.Data.BoolVar cyclicTraceStarted;
         private EditorSDK.Data.BoolVar newConnectionInvalid;
         private EditorSDK.Data.IntVar newRecordTableCount;
         private EditorSDK.Data.BoolVar isMountingKitSupported;
         private CmmoBaseT.RuntimeT.PrintT print;
         private CmmoBaseT.RuntimeT.ConfigurationT configuration;
         private CmmoBaseT.RuntimeT.CanOpenSettingsT canOpenSettings;
         private CmmoBaseT.RuntimeT.FhppSettingsT fhppSettings;
         private CmmoBaseT.RuntimeT.ProfiNetSettingsT profiNetSettings;
         private CmmoBaseT.RuntimeT.IpConfigurationT ipConfiguration;
         private CmmoBaseT.RuntimeT.LimitsT limits;
         private CmmoBaseT.RuntimeT.MeasurementsT measurements;
         private CmmoBaseT.RuntimeT.RecordTableT recordTable;
         private CmmoBaseT.RuntimeT.TestModeT testMode;
         private CmmoBaseT.RuntimeT.PermanentTraceT permanentTrace;
         private CmmoBaseT.RuntimeT.FirmwareDownloadT firmwareDownload;
         /// <summary/>
      public RuntimeT(string name, EditorSDK.Data.VariantFactory varFactory)
         : base(name)
      {
         // The runtime group is flagged for default saving as a whole, and on the next line its
         // SaveMode is set to Conditional.
         DefaultSaveData = true;
         SaveMode = SaveModes.Conditional;
         Add(statusWord = new EditorSDK.Data.UIntVar("StatusWord"));
         Add(controlWord = new EditorSDK.Data.UIntVar("ControlWord"));
         Add(hardwareRelease = new EditorSDK.Data.UIntVar("HardwareRelease"));
         Add(deviceAccess = new EditorSDK.Data.IntVar("DeviceAccess"));
         // Simple values use their EditorSDK type directly, while typed members such as
         // ModeOfOperationT, Raw32T, TraceStatesT and BusProtocolsT, and the nested groups,
         // receive varFactory.
         Add(modeOfOperation = new ModeOfOperationT("ModeOfOperation", varFactory));
         Add(recordNumber = new EditorSDK.Data.UIntVar("RecordNumber"));
         Add(switchStatus = new EditorSDK.Data.UIntVar("SwitchStatus"));
         Add(stoStatus = new EditorSDK.Data.BoolVar("StoStatus"));
         Add(fHPPPlusTelegram = new CmmoBaseT.RuntimeT.FHPPPlusTelegramT("FHPPPlusTelegram", varFactory));
         Add(fHPPPlusMonitorDataRequest = new Raw32T("FHPPPlusMonitorDataRequest", varFactory));
         Add(fHPPPlusMonitorDataResponse = new Raw32T("FHPPPlusMonitorDataResponse", varFactory));
         Add(fHPPCCONReadable = new EditorSDK.Data.BoolVar("FHPPCCONReadable"));
         Add(traceState = new TraceStatesT("TraceState", varFactory));
         Add(brake = new CmmoBaseT.RuntimeT.BrakeT("Brake", varFactory));
         Add(dOUT6 = new EditorSDK.Data.StringVar("DOUT6"));
         Add(dOUT7 = new EditorSDK.Data.StringVar("DOUT7"));
         Add(forceTorque = new EditorSDK.Data.StringVar("ForceTorque"));
         Add(forceTorqueInitial = new EditorSDK.Data.StringVar("ForceTorqueInitial"));
         Add(forceTorqueLowerCase = new EditorSDK.Data.StringVar("ForceTorqueLowerCase"));
         Add(forceTorquePlural = new EditorSDK.Data.StringVar("ForceTorquePlural"));
         Add(axisSwitch = new EditorSDK.Data.StringVar("AxisSwitch"));
         Add(axisInputsResetRunning = new EditorSDK.Data.BoolVar("AxisInputsResetRunning"));
         // The member name is "TORNETORControlInterface", so any lookup by name must use this
         // spelling.
         Add(torneTorControlInterface = new BusProtocolsT("TORNETORControlInterface", varFactory));
         Add(torneTorControlLock = new EditorSDK.Data.BoolVar("TORNETORControlLock"));
         Add(cyclicTraceStarted = new EditorSDK.Data.BoolVar("CyclicTraceStarted"));
         Add(newConnectionInvalid = new EditorSDK.Data.BoolVar("NewConnectionInvalid"));
         Add(newRecordTableCount = new EditorSDK.Data.IntVar("NewRecordTableCount"));
         Add(isMountingKitSupported = new EditorSDK.Data.BoolVar("IsMountingKitSupported"));
         // The nested groups from Print to FirmwareDownload are added after all simple values, and
         // each receives the same varFactory.
         Add(print = new CmmoBaseT.RuntimeT.PrintT("Print", varFactory));
         Add(configuration = new CmmoBaseT.RuntimeT.ConfigurationT("Configuration", varFactory));
         Add(canOpenSettings = new CmmoBaseT.RuntimeT.CanOpenSettingsT("CanOpenSettings", varFactory));
         Add(fhppSettings = new CmmoBaseT.RuntimeT.FhppSettingsT("FhppSettings", varFactory));
         Add(profiNetSettings = new CmmoBaseT.RuntimeT.ProfiNetSettingsT("ProfiNetSettings", varFactory));
         Add(ipConfiguration = new CmmoBaseT.RuntimeT.IpConfigurationT("IpConfiguration", varFactory));
         Add(limits = new CmmoBaseT.RuntimeT.LimitsT("Limits", varFactory));
         Add(measurements = new CmmoBaseT.RuntimeT.MeasurementsT("Measurements", varFactory));
         Add(recordTable = new CmmoBaseT.RuntimeT.RecordTableT("RecordTable", varFactory));
         Add(testMode = new CmmoBaseT.RuntimeT.TestModeT("TestMode", varFactory));
         Add(permanentTrace = new CmmoBaseT.RuntimeT.PermanentTraceT("PermanentTrace", varFactory));
         Add(firmwareDownload = new CmmoBaseT.RuntimeT.FirmwareDownloadT("FirmwareDownload", varFactory));
         // Only the simple values listed here are flagged for saving. Nested complex members such
         // as brake, limits or recordTable keep their own settings, and modeOfOperation,
         // traceState, fHPPPlusTelegram, both monitor Raw32 members and torneTorControlInterface are
         // not set here.
         cyclicTraceStarted.DefaultSaveData = true;
         hardwareRelease.DefaultSaveData = true;
         forceTorqueInitial.DefaultSaveData = true;
         controlWord.DefaultSaveData = true;
         fHPPCCONReadable.DefaultSaveData = true;
         forceTorque.DefaultSaveData = true;
         newConnectionInvalid.DefaultSaveData = true;
         deviceAccess.DefaultSaveData = true;
         newRecordTableCount.DefaultSaveData = true;
         axisInputsResetRunning.DefaultSaveData = true;
         switchStatus.DefaultSaveData = true;
         stoStatus.DefaultSaveData = true;
         torneTorControlLock.DefaultSaveData = true;
         axisSwitch.DefaultSaveData = true;
         forceTorqueLowerCase.DefaultSaveData = true;
         forceTorquePlural.DefaultSaveData = true;
         dOUT6.DefaultSaveData = true;
         isMountingKitSupported.DefaultSaveData = true;
         dOUT7.DefaultSaveData = true;
         statusWord.DefaultSaveData = true;
         recordNumber.DefaultSaveData = true;
         // Fixed is set only after every child has been added and all save flags set.
         Fixed = true;
      }
      /// <summary/>
      public RuntimeT(RuntimeT source)
         : base(source)
      {
         // Rebinds the runtime fields from the copied members.
         SetFields();
      }
      ///<summary/>
      /// <param name="beginInit"></param>
      /// <param name="excludeExpressions"></param>
      protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions)
         : base(source, beginInit, excludeExpressions)
      {
         // Same rebinding for the protected copy path.
         SetFields();
      }
      /// <summary/>
      protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)

      {
         // Only the base initialisation runs; no validators are attached at this level.
         base.DoInit( calcFactory);

      }
      #endregion

      }
   }
   }
}
