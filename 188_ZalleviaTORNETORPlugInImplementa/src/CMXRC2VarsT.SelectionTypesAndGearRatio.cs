/*
 * Defines the typed parameter variables nested in CMXRC2VarsT. Most of them are IntVar subclasses
 * that build a ParaEnum of label and integer pairs in their constructor, sometimes pick a starting
 * entry with SetValue, and expose the stored int both raw and cast to a matching enum. The
 * composite types derive from GenBaseComplexVar: they add named child variables and then set
 * Fixed, while their copy constructors rebind the private fields by looking those children up in
 * Members by name. TypeGearRatioT also attaches positivity validators in DoInit. The
 * TypeAxisParametersT fields are declared with several of these types.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  // ################################################################
  public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
  {
    #region AxisPara1

    /// <summary>
    /// Integer variable limited to two labelled entries, LIN = 0 and ROT = 1, read back as
    /// AxisTypeEnum.
    /// </summary>
    public class TypeAxisTypeT : Zallevia.EditorSDK.Data.IntVar
    {
      /// <summary>
      /// Turns on default saving and installs the entry list; no SetValue call follows, so the
      /// starting value is whatever IntVar itself gives.
      /// </summary>
      public TypeAxisTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("LIN", 0);
        enumEntries.Add("ROT", 1);
        EnumEntries = enumEntries;
      }
      /// <summary>
      /// Copy constructor; this class holds no fields of its own, so forwarding to IntVar is all
      /// that is needed.
      /// </summary>
      public TypeAxisTypeT(TypeAxisTypeT source)
        : base(source)
      {
      }
      /// <summary>
      /// Copy variant that passes the beginInit and excludeExpressions flags through to IntVar
      /// unchanged.
      /// </summary>
      protected TypeAxisTypeT(TypeAxisTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      /// <summary>
      /// Casts the stored int to AxisTypeEnum; a C# enum cast never throws, so a stored 7 comes
      /// back as an undefined AxisTypeEnum value rather than an error.
      /// </summary>
      public AxisTypeEnum Value
      {
        get { return (AxisTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      /// <summary>
      /// Raw view of the same stored number, e.g. 1 when ROT is selected, for code that needs the
      /// integer instead of the enum.
      /// </summary>
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    #region AxisPara2

    /// <summary>
    /// Two-entry selection, CyclicIO = 0 and Acyclic = 1, read back as PeripheralDeviceTypeEnum.
    /// </summary>
    public class TypePeripheralDeviceTypeT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypePeripheralDeviceTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("CyclicIO", 0);
        enumEntries.Add("Acyclic", 1);
        EnumEntries = enumEntries;
      }
      public TypePeripheralDeviceTypeT(TypePeripheralDeviceTypeT source)
        : base(source)
      {
      }
      protected TypePeripheralDeviceTypeT(TypePeripheralDeviceTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public PeripheralDeviceTypeEnum Value
      {
        get { return (PeripheralDeviceTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Selection among eight labelled I/O-count entries, read back as PeripheralIOCountEnum.
    /// </summary>
    public class TypePeripheralIOCountT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypePeripheralIOCountT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        // Entry numbers are not consecutive, so enum members must carry exactly these integers for
        // the Value cast to land on named members.
        enumEntries.Add("Peripherals_IOCount_0I16Q", 10016);
        enumEntries.Add("Peripherals_IOCount_0I32Q", 10032);
        enumEntries.Add("Peripherals_IOCount_16I0Q", 11600);
        enumEntries.Add("Peripherals_IOCount_16I16Q", 11616);
        enumEntries.Add("Peripherals_IOCount_16I32Q", 11632);
        enumEntries.Add("Peripherals_IOCount_32I0Q", 13200);
        enumEntries.Add("Peripherals_IOCount_32I16Q", 13216);
        enumEntries.Add("Peripherals_IOCount_32I32Q", 13232);
        EnumEntries = enumEntries;
        // Starts at 11600, the Peripherals_IOCount_16I0Q entry; the value is written as text, so
        // if the entry numbers change this literal must change with them.
        SetValue("11600", null);
      }
      public TypePeripheralIOCountT(TypePeripheralIOCountT source)
        : base(source)
      {
      }
      protected TypePeripheralIOCountT(TypePeripheralIOCountT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      /// <summary>
      /// A stored 11632 reads back as whichever PeripheralIOCountEnum member has that integer.
      /// </summary>
      public PeripheralIOCountEnum Value
      {
        get { return (PeripheralIOCountEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    #region Encoder1

    public class TypeEncoderLatchInputTypeT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeEncoderLatchInputTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        // Entries may be negative; -1 is the entry labelled Encoder_LatchInputType_Invalid, next
        // to Sink = 0 and Source = 1.
        enumEntries.Add("Encoder_LatchInputType_Invalid", -1);
        enumEntries.Add("Encoder_LatchInputType_Sink", 0);
        enumEntries.Add("Encoder_LatchInputType_Source", 1);
        EnumEntries = enumEntries;
      }
      public TypeEncoderLatchInputTypeT(TypeEncoderLatchInputTypeT source)
        : base(source)
      {
      }
      protected TypeEncoderLatchInputTypeT(TypeEncoderLatchInputTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      /// <summary>
      /// The cast passes -1 through as well, so callers can see the Invalid entry through the enum.
      /// </summary>
      public EncoderLatchInputTypeEnum Value
      {
        get { return (EncoderLatchInputTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    #region TemperatureSensor

    /// <summary>
    /// Three-entry selection numbered from 1, not 0, read back as TemperatureOperatingModeEnum.
    /// </summary>
    public class TypeTemperatureOperatingModeT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeTemperatureOperatingModeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("TemperatureOperatingMode_InternalReference", 1);
        enumEntries.Add("TemperatureOperatingMode_ExternalReference", 2);
        enumEntries.Add("TemperatureOperatingMode_Microvolt", 3);
        EnumEntries = enumEntries;
        // Picks 1, the InternalReference entry, so a new variable starts on a listed entry rather
        // than on the IntVar default.
        SetValue("1", null);
      }
      public TypeTemperatureOperatingModeT(TypeTemperatureOperatingModeT source)
        : base(source)
      {
      }
      protected TypeTemperatureOperatingModeT(TypeTemperatureOperatingModeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public TemperatureOperatingModeEnum Value
      {
        get { return (TemperatureOperatingModeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Sensor selection with entries J = 1, K = 2 and L = 3.
    /// </summary>
    public class TypeTemperatureSensorTypeT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeTemperatureSensorTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("Temperature_SensorType_J", 1);
        enumEntries.Add("Temperature_SensorType_K", 2);
        enumEntries.Add("Temperature_SensorType_L", 3);
        EnumEntries = enumEntries;
        // Starts at 1, the entry labelled Temperature_SensorType_J.
        SetValue("1", null);
      }
      public TypeTemperatureSensorTypeT(TypeTemperatureSensorTypeT source)
        : base(source)
      {
      }
      protected TypeTemperatureSensorTypeT(TypeTemperatureSensorTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public TemperatureSensorTypeEnum Value
      {
        get { return (TemperatureSensorTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    #region Encoder2

    /// <summary>
    /// Each entry's integer equals the number in its label suffix, so a stored 500 is the
    /// Encoder2_Baudrate_500 entry.
    /// </summary>
    public class TypeEncoder2BaudrateT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeEncoder2BaudrateT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("Encoder2_Baudrate_125", 125);
        enumEntries.Add("Encoder2_Baudrate_250", 250);
        enumEntries.Add("Encoder2_Baudrate_500", 500);
        enumEntries.Add("Encoder2_Baudrate_1000", 1000);
        EnumEntries = enumEntries;
        // Starts at 125, the first and lowest entry in the list.
        SetValue("125", null);
      }
      public TypeEncoder2BaudrateT(TypeEncoder2BaudrateT source)
        : base(source)
      {
      }
      protected TypeEncoder2BaudrateT(TypeEncoder2BaudrateT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public Encoder2BaudrateEnum Value
      {
        get { return (Encoder2BaudrateEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Two-entry choice: binary = 0, grey = 1; no starting value is set here.
    /// </summary>
    public class TypeEncoder2DataCodeT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeEncoder2DataCodeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("Encoder2_DataCode_binary", 0);
        enumEntries.Add("Encoder2_DataCode_grey", 1);
        EnumEntries = enumEntries;
      }
      public TypeEncoder2DataCodeT(TypeEncoder2DataCodeT source)
        : base(source)
      {
      }
      protected TypeEncoder2DataCodeT(TypeEncoder2DataCodeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public Encoder2DataCodeEnum Value
      {
        get { return (Encoder2DataCodeEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Two-entry choice: msb = 0, lsb = 1, read back as Encoder2BitOrderEnum.
    /// </summary>
    public class TypeEncoder2BitOrderT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeEncoder2BitOrderT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("Encoder2_BitOrder_msb", 0);
        enumEntries.Add("Encoder2_BitOrder_lsb", 1);
        EnumEntries = enumEntries;
      }
      public TypeEncoder2BitOrderT(TypeEncoder2BitOrderT source)
        : base(source)
      {
      }
      protected TypeEncoder2BitOrderT(TypeEncoder2BitOrderT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public Encoder2BitOrderEnum Value
      {
        get { return (Encoder2BitOrderEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    #region Diagnosis

    /// <summary>
    /// Six entries numbered 0 to 5 in list order; no SetValue call, so no entry is chosen
    /// explicitly at construction.
    /// </summary>
    public class TypeLanguageT : Zallevia.EditorSDK.Data.IntVar
    {
      public TypeLanguageT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
        enumEntries.Add("Language_en", 0);
        enumEntries.Add("Language_de", 1);
        enumEntries.Add("Language_it", 2);
        enumEntries.Add("Language_zh", 3);
        enumEntries.Add("Language_fr", 4);
        enumEntries.Add("Language_es", 5);
        EnumEntries = enumEntries;
      }
      public TypeLanguageT(TypeLanguageT source)
        : base(source)
      {
      }
      protected TypeLanguageT(TypeLanguageT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      public LanguageEnum Value
      {
        get { return (LanguageEnum)base.Value; }
        set { base.Value = (int)value; }
      }
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion

    /// <summary>
    /// Composite ratio variable with numerator, denominator, a readable text and a Boolean member
    /// that carries the validity checks.
    /// </summary>
    public class TypeGearRatioT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeGearRatioT
    {
      #region Fields

      /// <summary>
      /// Its value is never set in this class; it exists as the holder for the two validators
      /// attached in DoInit.
      /// </summary>
      private Zallevia.EditorSDK.Data.BoolVar validDummy;
      private Zallevia.EditorSDK.Data.IntVar numerator;
      private Zallevia.EditorSDK.Data.IntVar denominator;
      private Zallevia.EditorSDK.Data.StringVar readableFactor;

      #endregion

      #region Constructors

      /// <summary>
      /// Builds the four members in a fixed order, adjusts their save settings, then locks the
      /// member set.
      /// </summary>
      public TypeGearRatioT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        // Each member is added under the name that SetFields later looks up, so renaming one
        // string without the other breaks copying.
        base.Add(validDummy = new Zallevia.EditorSDK.Data.BoolVar("ValidDummy"));
        base.Add(numerator = new Zallevia.EditorSDK.Data.IntVar("Numerator"));
        base.Add(denominator = new Zallevia.EditorSDK.Data.IntVar("Denominator"));
        base.Add(readableFactor = new Zallevia.EditorSDK.Data.StringVar("ReadableFactor"));

        // ReadableFactor also gets SaveMode Save, which none of the other three members receive
        // here.
        readableFactor.DefaultSaveData = true;
        readableFactor.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Save;
        denominator.DefaultSaveData = true;
        // Denominator starts at 1, so a fresh ratio reads n/1 and the Denominator > 0 check passes
        // from the start; Numerator gets no starting value.
        denominator.SetValue("1", null);
        numerator.DefaultSaveData = true;
        validDummy.DefaultSaveData = true;
        // Fixed is set only after all four Add calls have run.
        base.Fixed = true;
      }

      /// <summary>
      /// The base copy constructor copies the members, but these private fields are still null
      /// afterwards, so SetFields must run before any interface property is read.
      /// </summary>
      public TypeGearRatioT(TypeGearRatioT source) 
        : base(source) 
      {
        SetFields();
      }

      /// <summary>
      /// Same rebinding as the public copy constructor, for the flagged copy path.
      /// </summary>
      protected TypeGearRatioT(TypeGearRatioT source, bool beginInit, bool excludeExpressions) 
        : base(source, beginInit, excludeExpressions) 
      {
        SetFields();
      }

      /// <summary>
      /// Base initialization runs first, then two validators go onto ValidDummy; the braced names
      /// refer to the sibling members, so 3/2 passes both checks while 0/5 or 3/0 fails one.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
        validDummy.AddValidator(new Zallevia.EditorSDK.Data.Validator("{Numerator} > 0", "", null, true, calcFactory));
        validDummy.AddValidator(new Zallevia.EditorSDK.Data.Validator("{Denominator} > 0", "", null, true, calcFactory));
      }

      /// <summary>
      /// Rebinds each field to the copied member of the same name; a member of another type under
      /// that name makes the cast throw InvalidCastException.
      /// </summary>
      private void SetFields()
      {
        validDummy = (Zallevia.EditorSDK.Data.BoolVar)Members["ValidDummy"];
        numerator = (Zallevia.EditorSDK.Data.IntVar)Members["Numerator"];
        denominator = (Zallevia.EditorSDK.Data.IntVar)Members["Denominator"];
        readableFactor = (Zallevia.EditorSDK.Data.StringVar)Members["ReadableFactor"];
      }

      #endregion

      #region Properties

      /// <summary>
      /// Explicit interface implementations: the members are reachable only through an
      /// ITypeGearRatioT reference, not through the class type.
      /// </summary>
      Zallevia.EditorSDK.Data.BoolVar ITypeGearRatioT.ValidDummy
      {
        get { return validDummy; }
      }

      Zallevia.EditorSDK.Data.IntVar ITypeGearRatioT.Numerator
      {
        get { return numerator; }
      }

      Zallevia.EditorSDK.Data.IntVar ITypeGearRatioT.Denominator
      {
        get { return denominator; }
      }

      Zallevia.EditorSDK.Data.StringVar ITypeGearRatioT.ReadableFactor
      {
        get { return readableFactor; }
      }

      #endregion
                 
      #region Methods

      /// <summary>
      /// Returns this object itself, so code holding only the interface can get the concrete
      /// TypeGearRatioT back.
      /// </summary>
      TypeGearRatioT ITypeGearRatioT.GetVar()
      {
        return this;
      }

      #endregion
    }

    /// <summary>
    /// Two-member ratio without the validity holder, the readable text or any validators.
    /// </summary>
    public class TypeGearRatioSimpleT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeGearRatioSimpleT
    {
      #region Fields

      private Zallevia.EditorSDK.Data.IntVar numerator;
      private Zallevia.EditorSDK.Data.IntVar denominator;

      #endregion

      #region Constructors

      /// <summary>
      /// Unlike TypeGearRatioT, Denominator gets no starting value here, so nothing in this class
      /// keeps it away from zero.
      /// </summary>
      public TypeGearRatioSimpleT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
        : base(name)
      {
        base.DefaultSaveData = true;
        base.Add(numerator = new Zallevia.EditorSDK.Data.IntVar("Numerator"));
        base.Add(denominator = new Zallevia.EditorSDK.Data.IntVar("Denominator"));

        denominator.DefaultSaveData = true;
        numerator.DefaultSaveData = true;
        // Locks the member set after both Add calls.
        base.Fixed = true;
      }

      /// <summary>
      /// SetFields rebinds the two fields to the copied members, which the base copy constructor
      /// leaves unassigned here.
      /// </summary>
      public TypeGearRatioSimpleT(TypeGearRatioSimpleT source)
        : base(source)
      {
        SetFields();
      }

      protected TypeGearRatioSimpleT(TypeGearRatioSimpleT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Adds nothing beyond base initialization; no range checks are attached to either member.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
      }

      /// <summary>
      /// The lookup names must match those passed to the IntVar constructors above.
      /// </summary>
      private void SetFields()
      {
        numerator = (Zallevia.EditorSDK.Data.IntVar)Members["Numerator"];
        denominator = (Zallevia.EditorSDK.Data.IntVar)Members["Denominator"];
      }

      #endregion

      #region Properties

      /// <summary>
      /// Reachable only through ITypeGearRatioSimpleT, like the other explicit members below.
      /// </summary>
      Zallevia.EditorSDK.Data.IntVar ITypeGearRatioSimpleT.Numerator
      {
        get { return numerator; }
      }

      Zallevia.EditorSDK.Data.IntVar ITypeGearRatioSimpleT.Denominator
      {
        get { return denominator; }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Returns this object for callers that hold only the interface.
      /// </summary>
      TypeGearRatioSimpleT ITypeGearRatioSimpleT.GetVar()
      {
        return this;
      }

      #endregion
    }

    /// <summary>
    /// Composite of three enumerated integer members named CMMPAS, CMMSAS and CMMSST, each with its
    /// own entry values.
    /// </summary>
    public class TypeControllerConversionFactorsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeControllerConversionFactorsT
    {
      #region Fields

      /// <summary>
      /// The three enums share member names, but VelocityFactor is 4096 here and 1 in the other
      /// two; InvalidEnumEntry = 0 is never added to any entry list.
      /// </summary>
      public enum CMMPASEnum
      {
        InvalidEnumEntry          = 0,
        PositionResolution        = 65536,
        VelocityFactor            = 4096,
        AccelerationFactor        = 256
      }
      public enum CMMSASEnum
      {
        InvalidEnumEntry          = 0,
        PositionResolution        = 65536,
        VelocityFactor            = 1,
        AccelerationFactor        = 256
      }
      public enum CMMSSTEnum
      {
        InvalidEnumEntry          = 0,
        PositionResolution        = 65536,
        VelocityFactor            = 1,
        AccelerationFactor        = 256
      }

      /// <summary>
      /// Entry list built from CMMPASEnum, so a change to an enum constant changes the selectable
      /// integer too.
      /// </summary>
      public class CMMPAST : Zallevia.EditorSDK.Data.IntVar
      {
        public CMMPAST(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
          :
          base(name)
        {
          base.DefaultSaveData = true;
          Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
          // The (int) casts take the integers from the enum, keeping the entries in step with
          // CMMPASEnum.
          enumEntries.Add("PositionResolution", (int)CMMPASEnum.PositionResolution);
          enumEntries.Add("VelocityFactor", (int)CMMPASEnum.VelocityFactor);
          enumEntries.Add("AccelerationFactor", (int)CMMPASEnum.AccelerationFactor);
          EnumEntries = enumEntries;
          // Starts at 65536, the PositionResolution entry; this literal is not tied to the enum,
          // so changing PositionResolution would leave the start value off the list.
          SetValue("65536", null);
        }
        public CMMPAST(CMMPAST source)
          :
          base(source)
        {
        }
        protected CMMPAST(CMMPAST source, bool beginInit, bool excludeExpressions)
          :
          base(source, beginInit, excludeExpressions)
        {
        }
        /// <summary>
        /// A stored 4096 reads as VelocityFactor and 256 as AccelerationFactor; 0 reads as
        /// InvalidEnumEntry.
        /// </summary>
        public CMMPASEnum Value
        {
          get { return (CMMPASEnum)base.Value; }
          set { base.Value = (int)value; }
        }
        public int IntValue
        {
          get { return base.Value; }
          set { base.Value = value; }
        }
      }

      /// <summary>
      /// Same shape as CMMPAST but driven by CMMSASEnum, where VelocityFactor is 1.
      /// </summary>
      public class CMMSAST : Zallevia.EditorSDK.Data.IntVar
      {
        public CMMSAST(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
          :
          base(name)
        {
          base.DefaultSaveData = true;
          Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
          enumEntries.Add("PositionResolution", (int)CMMSASEnum.PositionResolution);
          enumEntries.Add("VelocityFactor", (int)CMMSASEnum.VelocityFactor);
          enumEntries.Add("AccelerationFactor", (int)CMMSASEnum.AccelerationFactor);
          EnumEntries = enumEntries;
          // 65536 is the PositionResolution entry here as well.
          SetValue("65536", null);
        }

        public CMMSAST(CMMSAST source)
          :
          base(source)
        {
        }

        protected CMMSAST(CMMSAST source, bool beginInit, bool excludeExpressions)
          :
          base(source, beginInit, excludeExpressions)
        {
        }
        /// <summary>
        /// A stored 1 reads as VelocityFactor, while 4096, valid for CMMPAST, is an undefined
        /// CMMSASEnum value.
        /// </summary>
        public CMMSASEnum Value
        {
          get { return (CMMSASEnum)base.Value; }
          set { base.Value = (int)value; }
        }
        public int IntValue
        {
          get { return base.Value; }
          set { base.Value = value; }
        }
      }

      /// <summary>
      /// Same entries and values as CMMSAST, but typed against CMMSSTEnum so the two stay separate
      /// types.
      /// </summary>
      public class CMMSSTT : Zallevia.EditorSDK.Data.IntVar
      {
        public CMMSSTT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
          :
          base(name)
        {
          base.DefaultSaveData = true;
          Zallevia.Common.Parameter.ParaEnum enumEntries = new Zallevia.Common.Parameter.ParaEnum(false);
          enumEntries.Add("PositionResolution", (int)CMMSSTEnum.PositionResolution);
          enumEntries.Add("VelocityFactor", (int)CMMSSTEnum.VelocityFactor);
          enumEntries.Add("AccelerationFactor", (int)CMMSSTEnum.AccelerationFactor);
          EnumEntries = enumEntries;
          // Starts on the PositionResolution entry, like the other two members.
          SetValue("65536", null);
        }
        public CMMSSTT(CMMSSTT source)
          :
          base(source)
        {
        }
        protected CMMSSTT(CMMSSTT source, bool beginInit, bool excludeExpressions)
          :
          base(source, beginInit, excludeExpressions)
        {
        }
        public CMMSSTEnum Value
        {
          get { return (CMMSSTEnum)base.Value; }
          set { base.Value = (int)value; }
        }
        public int IntValue
        {
          get { return base.Value; }
          set { base.Value = value; }
        }
      }

      /// <summary>
      /// Typed fields bound to the three members, either at construction or by SetFields after a
      /// copy.
      /// </summary>
      private CMMPAST cMMPAS;
      private CMMSAST cMMSAS;
      private CMMSSTT cMMSST;

      #endregion

      #region Constructors

      /// <summary>
      /// Each nested member receives the same varFactory, is added under its own name, and the set
      /// is then locked with Fixed.
      /// </summary>
      public TypeControllerConversionFactorsT(string name,
        Zallevia.EditorSDK.Data.VariantFactory varFactory)
        :
        base(name)
      {
        base.DefaultSaveData = true;
        // These names are the keys SetFields uses, so the two places must agree.
        base.Add(cMMPAS = new CMMPAST("CMMPAS", varFactory));
        base.Add(cMMSAS = new CMMSAST("CMMSAS", varFactory));
        base.Add(cMMSST = new CMMSSTT("CMMSST", varFactory));
        base.Fixed = true;
      }

      public TypeControllerConversionFactorsT(TypeControllerConversionFactorsT source)
        :
        base(source)
      {
        // Rebinds the three fields; without it they stay null on a copy.
        SetFields();
      }

      protected TypeControllerConversionFactorsT(TypeControllerConversionFactorsT source,
        bool beginInit, bool excludeExpressions)
        :
        base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Casts to the nested types, so a same-named member of another type throws
      /// InvalidCastException.
      /// </summary>
      private void SetFields()
      {
        cMMPAS = (CMMPAST)Members["CMMPAS"];
        cMMSAS = (CMMSAST)Members["CMMSAS"];
        cMMSST = (CMMSSTT)Members["CMMSST"];
      }

      #endregion

      #region Properties

      /// <summary>
      /// Explicit interface members that hand out the typed member objects rather than their
      /// values.
      /// </summary>
      CMMPAST ITypeControllerConversionFactorsT.CMMPAS
      {
        get { return cMMPAS; }
      }

      CMMSAST ITypeControllerConversionFactorsT.CMMSAS
      {
        get { return cMMSAS; }
      }

      CMMSSTT ITypeControllerConversionFactorsT.CMMSST
      {
        get { return cMMSST; }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Returns this object for callers that hold only ITypeControllerConversionFactorsT.
      /// </summary>
      TypeControllerConversionFactorsT ITypeControllerConversionFactorsT.GetVar()
      {
        return this;
      }

      #endregion
    }

    public partial class TypeAxisParametersT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeAxisParametersT
    {
      #region Fields

      private Zallevia.EditorSDK.Data.StringVar name;
      private Zallevia.EditorSDK.Data.IntVar canID;
      /// <summary>
      /// Declared as TypeAxisTypeT, so reads through Value give AxisTypeEnum instead of a bare int.
      /// </summary>
      private TypeAxisTypeT axisType;
      private Zallevia.EditorSDK.Data.BoolVar simulated;
      private TypeControllerTypeT controllerType;
      private Zallevia.EditorSDK.Data.DoubleVar positionMinimum;
      private Zallevia.EditorSDK.Data.DoubleVar positionMaximum;
      private Zallevia.EditorSDK.Data.DoubleVar velocityMaximum;
      private Zallevia.EditorSDK.Data.DoubleVar accelerationMaximum;
      private Zallevia.EditorSDK.Data.DoubleVar jerkMaximum;
      private Zallevia.EditorSDK.Data.DoubleVar feedFactor;
      /// <summary>
      /// Declared as TypeGearRatioT, which carries the Numerator &gt; 0 and Denominator &gt; 0
      /// checks.
      /// </summary>
      private TypeGearRatioT gearRatio;
      private Zallevia.EditorSDK.Data.DoubleVar reducedVelocity;

      #endregion
    }
  }
}
