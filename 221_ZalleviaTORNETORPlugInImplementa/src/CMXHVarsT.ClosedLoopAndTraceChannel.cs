using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System;

// ReSharper disable InconsistentNaming

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
  /// <summary>
  /// Variables for CMXH Version 2.2
  /// </summary>
  public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
  {
    #region ClosedLoopT
 
    /// <summary>
    /// Closed loop
    ///<para>Default saved on Load: No</para>
    ///<para>Default saved on Save: No</para>
    ///<para>Default saved on Clone: No</para>
    ///<para>In new VariableSet: No</para>
    ///<para>Access by V15 encoding: Yes</para>
    ///<para>Access by V3 encoding: Yes</para>
    ///<para>Primary source: </para>
    ///<para>Internal name on gui: </para>
    ///<para>Memory length: 2</para>
    ///<para>Memory type: U</para>
    ///<para>Access by external tool: Read/Write</para>
    /// </summary>
    public partial class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
    {
      #region VelocityControlT
      /// <summary>
      /// Velocity control
      ///<para>Default saved on Load: No</para>
      ///<para>Default saved on Save: No</para>
      ///<para>Default saved on Clone: No</para>
      ///<para>In new VariableSet: No</para>
      ///<para>Access by V15 encoding: Yes</para>
      ///<para>Access by V3 encoding: Yes</para>
      ///<para>Primary source: </para>
      ///<para>Internal name on gui: </para>
      ///<para>Memory length: 2</para>
      ///<para>Memory type: U</para>
      ///<para>Access by external tool: Read/Write</para>
      /// </summary>
      public class VelocityControlT : GenBaseComplexVar, IVelocityControlT
      {
        private TypeGainLimitedT gain;
        private TypeTimeConstantT timeConstant;
        private TypeTimeFineActualVelocityFilterLimitedT actualVelocityFilter;

        /// <summary>
        /// Gain, TimeConstant and ActualVelocityFilter are registered under these names. SetFields
        /// looks them up again by the same names after a copy.
        /// </summary>
        public VelocityControlT(string name, VariantFactory varFactory) 
          : base(name)
        {
          DefaultSaveData = true;
          Add(gain = new TypeGainLimitedT("Gain", varFactory));
          Add(timeConstant = new TypeTimeConstantT("TimeConstant", varFactory));
          Add(actualVelocityFilter = new TypeTimeFineActualVelocityFilterLimitedT("ActualVelocityFilter", varFactory));
          Fixed = true;
        }

        public VelocityControlT(VelocityControlT source)
          : base(source)
        {
          SetFields();
        }

        protected VelocityControlT(VelocityControlT source, bool beginInit, bool excludeExpressions) 
          : base(source, beginInit, excludeExpressions)
        {
          SetFields();            
        }

        /// <summary>
        /// This re-binds the typed fields to the members the base copy produced. If it were left
        /// out, the fields would stay null in copied instances.
        /// </summary>
        private void SetFields()
        {
          gain = (TypeGainLimitedT)base.Members["Gain"];
          timeConstant = (TypeTimeConstantT)base.Members["TimeConstant"];
          actualVelocityFilter = (TypeTimeFineActualVelocityFilterLimitedT)base.Members["ActualVelocityFilter"];
        }

        TypeGainLimitedT IVelocityControlT.Gain
        {
          get { return gain; }
        }

        TypeTimeConstantT IVelocityControlT.TimeConstant
        {
          get { return timeConstant; }
        }

        TypeTimeFineActualVelocityFilterLimitedT IVelocityControlT.ActualVelocityFilter
        {
          get { return actualVelocityFilter; }
        }

        /// <summary>
        /// GetVar returns the concrete instance, so that callers holding only the interface can get
        /// back to the full variable type.
        /// </summary>
        VelocityControlT IVelocityControlT.GetVar()
        {
          return this;
        }
      }

      public interface IVelocityControlT
      {
        TypeGainLimitedT Gain { get; }
        TypeTimeConstantT TimeConstant { get; }
        TypeTimeFineActualVelocityFilterLimitedT ActualVelocityFilter { get; }

        VelocityControlT GetVar();
      }
      #endregion

      #region TorqueFeedForewardT
      /// <summary>
      /// Torque feed foreward
      ///<para>Default saved on Load: No</para>
      ///<para>Default saved on Save: No</para>
      ///<para>Default saved on Clone: No</para>
      ///<para>In new VariableSet: No</para>
      ///<para>Access by V15 encoding: Yes</para>
      ///<para>Access by V3 encoding: Yes</para>
      ///<para>Primary source: </para>
      ///<para>Internal name on gui: </para>
      ///<para>Memory length: 2</para>
      ///<para>Memory type: U</para>
      ///<para>Access by external tool: Read/Write</para>
      /// </summary>
      public class TorqueFeedForewardT : GenBaseComplexVar, ITorqueFeedForewardT
      {
        #region BaseT
        /// <summary>
        /// Base
        ///<para>Default saved on Load: No</para>
        ///<para>Default saved on Save: No</para>
        ///<para>Default saved on Clone: No</para>
        ///<para>In new VariableSet: No</para>
        ///<para>Access by V15 encoding: Yes</para>
        ///<para>Access by V3 encoding: Yes</para>
        ///<para>Primary source: </para>
        ///<para>Internal name on gui: </para>
        ///<para>Memory length: 1</para>
        ///<para>Memory type: U</para>
        ///<para>Access by external tool: Read/Write</para>
        /// </summary>
        public class BaseT : GenBaseComplexVar, IBaseT
        {
          private UIntVar numerator; 
          private UIntVar denominator;

          /// <summary>
          /// The numerator and denominator together hold a base ratio. Both parts are flagged for
          /// default saving individually, in addition to the group itself.
          /// </summary>
          public BaseT(string name, VariantFactory varFactory) 
            :base(name)
          {
            DefaultSaveData = true;
            Add(numerator = new UIntVar("Numerator"));
            Add(denominator = new UIntVar("Denominator"));
            // The children's save flags are set after Add. The order against the parent's flag
            // does not matter here, as long as it all happens before Fixed.
            denominator.DefaultSaveData = true;
            numerator.DefaultSaveData = true;
            Fixed = true;
          }

          public BaseT(BaseT source)
            :base(source)
          {
            SetFields();
          }

          protected BaseT(BaseT source, bool beginInit, bool excludeExpressions)
            :base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          private void SetFields()
          {
            numerator = (UIntVar)base.Members["Numerator"];         
            denominator = (UIntVar)base.Members["Denominator"];         
          }

          UIntVar IBaseT.Numerator
          {
            get { return numerator; }
          }

          UIntVar IBaseT.Denominator
          {
            get { return denominator; }
          }

          BaseT IBaseT.GetVar()
          {
            return this;
          }
        }

        public interface IBaseT
        {
          UIntVar Numerator { get; }
          UIntVar Denominator { get; }

          BaseT GetVar();
        }
        #endregion

        #region VelocityT
        /// <summary>
        /// Velocity
        ///<para>Default saved on Load: No</para>
        ///<para>Default saved on Save: No</para>
        ///<para>Default saved on Clone: No</para>
        ///<para>In new VariableSet: No</para>
        ///<para>Access by V15 encoding: Yes</para>
        ///<para>Access by V3 encoding: Yes</para>
        ///<para>Primary source: DS402</para>
        ///<para>DS402 Mapping: 0x2500:7</para>
        ///<para>Internal name on gui: </para>
        ///<para>Memory length: 1</para>
        ///<para>Memory type: U</para>
        ///<para>Access by external tool: Read/Write</para>
        /// </summary>
        public class VelocityT : GenBaseComplexVar, IVelocityT
        {
          private UIntVar numerator; 
          private UIntVar denominator;

          /// <summary>
          /// This has the same layout as BaseT: an unsigned numerator and denominator pair for the
          /// velocity feed-forward ratio, both marked for default saving.
          /// </summary>
          public VelocityT(string name, VariantFactory varFactory) 
            :base(name)
          {
            DefaultSaveData = true;
            Add(numerator = new UIntVar("Numerator"));
            Add(denominator = new UIntVar("Denominator"));
            numerator.DefaultSaveData = true;
            denominator.DefaultSaveData = true;
            Fixed = true;
          }

          public VelocityT(VelocityT source)
            :base(source)
          {
            SetFields();
          }

          protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
            :base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          private void SetFields()
          {
            numerator = (UIntVar)base.Members["Numerator"];         
            denominator = (UIntVar)base.Members["Denominator"];         
          }

          UIntVar IVelocityT.Numerator
          {
            get { return numerator; }
          }

          UIntVar IVelocityT.Denominator
          {
            get { return denominator; }
          }

          VelocityT IVelocityT.GetVar()
          {
            return this;
          }
        }

        public interface IVelocityT
        {
          UIntVar Numerator { get; }
          UIntVar Denominator { get; }

          VelocityT GetVar();
        }
        #endregion

        /// <summary>
        /// The leading underscore avoids a clash with the base keyword, and the member is still
        /// registered under the name "Base".
        /// </summary>
        private BaseT _base;
        private VelocityT velocity;

        /// <summary>
        /// The two ratio groups are added in order, Base and then Velocity. SetFields relies on the
        /// same names.
        /// </summary>
        public TorqueFeedForewardT(string name, VariantFactory varFactory) 
          : base(name)
        {
          DefaultSaveData = true;
          Add(_base = new BaseT("Base", varFactory));
          Add(velocity = new VelocityT("Velocity", varFactory));
          Fixed = true;
        }

        public TorqueFeedForewardT(TorqueFeedForewardT source)
          : base(source)
        {
          SetFields();
        }

        protected TorqueFeedForewardT(TorqueFeedForewardT source, bool beginInit, bool excludeExpressions) 
          : base(source, beginInit, excludeExpressions)
        {
          SetFields();            
        }

        private void SetFields()
        {
          _base = (BaseT)base.Members["Base"];
          velocity = (VelocityT)base.Members["Velocity"];
        }

        IBaseT ITorqueFeedForewardT.Base
        {
          get { return _base; }
        }

        IVelocityT ITorqueFeedForewardT.Velocity
        {
          get { return velocity; }
        }

        TorqueFeedForewardT ITorqueFeedForewardT.GetVar()
        {
          return this;
        }
      }

      public interface ITorqueFeedForewardT
      {
        TorqueFeedForewardT.IBaseT Base { get; }
        TorqueFeedForewardT.IVelocityT Velocity { get; }

        TorqueFeedForewardT GetVar();
      }
      #endregion

      #region CurrentControlT
      /// <summary>
      /// Current control
      ///<para>Default saved on Load: No</para>
      ///<para>Default saved on Save: No</para>
      ///<para>Default saved on Clone: No</para>
      ///<para>In new VariableSet: No</para>
      ///<para>Access by V15 encoding: Yes</para>
      ///<para>Access by V3 encoding: Yes</para>
      ///<para>Primary source: </para>
      ///<para>Internal name on gui: </para>
      ///<para>Memory length: 2</para>
      ///<para>Memory type: U</para>
      ///<para>Access by external tool: Read/Write</para>
      /// </summary>
      public class CurrentControlT : GenBaseComplexVar, ICurrentControlT
      {
        private TypeGainLimitedT gain;
        private TypeTimeConstantT timeConstant;

        /// <summary>
        /// Current control has only gain and time constant, without the velocity filter that
        /// velocity control has.
        /// </summary>
        public CurrentControlT(string name, VariantFactory varFactory) 
          : base(name)
        {
          DefaultSaveData = true;
          Add(gain = new TypeGainLimitedT("Gain", varFactory));
          Add(timeConstant = new TypeTimeConstantT("TimeConstant", varFactory));
          Fixed = true;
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

        private void SetFields()
        {
          gain = (TypeGainLimitedT)base.Members["Gain"];
          timeConstant = (TypeTimeConstantT)base.Members["TimeConstant"];
        }

        TypeGainLimitedT ICurrentControlT.Gain
        {
          get { return gain; }
        }

        TypeTimeConstantT ICurrentControlT.TimeConstant
        {
          get { return timeConstant; }
        }

        CurrentControlT ICurrentControlT.GetVar()
        {
          return this;
        }
      }

      public interface ICurrentControlT
      {
        TypeGainLimitedT Gain { get; }
        TypeTimeConstantT TimeConstant { get; }

        CurrentControlT GetVar();
      }
      #endregion

      #region PositionControlT
      /// <summary>
      /// Position control
      ///<para>Default saved on Load: No</para>
      ///<para>Default saved on Save: No</para>
      ///<para>Default saved on Clone: No</para>
      ///<para>In new VariableSet: No</para>
      ///<para>Access by V15 encoding: Yes</para>
      ///<para>Access by V3 encoding: Yes</para>
      ///<para>Primary source: </para>
      ///<para>Internal name on gui: </para>
      ///<para>Memory length: 2</para>
      ///<para>Memory type: U</para>
      ///<para>Access by external tool: Read/Write</para>
      /// </summary>
      public class PositionControlT : GenBaseComplexVar, IPositionControlT
      {
        private TypeGainLimitedT gain;
        private TypeVelocityClosedLoopLimitedT correctionVelocity;

        /// <summary>
        /// Position control pairs the gain with a limited correction velocity in place of a time
        /// constant.
        /// </summary>
        public PositionControlT(string name, VariantFactory varFactory) 
          : base(name)
        {
          DefaultSaveData = true;
          Add(gain = new TypeGainLimitedT("Gain", varFactory));
          Add(correctionVelocity = new TypeVelocityClosedLoopLimitedT("CorrectionVelocity", varFactory));
          Fixed = true;
        }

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

        private void SetFields()
        {
          gain = (TypeGainLimitedT)base.Members["Gain"];
          correctionVelocity = (TypeVelocityClosedLoopLimitedT)base.Members["CorrectionVelocity"];
        }

        TypeGainLimitedT IPositionControlT.Gain
        {
          get { return gain; }
        }

        TypeVelocityClosedLoopLimitedT IPositionControlT.CorrectionVelocity
        {
          get { return correctionVelocity; }
        }

        PositionControlT IPositionControlT.GetVar()
        {
          return this;
        }
      }

      public interface IPositionControlT
      {
        TypeGainLimitedT Gain { get; }
        TypeVelocityClosedLoopLimitedT CorrectionVelocity { get; }

        PositionControlT GetVar();
      }
      #endregion

      /// <summary>
      /// This builds the closed-loop group from scratch. The fields are assigned inline from each
      /// Add, so they match the registered members without having to look them up by name.
      /// </summary>
      public ClosedLoopT(string name, VariantFactory varFactory) 
        : base(name)
      {
        // The constructor marks the group for default saving, then adds the children, then sets
        // Fixed last. Every Add has to come before Fixed is set, because the member set is closed
        // from that point on.
        DefaultSaveData = true;
        Add(dataMode = new ClosedLoopDataModesT("DataMode", varFactory));
        Add(currentControl = new CurrentControlT("CurrentControl", varFactory));
        Add(velocityControl = new VelocityControlT("VelocityControl", varFactory));
        Add(positionControl = new PositionControlT("PositionControl", varFactory));
        Add(torqueFeedForeward = new TorqueFeedForewardT("TorqueFeedForeward", varFactory));
        Add(inertiaRatio = new StringVar("InertiaRatio"));
        Add(closedLoopValuesEditable = new BoolVar("ClosedLoopValuesEditable"));
        closedLoopValuesEditable.DefaultSaveData = true;
        // This flag is created with DefaultSaveData set but SaveMode set to NoSave, so its value
        // is not written out with the rest of the closed-loop data.
        closedLoopValuesEditable.SaveMode = Variable.SaveModes.NoSave;
        inertiaRatio.DefaultSaveData = true;
        Fixed = true;
      }

      /// <summary>
      /// The copy constructor lets the base class copy the members. SetFields then points the typed
      /// fields at those copied members instead of at the source's members.
      /// </summary>
      public ClosedLoopT(ClosedLoopT source)
        : base(source)
      {
        SetFields();
      }

      protected ClosedLoopT(ClosedLoopT source, bool beginInit, bool excludeExpressions) 
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();            
      }

      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
      }

      /// <summary>
      /// The string keys used here must match the names passed to Add in the constructor exactly. A
      /// mismatch throws when the member is looked up or when it is cast.
      /// </summary>
      private void SetFields()
      {
        dataMode = (ClosedLoopDataModesT)base.Members["DataMode"];
        currentControl = (CurrentControlT)base.Members["CurrentControl"];
        velocityControl = (VelocityControlT)base.Members["VelocityControl"];
        positionControl = (PositionControlT)base.Members["PositionControl"];
        torqueFeedForeward = (TorqueFeedForewardT)base.Members["TorqueFeedForeward"];
        inertiaRatio = (StringVar)base.Members["InertiaRatio"];
        closedLoopValuesEditable = (BoolVar)base.Members["ClosedLoopValuesEditable"];
      }

      ClosedLoopDataModesT IClosedLoopT.DataMode
      {
        get { return dataMode; }
      }

      ICurrentControlT IClosedLoopT.CurrentControl
      {
        get { return currentControl; }
      }

      IVelocityControlT IClosedLoopT.VelocityControl
      {
        get { return velocityControl; }
      }

      IPositionControlT IClosedLoopT.PositionControl
      {
        get { return positionControl; }
      }

      ITorqueFeedForewardT IClosedLoopT.TorqueFeedForeward
      {
        get { return torqueFeedForeward; }
      }

      StringVar IClosedLoopT.InertiaRatio
      {
        get { return inertiaRatio; }
      }

      BoolVar IClosedLoopT.ClosedLoopValuesEditable
      {
        get { return closedLoopValuesEditable; }
      }

      ClosedLoopT IClosedLoopT.GetVar()
      {
        return this;
      }
    }
    #endregion

    #region TraceChannelT
 
    /// <summary>
    /// Trace channel
    ///<para>Default saved on Load: No</para>
    ///<para>Default saved on Save: No</para>
    ///<para>Default saved on Clone: No</para>
    ///<para>In new VariableSet: No</para>
    ///<para>Access by V15 encoding: Yes</para>
    ///<para>Access by V3 encoding: Yes</para>
    ///<para>Primary source: </para>
    ///<para>Internal name on gui: </para>
    ///<para>Memory length: 3</para>
    ///<para>Memory type: U</para>
    ///<para>Access by external tool: Read/Write</para>
    /// </summary>
    public class TraceChannelT : GenBaseComplexVar, ITraceChannelT
    {
      private TraceDataTypesT dataType;
      private TraceDigitalDataT digitalData;
      private TraceNumericDataT numericData;
 
      /// <summary>
      /// A trace channel holds a data type together with two alternative signal selections. The
      /// validators in DoInit check whichever selection matches the DataType value, 0 for numeric
      /// and 1 for digital.
      /// </summary>
      public TraceChannelT(string name, VariantFactory varFactory) 
        :base(name)
      {
        DefaultSaveData = true;
        Add(dataType = new TraceDataTypesT("DataType", varFactory));
        Add(digitalData = new TraceDigitalDataT("DigitalData", varFactory));
        Add(numericData = new TraceNumericDataT("NumericData", varFactory));
        Fixed = true;
      }

      public TraceChannelT(TraceChannelT source)
        :base(source)
      {
        SetFields();
      }

      protected TraceChannelT(TraceChannelT source, bool beginInit, bool excludeExpressions)
        :base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// The validators are attached here rather than in the constructors. Because of that, copies
      /// made through the copy constructors also get them again when they are initialised.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        // The base setup runs first, and the validators are attached afterwards. The gate
        // expressions reach sibling members through {parent.DataType} and into the device tree
        // through CmmoBase paths, so those members must exist under those exact names.
        base.DoInit(calcFactory);

        #region Add validators 
        // Each validator's first string is the condition the value must meet. The second string
        // names the error shown when it fails. The third string gates the check, so the rule is
        // tested only while that condition holds. For numeric data the check applies only when the
        // channel's DataType is 0 and the motor operation mode is 1. In that case, the seven
        // listed signal codes are rejected.
        numericData.AddValidator(new Validator("{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00 & {this} != 0x1003F00 & {this} != 0x1006300", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
        // For digital channels (DataType 1), this code is refused when the motor configuration
        // reports no encoder. With an encoder present, the gate is false and the code stays
        // allowed.
        digitalData.AddValidator(new Validator("{this} != 0x3000004", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & !{CmmoBase.Data.Configuration.Motor.HasEncoder}", true, calcFactory));
        // This code is refused only while neither Input1 nor Input2 has type 1. Setting either
        // input to type 1 lifts the check. The following two validators follow the same pattern
        // for types 2 and 3.
        digitalData.AddValidator(new Validator("{this} != 0x3000000", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)", true, calcFactory));
        digitalData.AddValidator(new Validator("{this} != 0x3000001", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)", true, calcFactory));
        digitalData.AddValidator(new Validator("{this} != 0x3000002", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)", true, calcFactory));
        #endregion
      }

      private void SetFields()
      {
        dataType = (TraceDataTypesT)base.Members["DataType"];         
        digitalData = (TraceDigitalDataT)base.Members["DigitalData"];         
        numericData = (TraceNumericDataT)base.Members["NumericData"];         
      }

      TraceDataTypesT ITraceChannelT.DataType
      {
        get { return dataType; }
      }

      TraceDigitalDataT ITraceChannelT.DigitalData
      {
        get { return digitalData; }
      }

      TraceNumericDataT ITraceChannelT.NumericData
      {
        get { return numericData; }
      }

      TraceChannelT ITraceChannelT.GetVar()
      {
        return this;
      }
    }
    #endregion

    #region CmmoBaseT
 
    /// <summary>
    /// CmmoBase
    ///<para>Default saved on Load: No</para>
    ///<para>Default saved on Save: No</para>
    ///<para>Default saved on Clone: No</para>
    ///<para>In new VariableSet: No</para>
    ///<para>Access by V15 encoding: Yes</para>
    ///<para>Access by V3 encoding: Yes</para>
    ///<para>Primary source: </para>
    ///<para>Internal name on gui: </para>
    ///<para>Memory length: 344</para>
    ///<para>Memory type: U</para>
    ///<para>Access by external tool: Read/Write</para>
    /// </summary>
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      private InterfaceT _interface;
      private DataT data;
      private DeviceT device;
      private PluginT plugin;
      private RuntimeT runtime;
 
      /// <summary>
      /// The base group collects the device's interface, data, device, plugin and runtime subtrees.
      /// The trace validators resolve their paths starting from "Data" under this group.
      /// </summary>
      public CmmoBaseT(string name, VariantFactory varFactory) 
        :base(name)
      {
        DefaultSaveData = true;
        Add(_interface = new InterfaceT("Interface", varFactory));
        Add(data = new DataT("Data", varFactory));
        Add(device = new DeviceT("Device", varFactory));
        Add(plugin = new PluginT("Plugin", varFactory));
        Add(runtime = new RuntimeT("Runtime", varFactory));
        Fixed = true;
      }

      public CmmoBaseT(CmmoBaseT source)
        :base(source)
      {
        SetFields();
      }

      protected CmmoBaseT(CmmoBaseT source, bool beginInit, bool excludeExpressions)
        :base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Lookups here use the same member names as in the constructor. Renaming a child in one
      /// place without the other breaks copying.
      /// </summary>
      private void SetFields()
      {
        _interface = (InterfaceT)base.Members["Interface"];         
        data = (DataT)base.Members["Data"];         
        device = (DeviceT)base.Members["Device"];         
        plugin = (PluginT)base.Members["Plugin"];         
        runtime = (RuntimeT)base.Members["Runtime"];         
      }

      IInterfaceT ICmmoBaseT.Interface
      {
        get { return _interface; }
      }

      IDataT ICmmoBaseT.Data
      {
        get { return data; }
      }

      IDeviceT ICmmoBaseT.Device
      {
        get { return device; }
      }

      IPluginT ICmmoBaseT.Plugin
      {
        get { return plugin; }
      }

      IRuntimeT ICmmoBaseT.Runtime
      {
        get { return runtime; }
      }

      CmmoBaseT ICmmoBaseT.GetVar()
      {
        return this;
      }
    }
    #endregion
  }
}
