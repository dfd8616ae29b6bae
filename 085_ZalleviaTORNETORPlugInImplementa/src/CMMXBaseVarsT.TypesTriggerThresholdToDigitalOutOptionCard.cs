using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
  public partial class CMMXBaseVarsT
  {
    /// <summary>
    /// Variable node for type: 'TypeTriggerThresholdT'.
    /// </summary>
    public partial class TypeTriggerThresholdT 
      : GenBaseComplexVar
      , ITypeTriggerThresholdT
    {
      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        // The base initialisation runs first, so the members referenced below are already set up
        // before validators are attached to them.
        base.DoInit(calcFactory);

        // Each of the four axis quantities gets a pair of validators: this one sets the lower
        // bound and the next one sets the upper bound. Together they keep the value within
        // ±ScalingPosition.Maximum. For example, with a maximum of 1000, the accepted range is
        // -1000 to 1000, inclusive at both ends. Both validators skip the check while
        // Cmmx.Configuration.DeactivateValidator is true.
        position.AddValidator(new Validator
          ("this >= -{Cmmx.Axis.Limits.Application.ScalingPosition.Maximum}",
          "LimitTriggerThresholdPositionMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        // This is the upper bound for the pair above. It reuses the same error text key, so a
        // value that is too low and a value that is too high both report the same message.
        position.AddValidator(new Validator
          ("this <= {Cmmx.Axis.Limits.Application.ScalingPosition.Maximum}",
          "LimitTriggerThresholdPositionMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        // This pair uses ScalingCurrent.Maximum in the same way as the position pair: the current
        // must lie between -max and +max.
        current.AddValidator(new Validator
          ("this >= -{Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum}",
          "LimitTriggerThresholdCurrentMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        current.AddValidator(new Validator
          ("this <= {Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum}",
          "LimitTriggerThresholdCurrentMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        // This pair uses ScalingVelocity.Maximum. Its lower bound is the negative of the maximum,
        // so negative velocities up to that size are accepted.
        velocity.AddValidator(new Validator
          ("this >= -{Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum}",
          "LimitTriggerThresholdVelocityMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        velocity.AddValidator(new Validator
          ("this <= {Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum}",
          "LimitTriggerThresholdVelocityMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        // This pair uses ScalingVoltage.Maximum. Degree and DeviceValue get no range validator in
        // this method.
        voltage.AddValidator(new Validator
          ("this >= -{Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum}",
          "LimitTriggerThresholdVoltageMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));

        voltage.AddValidator(new Validator
          ("this <= {Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum}",
          "LimitTriggerThresholdVoltageMinMax",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>
      /// Reach the inner variables for possible later access.
      /// </summary>
      private void SetFields()
      { // copy reference of server variables.
        // The member names used here must match the names the members were registered under. Each
        // cast must also match the registered type, or the explicit cast throws
        // InvalidCastException.
        deviceValue = (Zallevia.EditorSDK.Data.IntVar)this.Members["DeviceValue"];
        velocity = (TypeVelocityBaseT)this.Members["Velocity"];
        position = (TypePositionBaseT)this.Members["Position"];
        current = (TypeCurrentUnlimitedT)this.Members["Current"];
        voltage = (TypeVoltageT)this.Members["Voltage"];
        degree = (TypeDegreeT)this.Members["Degree"];
      }
      /// <summary> Provides access to member DeviceValue. </summary>
      Zallevia.EditorSDK.Data.IntVar ITypeTriggerThresholdT.DeviceValue { get { return deviceValue; } }
      /// <summary> Provides access to member Velocity. </summary>
      TypeVelocityBaseT ITypeTriggerThresholdT.Velocity { get { return velocity; } }
      /// <summary> Provides access to member Position. </summary>
      TypePositionBaseT ITypeTriggerThresholdT.Position { get { return position; } }
      /// <summary> Provides access to member Current. </summary>
      TypeCurrentUnlimitedT ITypeTriggerThresholdT.Current { get { return current; } }
      /// <summary> Provides access to member Voltage. </summary>
      TypeVoltageT ITypeTriggerThresholdT.Voltage { get { return voltage; } }
      /// <summary> Provides access to member Degree. </summary>
      TypeDegreeT ITypeTriggerThresholdT.Degree { get { return degree; } }

      /// <summary>Provides typed access.</summary>
      TypeTriggerThresholdT ITypeTriggerThresholdT.GetVar()
      {
        // This returns the same instance, not a copy, so changes made through the result affect
        // this variable.
        return this;
      }
    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeBrakeChopperThresholdT'.
    /// </summary>
    public class TypeBrakeChopperThresholdT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeBrakeChopperThresholdT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("Configuration_BrakeChopperThreshold_30", (int)0x1E0074);
        tmp_0.Add("Configuration_BrakeChopperThreshold_58", (int)0x39FFFF);
 
        EnumEntries = tmp_0;

        // This default must be one of the enum entries above, or a fresh variable fails its own
        // IsEnumValue check. The string form "0x39ffff" matches the 0x39FFFF entry. If you change
        // that entry, change this string with it.
        SetValue("0x39ffff", null);
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeBrakeChopperThresholdT(TypeBrakeChopperThresholdT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeBrakeChopperThresholdT(TypeBrakeChopperThresholdT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Only values listed in EnumEntries pass this check. Validation stops at this error
        // because break on error is true.
        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.BrakeChopperThresholdEnum Value
      {
        get
        {
          // Casting an int to an enum does not check whether the value is defined. A stored value
          // with no matching member is returned as an undefined enum value, not rejected.
          return (CMMXBaseVarsT.BrakeChopperThresholdEnum)base.Value;
        }
        set
        {
          // The setter writes the enum's underlying int unchecked. A value outside the entry list
          // is caught only by the IsEnumValue validator, and only while validators are active.
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          // This gives raw access with no enum cast. It can read or store numbers that have no
          // entry in EnumEntries.
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeConfigurationOptionSlotT'.
    /// </summary>
    public class TypeConfigurationOptionSlotT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeConfigurationOptionSlotT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        // No SetValue follows in this constructor, so no default selection is set here. The
        // starting value is the one IntVar gives, unlike the brake chopper and load voltage types.
        tmp_0.Add("Configuration_OptionSlot_Invalid", (int)0x0);
        tmp_0.Add("Configuration_OptionSlot_Empty", (int)0xFFFF);
        tmp_0.Add("Configuration_OptionSlot_Profibus", (int)0x200);
        tmp_0.Add("Configuration_OptionSlot_DeviceNet", (int)0x230);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeConfigurationOptionSlotT(TypeConfigurationOptionSlotT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeConfigurationOptionSlotT(TypeConfigurationOptionSlotT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.ConfigurationOptionSlotEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.ConfigurationOptionSlotEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeConfigurationLoadVoltageT'.
    /// </summary>
    public class TypeConfigurationLoadVoltageT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeConfigurationLoadVoltageT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("Configuration_LoadVoltage_24", (int)0x180000);
        tmp_0.Add("Configuration_LoadVoltage_48", (int)0x300000);
 
        EnumEntries = tmp_0;

        // The default "0x300000" matches the Configuration_LoadVoltage_48 entry. Keep the two in
        // step so that the initial value passes IsEnumValue.
        SetValue("0x300000", null);
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeConfigurationLoadVoltageT(TypeConfigurationLoadVoltageT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeConfigurationLoadVoltageT(TypeConfigurationLoadVoltageT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

      // This validator runs only when validators are not deactivated and
      // Cmmx.PluginConfiguration.LoadVoltageSupported is true. When load voltage is unsupported,
      // any stored value is accepted.
      AddValidator(new Validator
        ("IsEnumValue(this)",
        "InvalidSelection",  // error text PRM
        "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.PluginConfiguration.LoadVoltageSupported}",
        true,  // break on error
        calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.ConfigurationLoadVoltageEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.ConfigurationLoadVoltageEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeEnableLogicT'.
    /// </summary>
    public class TypeEnableLogicT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeEnableLogicT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("EnableLogicIO", (int)0x0);
        tmp_0.Add("EnableLogicSerial", (int)0x1);
        tmp_0.Add("EnableLogicCanOpen", (int)0x2);
        tmp_0.Add("EnableLogicProfibus", (int)0x3);
        // The values are not contiguous: 4 and 5 have no entry. IsEnumValue therefore rejects them
        // even though they lie between defined values.
        tmp_0.Add("EnableLogicDeviceNet", (int)0x6);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeEnableLogicT(TypeEnableLogicT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeEnableLogicT(TypeEnableLogicT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.EnableLogicEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.EnableLogicEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeConfigurationSwitchTypeT'.
    /// </summary>
    public class TypeConfigurationSwitchTypeT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeConfigurationSwitchTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        // Closed is 0x4, not 0x1. Values 1 to 3 are not valid selections.
        tmp_0.Add("Configuration_SwitchType_Open", (int)0x0);
        tmp_0.Add("Configuration_SwitchType_Closed", (int)0x4);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeConfigurationSwitchTypeT(TypeConfigurationSwitchTypeT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeConfigurationSwitchTypeT(TypeConfigurationSwitchTypeT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.ConfigurationSwitchTypeEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.ConfigurationSwitchTypeEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeApplicationDataOrientationT'.
    /// </summary>
    public class TypeApplicationDataOrientationT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeApplicationDataOrientationT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        // Vertical is 0x4, so only 0 and 4 pass IsEnumValue.
        tmp_0.Add("ApplicationData_Orientation_Horizontal", (int)0x0);
        tmp_0.Add("ApplicationData_Orientation_Vertical", (int)0x4);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeApplicationDataOrientationT(TypeApplicationDataOrientationT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeApplicationDataOrientationT(TypeApplicationDataOrientationT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.ApplicationDataOrientationEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.ApplicationDataOrientationEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeDigitalInputFunctionT'.
    /// </summary>
    public class TypeDigitalInputFunctionT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeDigitalInputFunctionT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("DigitalInputFunction_Deactivated", (int)0x0);
        tmp_0.Add("DigitalInputFunction_RecordSelection0", (int)0x1);
        tmp_0.Add("DigitalInputFunction_RecordSelection1", (int)0x2);
        tmp_0.Add("DigitalInputFunction_RecordSelection2", (int)0x3);
        tmp_0.Add("DigitalInputFunction_RecordSelection3", (int)0x4);
        tmp_0.Add("DigitalInputFunction_RecordSelection4", (int)0x5);
        tmp_0.Add("DigitalInputFunction_RecordSelection5", (int)0x6);
        tmp_0.Add("DigitalInputFunction_EnablePower", (int)0x7);
        tmp_0.Add("DigitalInputFunction_EnableControl", (int)0x8);
        tmp_0.Add("DigitalInputFunction_LimitSwitch0", (int)0x9);
        tmp_0.Add("DigitalInputFunction_LimitSwitch1", (int)0xA);
        tmp_0.Add("DigitalInputFunction_Stop", (int)0xB);
        tmp_0.Add("DigitalInputFunction_ModeSelect0", (int)0xC);
        tmp_0.Add("DigitalInputFunction_ModeSelect1", (int)0xD);
        tmp_0.Add("DigitalInputFunction_StartCourseProgram", (int)0xE);
        tmp_0.Add("DigitalInputFunction_Teach", (int)0xF);
        tmp_0.Add("DigitalInputFunction_StartPositioning", (int)0x10);
        tmp_0.Add("DigitalInputFunction_JogPositive", (int)0x11);
        tmp_0.Add("DigitalInputFunction_JogNegative", (int)0x12);
        tmp_0.Add("DigitalInputFunction_Next1", (int)0x13);
        tmp_0.Add("DigitalInputFunction_Next2", (int)0x14);
        tmp_0.Add("DigitalInputFunction_ActivateSync", (int)0x15);
        tmp_0.Add("DigitalInputFunction_StartSync", (int)0x16);
        tmp_0.Add("DigitalInputFunction_AnalogInput", (int)0x17);
        tmp_0.Add("DigitalInputFunction_AnalogInputGround", (int)0x18);
        tmp_0.Add("DigitalInputFunction_HaltCourseProgram", (int)0x19);
        tmp_0.Add("DigitalInputFunction_CLK24", (int)0x1A);
        tmp_0.Add("DigitalInputFunction_DIR24", (int)0x1B);
        tmp_0.Add("DigitalInputFunction_FlyingMeasure", (int)0x1C);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeDigitalInputFunctionT(TypeDigitalInputFunctionT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeDigitalInputFunctionT(TypeDigitalInputFunctionT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.DigitalInputFunctionEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.DigitalInputFunctionEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeSetpointFunctionT'.
    /// </summary>
    public class TypeSetpointFunctionT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeSetpointFunctionT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("SetpointFunctionInactive", (int)0x0);
        tmp_0.Add("SetpointFunctionAnalogIn", (int)0x1);
        // Value 2 has no entry, so it fails IsEnumValue even though 1 and 3 are valid.
        tmp_0.Add("SetpointFunctionSerial", (int)0x3);
        tmp_0.Add("SetpointFunctionCanOpen", (int)0x4);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeSetpointFunctionT(TypeSetpointFunctionT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeSetpointFunctionT(TypeSetpointFunctionT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.SetpointFunctionEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.SetpointFunctionEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeAnalogOutFunctionT'.
    /// </summary>
    public class TypeAnalogOutFunctionT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeAnalogOutFunctionT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        // These codes are sparse and not in numeric order. Membership in this list, not the
        // position of an entry, decides what IsEnumValue accepts.
        tmp_0.Add("Interface_AnalogOutput_Function_SpeedSetpoint", (int)0xE0);
        tmp_0.Add("Interface_AnalogOutput_Function_SpeedActualValueRaw", (int)0xE1);
        tmp_0.Add("Interface_AnalogOutput_Function_SpeedActualValueFiltered", (int)0x100);
        tmp_0.Add("Interface_AnalogOutput_Function_PositionSetpoint", (int)0x130);
        tmp_0.Add("Interface_AnalogOutput_Function_PositionActualValue", (int)0x110);
        tmp_0.Add("Interface_AnalogOutput_Function_ActiveCurrentSetpoint", (int)0xC2);
        tmp_0.Add("Interface_AnalogOutput_Function_ActiveCurrentActualValue", (int)0xC0);
        tmp_0.Add("Interface_AnalogOutput_Function_ReactiveCurrentSetpoint", (int)0xC3);
        tmp_0.Add("Interface_AnalogOutput_Function_ReactiveCurrentActualValue", (int)0xC1);
        tmp_0.Add("Interface_AnalogOutput_Function_PhaseCurrentU", (int)0x80);
        tmp_0.Add("Interface_AnalogOutput_Function_PhaseCurrentV", (int)0x81);
        tmp_0.Add("Interface_AnalogOutput_Function_RotorPosition", (int)0xA0);
        tmp_0.Add("Interface_AnalogOutput_Function_FollowingError", (int)0x137);
        tmp_0.Add("Interface_AnalogOutput_Function_DCBusVoltage", (int)0x82);
        tmp_0.Add("Interface_AnalogOutput_Function_FixedVoltageValue", (int)0x40);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeAnalogOutFunctionT(TypeAnalogOutFunctionT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeAnalogOutFunctionT(TypeAnalogOutFunctionT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.AnalogOutFunctionEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.AnalogOutFunctionEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeDigitalOutFunctionT'.
    /// </summary>
    public class TypeDigitalOutFunctionT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeDigitalOutFunctionT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("DigitalOutFunctionOff", (int)0x0);
        tmp_0.Add("DigitalOutFunctionOutputStageActive", (int)0x1);
        tmp_0.Add("DigitalOutFunctionI2TServomotor", (int)0x2);
        tmp_0.Add("DigitalOutFunctionWarning", (int)0x3);
        tmp_0.Add("DigitalOutFunctionFollowingError", (int)0x4);
        tmp_0.Add("DigitalOutFunctionRemainingDistanceMessage", (int)0x5);
        tmp_0.Add("DigitalOutFunctionTargetReached", (int)0x6);
        tmp_0.Add("DigitalOutFunctionHomingModeComplete", (int)0x7);
        // Value 0x8 is absent from this list, so it fails validation.
        tmp_0.Add("DigitalOutFunctionDeclaredSpeedAchieved", (int)0x9);
        tmp_0.Add("DigitalOutFunctionError", (int)0xA);
        tmp_0.Add("DigitalOutFunctionPositioningStarted", (int)0xB);
        tmp_0.Add("DigitalOutFunctionTargetVelocityReached", (int)0xD);
        tmp_0.Add("DigitalOutFunctionZeroVelocityReached", (int)0xE);
        tmp_0.Add("DigitalOutFunctionTargetPositionReached", (int)0xF);
        tmp_0.Add("DigitalOutFunctionEnableGranted", (int)0x10);
        tmp_0.Add("DigitalOutFunctionSecureHalteActive", (int)0x11);
        tmp_0.Add("DigitalOutFunctionAcknowledgeTeach", (int)0x32);
        tmp_0.Add("DigitalOutFunctionAcknowledgeStart", (int)0x33);
        // On (0xC) is added last here. In the Sync variant it sits in numeric order, so the list
        // order differs between the two types.
        tmp_0.Add("DigitalOutFunctionOn", (int)0xC);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeDigitalOutFunctionT(TypeDigitalOutFunctionT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeDigitalOutFunctionT(TypeDigitalOutFunctionT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.DigitalOutFunctionEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.DigitalOutFunctionEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for Variant Variable type: 'TypeDigitalOutFunctionSyncT'.
    /// </summary>
    public class TypeDigitalOutFunctionSyncT : IntVar
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeDigitalOutFunctionSyncT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        ParaEnum tmp_0 = new ParaEnum(false);
        tmp_0.Add("DigitalOutFunctionOff", (int)0x0);
        tmp_0.Add("DigitalOutFunctionOutputStageActive", (int)0x1);
        tmp_0.Add("DigitalOutFunctionI2TServomotor", (int)0x2);
        tmp_0.Add("DigitalOutFunctionWarning", (int)0x3);
        tmp_0.Add("DigitalOutFunctionFollowingError", (int)0x4);
        tmp_0.Add("DigitalOutFunctionRemainingDistanceMessage", (int)0x5);
        tmp_0.Add("DigitalOutFunctionTargetReached", (int)0x6);
        tmp_0.Add("DigitalOutFunctionHomingModeComplete", (int)0x7);
        tmp_0.Add("DigitalOutFunctionDeclaredSpeedAchieved", (int)0x9);
        tmp_0.Add("DigitalOutFunctionError", (int)0xA);
        tmp_0.Add("DigitalOutFunctionPositioningStarted", (int)0xB);
        tmp_0.Add("DigitalOutFunctionOn", (int)0xC);
        tmp_0.Add("DigitalOutFunctionTargetVelocityReached", (int)0xD);
        tmp_0.Add("DigitalOutFunctionZeroVelocityReached", (int)0xE);
        // In this Sync list, 0xF means PositionSynchron. In TypeDigitalOutFunctionT, the same
        // number 0xF means TargetPositionReached. Raw values therefore have different meanings
        // depending on which of the two types holds them.
        tmp_0.Add("DigitalOutFunctionPositionSynchron", (int)0xF);
        tmp_0.Add("DigitalOutFunctionEnableGranted", (int)0x10);
        tmp_0.Add("DigitalOutFunctionSecureHalteActive", (int)0x11);
        tmp_0.Add("DigitalOutFunctionAcknowledgeTeach", (int)0x32);
        tmp_0.Add("DigitalOutFunctionAcknowledgeStart", (int)0x33);
 
        EnumEntries = tmp_0;
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeDigitalOutFunctionSyncT(TypeDigitalOutFunctionSyncT source)
        : base(source)
      {
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeDigitalOutFunctionSyncT(TypeDigitalOutFunctionSyncT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        AddValidator(new Validator
          ("IsEnumValue(this)",
          "InvalidSelection",  // error text PRM
          "!{Cmmx.Configuration.DeactivateValidator}",
          true,  // break on error
          calcFactory));
      }

      /// <summary>Provides access to value attribute as enum.</summary>
      public CMMXBaseVarsT.DigitalOutFunctionSyncEnum Value
      {
        get
        {
          return (CMMXBaseVarsT.DigitalOutFunctionSyncEnum)base.Value;
        }
        set
        {
          base.Value = (int)value;
        }
      }

      /// <summary>Provides access to value attribute as int.</summary>
      public int IntValue
      {
        get
        {
          return base.Value;
        }
        set
        {
          base.Value = value;
        }
      }

    }

    /// <summary>
    /// Variable node for type: 'TypeDigitalOutOptionCardT'.
    /// </summary>
    public partial class TypeDigitalOutOptionCardT 
      : GenBaseComplexVar
      , ITypeDigitalOutOptionCardT
    {
      private Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT function;
      private Zallevia.EditorSDK.Data.BoolVar otherAxis;

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="varFactory">is a variant factory used to create variants</param>
      public TypeDigitalOutOptionCardT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;

        // members
        Add(function = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT("Function", varFactory));

        // DefaultSaveData is set on otherAxis itself, as well as on the container a few lines
        // above.
        Add(otherAxis = new Zallevia.EditorSDK.Data.BoolVar("OtherAxis"));
          this.otherAxis.DefaultSaveData = true;
        Fixed = true;  // Variable cannot be renamed.
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      public TypeDigitalOutOptionCardT(TypeDigitalOutOptionCardT source)
        : base(source)
      {
        // The base copy constructor never assigns this class's fields. Without this call, function
        // and otherAxis would stay null in the copy.
        SetFields();
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="source">is the variable to copy from</param>
      /// <param name="beginInit">true if variable is layouted</param>
      /// <param name="excludeExpressions">true if cloned instance doesn't
      /// contain expressions</param>
      protected TypeDigitalOutOptionCardT(TypeDigitalOutOptionCardT source,
        bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        // Clones also need their fields re-bound to the cloned members. Otherwise the fields would
        // still be null, the same as in the public copy constructor.
        SetFields();
      }

      /// <summary>
      /// Set or validate all child variable values.
      /// </summary>
      /// <param name="calcFactory">is a calculator factory used to create calculators that set/validate values
      /// during Init-stage.
      /// </param>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
      }

      /// <summary>
      /// Reach the inner variables for possible later access.
      /// </summary>
      private void SetFields()
      { // copy reference of server variables.
        // The keys "Function" and "OtherAxis" must match the names passed in the constructor. The
        // casts must match the types added there.
        function = (Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT)Members["Function"];
        otherAxis = (Zallevia.EditorSDK.Data.BoolVar)Members["OtherAxis"];
      }
    }
  }
}
