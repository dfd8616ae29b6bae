/*
 * Builds part of a drive plug-in's tree of named parameter variables: composite nodes
 * (GenBaseComplexVar) that own named child variables, array nodes (GenBaseArrayVar) made from a
 * template member plus preset items, and IntVar subclasses limited to named enum entries. Each
 * composite's naming constructor creates and adds its children, sets their defaults and save
 * flags, and then sets Fixed. Copy constructors add no children themselves; they rebind the typed
 * fields from Members by name through SetFields. DoInit runs later with a CalculatorFactory and
 * attaches expressions or validators that name children by string. Interfaces expose the children
 * through explicit implementations, and GetVar returns the concrete object behind each interface.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol.CITelegrams;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol.PacketBuilders;
using Zallevia.TORNETOR.PlugInBase.Communication.ObjectBasedCommunication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Events;
using Zallevia.TORNETOR.PlugInBase.ExMessage;
using Zallevia.TORNETOR.PlugInBase.StoredErrors;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
  public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT {
    public partial class TypeAxisT : GenBaseComplexVar, CMAXVarsT.ITypeAxisT{
      public partial class DeviceT : GenBaseComplexVar, CMAXVarsT.TypeAxisT.IDeviceT{
        #region IDeviceT.Member code
        /// <summary>
        /// These are explicit implementations, so the children can be reached only through an
        /// IDeviceT reference; each property returns its backing field unchanged.
        /// </summary>
        CMAXVarsT.ITypeSystemOfMeasurementT CMAXVarsT.TypeAxisT.IDeviceT.SystemOfMeasurement {get{return systemOfMeasurement;} }
        CMAXVarsT.ITypeDeviceHardwareConfigurationT CMAXVarsT.TypeAxisT.IDeviceT.DeviceHardwareConfiguration {get{return deviceHardwareConfiguration;} }
        CMAXVarsT.ITypeHardwareIdentificationT CMAXVarsT.TypeAxisT.IDeviceT.AutoHardwareIdentification {get{return autoHardwareIdentification;} }
        CMAXVarsT.ITypeParameterIdentificationT CMAXVarsT.TypeAxisT.IDeviceT.ParameterIdentification {get{return parameterIdentification;} }
        CMAXVarsT.TypePositionBaseT CMAXVarsT.TypeAxisT.IDeviceT.ProjectZeroPoint {get{return projectZeroPoint;} }

        /// <summary>
        /// Gives a caller that holds only the interface the concrete DeviceT, for members the
        /// interface does not expose.
        /// </summary>
        CMAXVarsT.TypeAxisT.DeviceT CMAXVarsT.TypeAxisT.IDeviceT.GetVar() {return this;}
        #endregion
      }
      /// <summary>
      /// Holds the position table selection for an axis: an index, a number derived from that index
      /// in DoInit, and a selected flag; all three children are saved with SaveMaster.
      /// </summary>
      public class PluginT : GenBaseComplexVar, CMAXVarsT.TypeAxisT.IPluginT{
        /// <summary>
        /// Typed shortcuts to the same objects stored in Members; each constructor path must leave
        /// each field pointing at the instance that Members holds under its name.
        /// </summary>
        private IntVar indexPositionTable;
        private IntVar numberPositionTable;
        private BoolVar positionTableSelected;
        #region IPluginT.Member code
        CMAXVarsT.TypeAxisT.PluginT CMAXVarsT.TypeAxisT.IPluginT.GetVar() {return this;}
        /// <summary>
        /// Each child is added under a literal name, and that name must match the key SetFields
        /// reads and the placeholder in the DoInit expression.
        /// </summary>
        public PluginT(string name, VariantFactory varFactory) : base (name){
          DefaultSaveData = true;
          Add(indexPositionTable = new IntVar("IndexPositionTable"));
          Add(numberPositionTable = new IntVar("NumberPositionTable"));
          Add(positionTableSelected = new BoolVar("PositionTableSelected"));
          indexPositionTable.DefaultSaveData = true;
          indexPositionTable.SaveMode = Variable.SaveModes.SaveMaster;
          // Index and number both start at -1. Once the DoInit expression is evaluated, the number
          // follows the index, so index -1 gives 0 and index 2 gives 3.
          indexPositionTable.SetValue("-1", null);
          positionTableSelected.DefaultSaveData = true;
          positionTableSelected.SaveMode = Variable.SaveModes.SaveMaster;
          numberPositionTable.DefaultSaveData = true;
          numberPositionTable.SaveMode = Variable.SaveModes.SaveMaster;
          numberPositionTable.SetValue("-1", null);
          // Set last, after every child has been added and given its defaults, so the member list
          // is complete when the composite is fixed.
          this.Fixed = true;
        }
        /// <summary>
        /// Relies on the base constructor for the children and then restores the typed fields.
        /// Without SetFields, the explicit IPluginT properties would return null.
        /// </summary>
        public PluginT(CMAXVarsT.TypeAxisT.PluginT source) : base(source){
          this.SetFields();
        }
        /// <summary>
        /// Same as the public copy constructor, but it passes beginInit and excludeExpressions
        /// through to the base unchanged.
        /// </summary>
        protected PluginT(CMAXVarsT.TypeAxisT.PluginT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
          this.SetFields();
        }
        /// <summary>
        /// The base init runs first, and then NumberPositionTable gets an expression that reads the
        /// IndexPositionTable child by its braced name. Renaming that child means changing this
        /// string too.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory) {
          base.DoInit(calcFactory);
          numberPositionTable.AddExpression("{IndexPositionTable} + 1", calcFactory);
        }
        /// <summary>
        /// Looks up each child by the same name used in the constructor. A member of a different
        /// variable type makes the cast throw InvalidCastException.
        /// </summary>
        private void SetFields() {
          this.indexPositionTable = (IntVar) Members["IndexPositionTable"];
          this.numberPositionTable = (IntVar) Members["NumberPositionTable"];
          this.positionTableSelected = (BoolVar) Members["PositionTableSelected"];
        }
        IntVar CMAXVarsT.TypeAxisT.IPluginT.IndexPositionTable {get{return indexPositionTable;} }
        IntVar CMAXVarsT.TypeAxisT.IPluginT.NumberPositionTable {get{return numberPositionTable;} }
        BoolVar CMAXVarsT.TypeAxisT.IPluginT.PositionTableSelected {get{return positionTableSelected;} }
        #endregion
      }
      #region ITypeAxisT.Member code
      /// <summary>
      /// The view of a device node that callers get. It exposes sub-configurations for measurement
      /// system, hardware configuration, hardware and parameter identification, and the project
      /// zero point.
      /// </summary>
      public interface IDeviceT{
        CMAXVarsT.ITypeSystemOfMeasurementT SystemOfMeasurement { get;  }
        CMAXVarsT.ITypeDeviceHardwareConfigurationT DeviceHardwareConfiguration { get;  }
        CMAXVarsT.ITypeHardwareIdentificationT AutoHardwareIdentification { get;  }
        CMAXVarsT.ITypeParameterIdentificationT ParameterIdentification { get;  }
        CMAXVarsT.TypePositionBaseT ProjectZeroPoint { get;  }
        CMAXVarsT.TypeAxisT.DeviceT GetVar();
      }
      /// <summary>
      /// The view of PluginT: the three position table variables plus access to the concrete node.
      /// </summary>
      public interface IPluginT{
        IntVar IndexPositionTable { get;  }
        IntVar NumberPositionTable { get;  }
        BoolVar PositionTableSelected { get;  }
        CMAXVarsT.TypeAxisT.PluginT GetVar();
      }
      #endregion
    }
    /// <summary>
    /// An array of axis nodes. The base gets a TypeAxisT template named Item, and the constructor
    /// starts the array with two items, Item0 and Item1.
    /// </summary>
    public class AxisArrayTypeT : GenBaseArrayVar, CMAXVarsT.IAxisArrayTypeT{
      #region IAxisArrayTypeT.Member code
      /// <summary>
      /// Casts each stored member to ITypeAxisT, so any item added to this array must implement
      /// that interface, or the indexer throws.
      /// </summary>
      CMAXVarsT.ITypeAxisT CMAXVarsT.IAxisArrayTypeT.this[int i] { get { return (CMAXVarsT.ITypeAxisT) Members[i]; } }
      int CMAXVarsT.IAxisArrayTypeT.GetCount() {return Count;}
      CMAXVarsT.AxisArrayTypeT CMAXVarsT.IAxisArrayTypeT.GetVar() {return this;}
      /// <summary>
      /// The template member is put into init mode with BeginInit, while the two preset items are
      /// added as they are constructed.
      /// </summary>
      public AxisArrayTypeT(string name, VariantFactory varFactory) : base(name, new CMAXVarsT.TypeAxisT("Item", varFactory)){
        DefaultSaveData = true;
        TemplateMember.BeginInit();
        Add(new CMAXVarsT.TypeAxisT("Item0", varFactory));
        Add(new CMAXVarsT.TypeAxisT("Item1", varFactory));
      }
      public AxisArrayTypeT(CMAXVarsT.AxisArrayTypeT source) : base(source){
      }
      protected AxisArrayTypeT(CMAXVarsT.AxisArrayTypeT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
      #endregion
    }
    /// <summary>
    /// An integer variable restricted to the entries Invalid 0 and Valid 1. Value converts to and
    /// from the enum, and IntValue reads and writes the raw int.
    /// </summary>
    public class ReplacementTableStatusTypeT : IntVar{
      #region Value-Property code
      /// <summary>
      /// A C# enum cast does not check its range, so a stored 5 comes back as an enum value with no
      /// defined name and does not throw.
      /// </summary>
      public CMAXVarsT.ReplacementTableStatusTypeEnum Value { get { return (CMAXVarsT.ReplacementTableStatusTypeEnum) base.Value; } set { base.Value = (int) value; } }
      public int IntValue { get { return base.Value; } set { base.Value = value; } }
      #endregion

      public ReplacementTableStatusTypeT(string name, VariantFactory varFactory) : base(name){
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("Invalid", 0);
        enumEntries.Add("Valid", 1);
        this.EnumEntries = enumEntries;
      }
      public ReplacementTableStatusTypeT(CMAXVarsT.ReplacementTableStatusTypeT source) : base(source){
      }
      protected ReplacementTableStatusTypeT(CMAXVarsT.ReplacementTableStatusTypeT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
    }
    /// <summary>
    /// A trace state held as an int with named entries. Value and IntValue give enum and raw views
    /// of the same stored number.
    /// </summary>
    public class TraceStatusTypeT : IntVar{
      #region Value-Property code
      public CMAXVarsT.TraceStatusTypeEnum Value { get { return (CMAXVarsT.TraceStatusTypeEnum) base.Value; } set { base.Value = (int) value; } }
      public int IntValue { get { return base.Value; } set { base.Value = value; } }
      #endregion

      public TraceStatusTypeT(string name, VariantFactory varFactory) : base(name){
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("WaitingForStart", 0);
        enumEntries.Add("WaitingForStop", 1);
        enumEntries.Add("WaitForStartCondition", 2);
        enumEntries.Add("WaitForEndCondition", 3);
        enumEntries.Add("Time2Active", 4);
        enumEntries.Add("MeasurementFinished", 5);
        // The entries are not contiguous: after 5 the next value is 9, so code that maps states by
        // number must use 9 for WaitingForConfiguration, not 6.
        enumEntries.Add("WaitingForConfiguration", 9);
        this.EnumEntries = enumEntries;
      }
      public TraceStatusTypeT(CMAXVarsT.TraceStatusTypeT source) : base(source){
      }
      protected TraceStatusTypeT(CMAXVarsT.TraceStatusTypeT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
      /// <summary>
      /// Of the enum-style types here, only this one adds a validator during init. It evaluates
      /// IsEnumValue on its own value and reports the InvalidSelection key.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory) {
        base.DoInit(calcFactory);
        this.AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
      }
    }
    /// <summary>
    /// A configuration progress state with five contiguous entries, 0 through 4, from
    /// NoSystemOfMeasurement to ControllerReady. No validator is attached, unlike TraceStatusTypeT.
    /// </summary>
    public class TypeConfigurationStatusT : IntVar{
      #region Value-Property code
      public CMAXVarsT.ConfigurationStatusEnum Value { get { return (CMAXVarsT.ConfigurationStatusEnum) base.Value; } set { base.Value = (int) value; } }
      public int IntValue { get { return base.Value; } set { base.Value = value; } }
      #endregion

      public TypeConfigurationStatusT(string name, VariantFactory varFactory) : base(name){
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("NoSystemOfMeasurement", 0);
        enumEntries.Add("NoActuatorType", 1);
        enumEntries.Add("NoConfiguration", 2);
        enumEntries.Add("MovementTestNeeded", 3);
        enumEntries.Add("ControllerReady", 4);
        this.EnumEntries = enumEntries;
      }
      public TypeConfigurationStatusT(CMAXVarsT.TypeConfigurationStatusT source) : base(source){
      }
      protected TypeConfigurationStatusT(CMAXVarsT.TypeConfigurationStatusT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
    }
    /// <summary>
    /// An axis selector with two entries, AxisX 0 and AxisY 1. The count matches the two preset
    /// items that AxisArrayTypeT creates.
    /// </summary>
    public class TypeAxisIndexT : IntVar{
      #region Value-Property code
      public CMAXVarsT.AxisIndexEnum Value { get { return (CMAXVarsT.AxisIndexEnum) base.Value; } set { base.Value = (int) value; } }
      public int IntValue { get { return base.Value; } set { base.Value = value; } }
      #endregion

      public TypeAxisIndexT(string name, VariantFactory varFactory) : base(name){
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("AxisX", 0);
        enumEntries.Add("AxisY", 1);
        this.EnumEntries = enumEntries;
      }
      public TypeAxisIndexT(CMAXVarsT.TypeAxisIndexT source) : base(source){
      }
      protected TypeAxisIndexT(CMAXVarsT.TypeAxisIndexT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
    }
    /// <summary>
    /// Holds connection settings, both serial (handshake, baud rate, bits, stop bits, parity,
    /// buffer sizes) and network (IP, port, protocol), plus a type, a prefix and block-transfer
    /// flags.
    /// </summary>
    public class InterfaceT : GenBaseComplexVar, CMAXVarsT.IInterfaceT{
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
      private LongVar iP;
      private IntVar port;
      private IntVar protocol;
      private IntVar type;
      private StringVar prefix;
      #region IInterfaceT.Member code
      CMAXVarsT.InterfaceT CMAXVarsT.IInterfaceT.GetVar() {return this;}
      public InterfaceT(string name, VariantFactory varFactory) : base (name){
        // Every child is marked for default saving. The composite's own SaveMode is left
        // unchanged, unlike ImagesT and OutputT.
        DefaultSaveData = true;
        Add(handshake = new StringVar("Handshake"));
        Add(baudrate = new IntVar("Baudrate"));
        Add(bits = new IntVar("Bits"));
        Add(stopbits = new StringVar("Stopbits"));
        Add(parity = new StringVar("Parity"));
        Add(rXBufferSize = new IntVar("RXBufferSize"));
        Add(tXBufferSize = new IntVar("TXBufferSize"));
        Add(useTCC = new BoolVar("UseTCC"));
        Add(sendBlocks = new BoolVar("SendBlocks"));
        Add(receiveBlocks = new BoolVar("ReceiveBlocks"));
        Add(iP = new LongVar("IP"));
        Add(port = new IntVar("Port"));
        Add(protocol = new IntVar("Protocol"));
        Add(type = new IntVar("Type"));
        Add(prefix = new StringVar("Prefix"));
        type.DefaultSaveData = true;
        // Defaults are given as strings, and SetValue converts them into each variable's type. For
        // example, "57600" becomes the Baudrate int, and "true" sets SendBlocks.
        type.SetValue("2", null);
        protocol.DefaultSaveData = true;
        protocol.SetValue("17", null);
        handshake.DefaultSaveData = true;
        handshake.SetValue("None", null);
        iP.DefaultSaveData = true;
        // IP is the only child here saved with SaveAppData rather than the default mode. Its
        // default is written as a hexadecimal literal string for a LongVar.
        iP.SaveMode = Variable.SaveModes.SaveAppData;
        iP.SetValue("0x7F000001", null);
        tXBufferSize.DefaultSaveData = true;
        tXBufferSize.SetValue("4096", null);
        prefix.DefaultSaveData = true;
        prefix.SetValue("!49", null);
        stopbits.DefaultSaveData = true;
        stopbits.SetValue("One", null);
        rXBufferSize.DefaultSaveData = true;
        rXBufferSize.SetValue("4096", null);
        bits.DefaultSaveData = true;
        bits.SetValue("8", null);
        parity.DefaultSaveData = true;
        parity.SetValue("None", null);
        port.DefaultSaveData = true;
        port.SetValue("991", null);
        sendBlocks.DefaultSaveData = true;
        sendBlocks.SetValue("true", null);
        // UseTCC is the only child given no explicit value, so it keeps the value that BoolVar
        // starts with.
        useTCC.DefaultSaveData = true;
        receiveBlocks.DefaultSaveData = true;
        receiveBlocks.SetValue("true", null);
        baudrate.DefaultSaveData = true;
        baudrate.SetValue("57600", null);
        this.Fixed = true;
      }
      /// <summary>
      /// Restores all fifteen typed fields after the base copy. Any child added to the constructor
      /// must also be added to SetFields, or its field stays null.
      /// </summary>
      public InterfaceT(CMAXVarsT.InterfaceT source) : base(source){
        this.SetFields();
      }
      protected InterfaceT(CMAXVarsT.InterfaceT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
        this.SetFields();
      }
      /// <summary>
      /// Adds nothing beyond the base init; no child of this interface has an expression or
      /// validator.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory) {
        base.DoInit(calcFactory);
      }
      /// <summary>
      /// The names must match the constructor's Add calls exactly; for example, the IP field is
      /// read from the key "IP", not "iP".
      /// </summary>
      private void SetFields() {
        this.handshake = (StringVar) Members["Handshake"];
        this.baudrate = (IntVar) Members["Baudrate"];
        this.bits = (IntVar) Members["Bits"];
        this.stopbits = (StringVar) Members["Stopbits"];
        this.parity = (StringVar) Members["Parity"];
        this.rXBufferSize = (IntVar) Members["RXBufferSize"];
        this.tXBufferSize = (IntVar) Members["TXBufferSize"];
        this.useTCC = (BoolVar) Members["UseTCC"];
        this.sendBlocks = (BoolVar) Members["SendBlocks"];
        this.receiveBlocks = (BoolVar) Members["ReceiveBlocks"];
        this.iP = (LongVar) Members["IP"];
        this.port = (IntVar) Members["Port"];
        this.protocol = (IntVar) Members["Protocol"];
        this.type = (IntVar) Members["Type"];
        this.prefix = (StringVar) Members["Prefix"];
      }
      StringVar CMAXVarsT.IInterfaceT.Handshake {get{return handshake;} }
      IntVar CMAXVarsT.IInterfaceT.Baudrate {get{return baudrate;} }
      IntVar CMAXVarsT.IInterfaceT.Bits {get{return bits;} }
      StringVar CMAXVarsT.IInterfaceT.Stopbits {get{return stopbits;} }
      StringVar CMAXVarsT.IInterfaceT.Parity {get{return parity;} }
      IntVar CMAXVarsT.IInterfaceT.RXBufferSize {get{return rXBufferSize;} }
      IntVar CMAXVarsT.IInterfaceT.TXBufferSize {get{return tXBufferSize;} }
      BoolVar CMAXVarsT.IInterfaceT.UseTCC {get{return useTCC;} }
      BoolVar CMAXVarsT.IInterfaceT.SendBlocks {get{return sendBlocks;} }
      BoolVar CMAXVarsT.IInterfaceT.ReceiveBlocks {get{return receiveBlocks;} }
      LongVar CMAXVarsT.IInterfaceT.IP {get{return iP;} }
      IntVar CMAXVarsT.IInterfaceT.Port {get{return port;} }
      IntVar CMAXVarsT.IInterfaceT.Protocol {get{return protocol;} }
      IntVar CMAXVarsT.IInterfaceT.Type {get{return type;} }
      StringVar CMAXVarsT.IInterfaceT.Prefix {get{return prefix;} }
      #endregion
    }
    /// <summary>
    /// Pairs a status integer with a password string. Only the password is given SaveMaster, and
    /// neither child gets an explicit default value.
    /// </summary>
    public class PasswordT : GenBaseComplexVar, CMAXVarsT.IPasswordT{
      private IntVar status;
      private StringVar torneTorPassword;
      #region IPasswordT.Member code
      /// <summary>
      /// Returns the concrete PasswordT to a caller that holds the IPasswordT view.
      /// </summary>
      CMAXVarsT.PasswordT CMAXVarsT.IPasswordT.GetVar() {return this;}
      public PasswordT(string name, VariantFactory varFactory) : base (name){
        DefaultSaveData = true;
        Add(status = new IntVar("Status"));
        Add(torneTorPassword = new StringVar("TORNETORPassword"));
        status.DefaultSaveData = true;
        torneTorPassword.DefaultSaveData = true;
        torneTorPassword.SaveMode = Variable.SaveModes.SaveMaster;
        this.Fixed = true;
      }
      /// <summary>
      /// Like the other composites, it rebinds status and torneTorPassword from Members so the
      /// explicit properties work on the copy.
      /// </summary>
      public PasswordT(CMAXVarsT.PasswordT source) : base(source){
        this.SetFields();
      }
      protected PasswordT(CMAXVarsT.PasswordT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
        this.SetFields();
      }
      protected override void DoInit(CalculatorFactory calcFactory) {
        base.DoInit(calcFactory);
      }
      private void SetFields() {
        this.status = (IntVar) Members["Status"];
        this.torneTorPassword = (StringVar) Members["TORNETORPassword"];
      }
      IntVar CMAXVarsT.IPasswordT.Status {get{return status;} }
      StringVar CMAXVarsT.IPasswordT.TORNETORPassword {get{return torneTorPassword;} }
      #endregion
    }
    /// <summary>
    /// An array of SingleRowT rows with a template named Row. It starts with four preset rows, Row0
    /// to Row3, and the whole array is saved with SaveMaster.
    /// </summary>
    public class OutputT : GenBaseArrayVar, CMAXVarsT.IOutputT{
      #region IOutputT.Member code
      /// <summary>
      /// Each element is cast to ISingleRowT. GetCount reports the base Count, so after the
      /// constructor it returns 4 until rows are added or removed.
      /// </summary>
      CMAXVarsT.ISingleRowT CMAXVarsT.IOutputT.this[int i] { get { return (CMAXVarsT.ISingleRowT) Members[i]; } }
      int CMAXVarsT.IOutputT.GetCount() {return Count;}
      CMAXVarsT.OutputT CMAXVarsT.IOutputT.GetVar() {return this;}
      public OutputT(string name, VariantFactory varFactory) : base(name, new CMAXVarsT.SingleRowT("Row", varFactory)){
        DefaultSaveData = true;
        SaveMode = Variable.SaveModes.SaveMaster;
        // As in AxisArrayTypeT, only the template is put into init mode before the preset rows are
        // added.
        TemplateMember.BeginInit();
        Add(new CMAXVarsT.SingleRowT("Row0", varFactory));
        Add(new CMAXVarsT.SingleRowT("Row1", varFactory));
        Add(new CMAXVarsT.SingleRowT("Row2", varFactory));
        Add(new CMAXVarsT.SingleRowT("Row3", varFactory));
      }
      public OutputT(CMAXVarsT.OutputT source) : base(source){
      }
      protected OutputT(CMAXVarsT.OutputT source, Boolean beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions){
      }
      #endregion
    }
    public partial class ImagesT : GenBaseComplexVar, CMAXVarsT.IImagesT{
      /// <summary>
      /// Ten image category children, each of its own nested type. Each field must match the child
      /// stored in Members under the name used in the constructor.
      /// </summary>
      private CMAXVarsT.ImagesT.CMAXTypesT cMAXTypes;
      private CMAXVarsT.ImagesT.ProductInfoT productInfo;
      private CMAXVarsT.ImagesT.CylinderTypesT cylinderTypes;
      private CMAXVarsT.ImagesT.ConstructionTypesT constructionTypes;
      private CMAXVarsT.ImagesT.ValveTypesT valveTypes;
      private CMAXVarsT.ImagesT.MeasureTypesT measureTypes;
      private CMAXVarsT.ImagesT.HardwareTypesT hardwareTypes;
      private CMAXVarsT.ImagesT.AppMassInfoTypesT appMassInfoTypes;
      private CMAXVarsT.ImagesT.JogModeTypesT jogModeTypes;
      private CMAXVarsT.ImagesT.DirectModePositionTypesT directModePositionTypes;
      #region IImagesT.Member code
      /// <summary>
      /// The composite is saved with SaveMaster at its own level. Its children are created with the
      /// same VariantFactory, and the set is fixed only after the tenth child is added.
      /// </summary>
      public ImagesT(string name, VariantFactory varFactory) : base (name){
        DefaultSaveData = true;
        SaveMode = Variable.SaveModes.SaveMaster;
        Add(cMAXTypes = new CMAXVarsT.ImagesT.CMAXTypesT("CMAXTypes", varFactory));
        Add(productInfo = new CMAXVarsT.ImagesT.ProductInfoT("ProductInfo", varFactory));
        Add(cylinderTypes = new CMAXVarsT.ImagesT.CylinderTypesT("CylinderTypes", varFactory));
        Add(constructionTypes = new CMAXVarsT.ImagesT.ConstructionTypesT("ConstructionTypes", varFactory));
        Add(valveTypes = new CMAXVarsT.ImagesT.ValveTypesT("ValveTypes", varFactory));
        Add(measureTypes = new CMAXVarsT.ImagesT.MeasureTypesT("MeasureTypes", varFactory));
        Add(hardwareTypes = new CMAXVarsT.ImagesT.HardwareTypesT("HardwareTypes", varFactory));
        Add(appMassInfoTypes = new CMAXVarsT.ImagesT.AppMassInfoTypesT("AppMassInfoTypes", varFactory));
        Add(jogModeTypes = new CMAXVarsT.ImagesT.JogModeTypesT("JogModeTypes", varFactory));
        Add(directModePositionTypes = new CMAXVarsT.ImagesT.DirectModePositionTypesT("DirectModePositionTypes", varFactory));
        this.Fixed = true;
      }
      /// <summary>
      /// Only the base copy and SetFields run here, so the ten typed fields are correct only when
      /// SetFields rebinds every one of them by name.
      /// </summary>
      public ImagesT(CMAXVarsT.ImagesT source) : base(source){
        this.SetFields();
      }
      #endregion
    }
  } // CMAXVarsT
} // Zallevia.TORNETOR.PlugInImplementation.CMAX
