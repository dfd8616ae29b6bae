//This is a generated file.

using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	#region Class EXCMVarsT

	/// <summary>
	/// EXCM var class
	/// </summary>
	public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EXCMVarsT"/> class with standard values.
		/// </summary>
		public EXCMVarsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
			: base(name, varFactory)
		{
			// Adding the member through List goes through OnVariableAdded, and that is what fills
			// the cmmoBase field. If the name here changes, the case label there must change with
			// it, or the field stays null.
			List.Add(new CmmoBaseT("CmmoBase", varFactory));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EXCMVarsT"/> class based on an existing instance.
		/// </summary>
		public EXCMVarsT(VariableCollection vars)
			: base(vars)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// This returns null once "CmmoBase" has been removed or the collection cleared, so callers
		/// of the interface must not assume a value.
		/// </summary>
		ICmmoBaseT IEXCMVarsT.CmmoBase { get { return cmmoBase; } }
		CmmoBaseT cmmoBase;
		#endregion Properties

		#region Methods

		/// <summary>
		/// This virtual method is called, when a new variable has been added to the instance.
		/// </summary>
		protected override void OnVariableAdded(Variable var, int index)
		{
			// The base handler runs first so the collection's own bookkeeping is done before the
			// cached reference is updated.
			base.OnVariableAdded(var, index);

			// Update all internal references, to be changed by the user!
			switch (var.Name)
			{
				case "CmmoBase":
					// This is the only place the cmmoBase field is assigned. A variable named
					// "CmmoBase" that is not a CmmoBaseT makes this cast throw an
					// InvalidCastException, so the name and the type must stay in step with the
					// constructor.
					this.cmmoBase = (CmmoBaseT)var;
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// This virtual method is called, when a variable has been removed from the instance.
		/// </summary>
		protected override void OnVariableRemoved(Variable var, int index)
		{
			base.OnVariableRemoved(var, index);

			// Update all internal references, to be changed by the user!
			switch (var.Name)
			{
				case "CmmoBase":
					// The field is cleared so the interface no longer hands out a member that has
					// left the collection.
					this.cmmoBase = null;
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// This virtual method is called, when all variables have been removed from the instance.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// Update all internal references, to be changed by the user!
			this.cmmoBase = null;
		}

		/// <summary>
		/// This returns the same instance, not a copy, so changes made through the result change
		/// this object.
		/// </summary>
		EXCMVarsT IEXCMVarsT.GetVariables()
		{
			return this;
		}
		#endregion Methods

		#region Classes
		/// <summary>
		/// This is a fixed array of 16 integer registers. Each item is a nested ItemT, which is a
		/// different type from the ItemT in Raw32T and Raw64T.
		/// </summary>
		public class Raw16T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw16T
		{
  #region Constructors

  public Raw16T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(
     name,
     new ItemT("Item", varFactory)
 )
  {
   // The array is marked to be saved even while it holds default values.
   DefaultSaveData = true;
   TemplateMember.BeginInit();
   // Items are added in index order, so Item0 is index 0 and Item15 is index 15. The indexer
   // depends on this order.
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
   Add(new ItemT("Item10", varFactory));
   Add(new ItemT("Item11", varFactory));
   Add(new ItemT("Item12", varFactory));
   Add(new ItemT("Item13", varFactory));
   Add(new ItemT("Item14", varFactory));
   Add(new ItemT("Item15", varFactory));
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw16T"/> class based on an existing instance.
		/// </summary>
		public Raw16T(Raw16T source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw16T"/> class based on an existing instance.
		/// </summary>
		protected Raw16T(Raw16T source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

  /// <summary>
  /// Access to element Item by index
  /// </summary>
  ItemT IRaw16T.this[int i]
  {
    // Valid indices are 0 to 15 for an array built by this constructor. The cast succeeds only
    // while members are this class's own ItemT.
    get { return (ItemT)Members[i]; }
  }

  /// <summary>
  /// Get the number of items
  /// </summary>
  int IRaw16T.GetCount()
  {
    // After construction this is 16, unless members are added or removed later.
    return Count;
  }

    /// <summary>
    /// This returns the array itself, so edits made through the interface change these registers.
    /// </summary>
    Raw16T IRaw16T.GetVar()
    {
      return this;
    }

  #endregion Properties
  #region Methods

  #endregion Methods
		#region Classes
		public class ItemT : Zallevia.EditorSDK.Data.IntVar
		{
  #region Constructors

  public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   // Each register is saved even while it holds its default value. The variant factory argument is
   // not used.
   DefaultSaveData = true;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		public ItemT(ItemT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
		}
		#endregion Classes
	}


		/// <summary>
		/// This is a fixed array of 32 integer registers, built the same way as Raw16T but with its
		/// own nested ItemT.
		/// </summary>
		public class Raw32T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw32T
		{
  #region Constructors

  public Raw32T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(
     name,
     new ItemT("Item", varFactory)
 )
  {
   DefaultSaveData = true;
   TemplateMember.BeginInit();
   // The order Item0 to Item31 sets the index of each register, which is 0 to 31.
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
   Add(new ItemT("Item10", varFactory));
   Add(new ItemT("Item11", varFactory));
   Add(new ItemT("Item12", varFactory));
   Add(new ItemT("Item13", varFactory));
   Add(new ItemT("Item14", varFactory));
   Add(new ItemT("Item15", varFactory));
   Add(new ItemT("Item16", varFactory));
   Add(new ItemT("Item17", varFactory));
   Add(new ItemT("Item18", varFactory));
   Add(new ItemT("Item19", varFactory));
   Add(new ItemT("Item20", varFactory));
   Add(new ItemT("Item21", varFactory));
   Add(new ItemT("Item22", varFactory));
   Add(new ItemT("Item23", varFactory));
   Add(new ItemT("Item24", varFactory));
   Add(new ItemT("Item25", varFactory));
   Add(new ItemT("Item26", varFactory));
   Add(new ItemT("Item27", varFactory));
   Add(new ItemT("Item28", varFactory));
   Add(new ItemT("Item29", varFactory));
   Add(new ItemT("Item30", varFactory));
   Add(new ItemT("Item31", varFactory));
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw32T"/> class based on an existing instance.
		/// </summary>
		public Raw32T(Raw32T source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw32T"/> class based on an existing instance.
		/// </summary>
		protected Raw32T(Raw32T source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

  /// <summary>
  /// Access to element Item by index
  /// </summary>
  ItemT IRaw32T.this[int i]
  {
    // Valid indices are 0 to 31. Members must be Raw32T.ItemT for the cast to succeed.
    get { return (ItemT)Members[i]; }
  }

  /// <summary>
  /// Get the number of items
  /// </summary>
  int IRaw32T.GetCount()
  {
    return Count;
  }

    Raw32T IRaw32T.GetVar()
    {
      return this;
    }

  #endregion Properties
  #region Methods

  #endregion Methods
		#region Classes
		public class ItemT : Zallevia.EditorSDK.Data.IntVar
		{
  #region Constructors

  public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		public ItemT(ItemT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
		}
		#endregion Classes
	}


		/// <summary>
		/// This is a fixed array of 64 integer registers, built the same way as the 16 and 32 value
		/// arrays.
		/// </summary>
		public class Raw64T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw64T
		{
  #region Constructors

  public Raw64T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(
     name,
     new ItemT("Item", varFactory)
 )
  {
   DefaultSaveData = true;
   TemplateMember.BeginInit();
   // The order Item0 to Item63 sets the index of each register, which is 0 to 63.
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
   Add(new ItemT("Item10", varFactory));
   Add(new ItemT("Item11", varFactory));
   Add(new ItemT("Item12", varFactory));
   Add(new ItemT("Item13", varFactory));
   Add(new ItemT("Item14", varFactory));
   Add(new ItemT("Item15", varFactory));
   Add(new ItemT("Item16", varFactory));
   Add(new ItemT("Item17", varFactory));
   Add(new ItemT("Item18", varFactory));
   Add(new ItemT("Item19", varFactory));
   Add(new ItemT("Item20", varFactory));
   Add(new ItemT("Item21", varFactory));
   Add(new ItemT("Item22", varFactory));
   Add(new ItemT("Item23", varFactory));
   Add(new ItemT("Item24", varFactory));
   Add(new ItemT("Item25", varFactory));
   Add(new ItemT("Item26", varFactory));
   Add(new ItemT("Item27", varFactory));
   Add(new ItemT("Item28", varFactory));
   Add(new ItemT("Item29", varFactory));
   Add(new ItemT("Item30", varFactory));
   Add(new ItemT("Item31", varFactory));
   Add(new ItemT("Item32", varFactory));
   Add(new ItemT("Item33", varFactory));
   Add(new ItemT("Item34", varFactory));
   Add(new ItemT("Item35", varFactory));
   Add(new ItemT("Item36", varFactory));
   Add(new ItemT("Item37", varFactory));
   Add(new ItemT("Item38", varFactory));
   Add(new ItemT("Item39", varFactory));
   Add(new ItemT("Item40", varFactory));
   Add(new ItemT("Item41", varFactory));
   Add(new ItemT("Item42", varFactory));
   Add(new ItemT("Item43", varFactory));
   Add(new ItemT("Item44", varFactory));
   Add(new ItemT("Item45", varFactory));
   Add(new ItemT("Item46", varFactory));
   Add(new ItemT("Item47", varFactory));
   Add(new ItemT("Item48", varFactory));
   Add(new ItemT("Item49", varFactory));
   Add(new ItemT("Item50", varFactory));
   Add(new ItemT("Item51", varFactory));
   Add(new ItemT("Item52", varFactory));
   Add(new ItemT("Item53", varFactory));
   Add(new ItemT("Item54", varFactory));
   Add(new ItemT("Item55", varFactory));
   Add(new ItemT("Item56", varFactory));
   Add(new ItemT("Item57", varFactory));
   Add(new ItemT("Item58", varFactory));
   Add(new ItemT("Item59", varFactory));
   Add(new ItemT("Item60", varFactory));
   Add(new ItemT("Item61", varFactory));
   Add(new ItemT("Item62", varFactory));
   Add(new ItemT("Item63", varFactory));
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw64T"/> class based on an existing instance.
		/// </summary>
		public Raw64T(Raw64T source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Raw64T"/> class based on an existing instance.
		/// </summary>
		protected Raw64T(Raw64T source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

  /// <summary>
  /// Access to element Item by index
  /// </summary>
  ItemT IRaw64T.this[int i]
  {
    // Valid indices are 0 to 63. Members must be Raw64T.ItemT for the cast to succeed.
    get { return (ItemT)Members[i]; }
  }

  /// <summary>
  /// Get the number of items
  /// </summary>
  int IRaw64T.GetCount()
  {
    return Count;
  }

    Raw64T IRaw64T.GetVar()
    {
      return this;
    }

  #endregion Properties
  #region Methods

  #endregion Methods
		#region Classes
		public class ItemT : Zallevia.EditorSDK.Data.IntVar
		{
  #region Constructors

  public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		public ItemT(ItemT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemT"/> class based on an existing instance.
		/// </summary>
		protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
		}
		#endregion Classes
	}


	/// <summary>
	/// Class ConnectionStatusT
	/// </summary>
	public class ConnectionStatusT : IntVar
	{
  #region Constructors

  public ConnectionStatusT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// The stored integer is the number given with each entry, not its position in the list.
	EnumEntries.Add("Enum_ConnectionStatus_Active", 0);
	EnumEntries.Add("Enum_ConnectionStatus_Passive", 1);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionStatusT"/> class based on an existing instance.
		/// </summary>
		public ConnectionStatusT(ConnectionStatusT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionStatusT"/> class based on an existing instance.
		/// </summary>
		protected ConnectionStatusT(ConnectionStatusT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public ConnectionStatusEnum Value
    {
      // The cast does not check that the stored integer is one of the listed entries, so an
      // unlisted integer comes back as an undefined enum value.
      get { return (ConnectionStatusEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		// This reads and writes the raw integer without going through the enum, so values outside
		// the entry list can be set here.
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class RestartParametersT
	/// </summary>
	public class RestartParametersT : IntVar
	{
  #region Constructors

  public RestartParametersT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// 0 means no restart parameter and 1 means restart through the control interface.
	EnumEntries.Add("Enum_RestartParameter_None", 0);
	EnumEntries.Add("Enum_RestartParameter_ControlInterface", 1);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="RestartParametersT"/> class based on an existing instance.
		/// </summary>
		public RestartParametersT(RestartParametersT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RestartParametersT"/> class based on an existing instance.
		/// </summary>
		protected RestartParametersT(RestartParametersT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public RestartParametersEnum Value
    {
      get { return (RestartParametersEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class MotorTypesT
	/// </summary>
	public class MotorTypesT : IntVar
	{
  #region Constructors

  public MotorTypesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// The entry names are stored exactly as written and are not resource keys like the other
	// lists, so they must match whatever looks them up by name.
	EnumEntries.Add("Unkown", 0);
	EnumEntries.Add("Stepper", 1);
	EnumEntries.Add("Servo", 2);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="MotorTypesT"/> class based on an existing instance.
		/// </summary>
		public MotorTypesT(MotorTypesT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotorTypesT"/> class based on an existing instance.
		/// </summary>
		protected MotorTypesT(MotorTypesT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public MotorTypesEnum Value
    {
      get { return (MotorTypesEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class BrakeChopperThresholdsT
	/// </summary>
	public class BrakeChopperThresholdsT : IntVar
	{
  #region Constructors

  public BrakeChopperThresholdsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// There is only one entry, so 0 is the only listed value for this setting.
	EnumEntries.Add("Enum_BrakeChopperThresholds_90V", 0);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="BrakeChopperThresholdsT"/> class based on an existing instance.
		/// </summary>
		public BrakeChopperThresholdsT(BrakeChopperThresholdsT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BrakeChopperThresholdsT"/> class based on an existing instance.
		/// </summary>
		protected BrakeChopperThresholdsT(BrakeChopperThresholdsT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public BrakeChopperThresholdsEnum Value
    {
      get { return (BrakeChopperThresholdsEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class ExcmSizesT
	/// </summary>
	public class ExcmSizesT : IntVar
	{
  #region Constructors

  public ExcmSizesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// The sizes are stored as their own numbers, not as positions, so 10, 30 and 40 are the stored
	// integers.
	EnumEntries.Add("Enum_Excm_10", 10);
	EnumEntries.Add("Enum_Excm_30", 30);
	EnumEntries.Add("Enum_Excm_40", 40);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExcmSizesT"/> class based on an existing instance.
		/// </summary>
		public ExcmSizesT(ExcmSizesT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExcmSizesT"/> class based on an existing instance.
		/// </summary>
		protected ExcmSizesT(ExcmSizesT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

		/// <summary>
		/// This virtual method is called when a new copy of the instance has been created by its type description object.
		/// </summary>
		protected override void DoInit(CalculatorFactory calcFactory)
		{
			base.DoInit(calcFactory);
			// Zero is rejected because it matches none of the sizes 10, 30 or 40, so a value that
			// was never set fails validation. The validator is added in DoInit, so every instance
			// created from the type description carries it.
			AddValidator(new Validator("{this} != 0", "ErrorProvider_ValidGantrySize", null, true, calcFactory));
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public ExcmSizesEnum Value
    {
      get { return (ExcmSizesEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class WorkspaceXItemsT
	/// </summary>
	public class WorkspaceXItemsT : IntVar
	{
  #region Constructors

  public WorkspaceXItemsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	EnumEntries.Add("Enum_WorkspaceX_100", 100);
	EnumEntries.Add("Enum_WorkspaceX_150", 150);
	EnumEntries.Add("Enum_WorkspaceX_200", 200);
	// 260 and 360 appear on both the X and the Y list. The two lists are separate enums, so the
	// two axes do not share entries.
	EnumEntries.Add("Enum_WorkspaceX_260", 260);
	EnumEntries.Add("Enum_WorkspaceX_300", 300);
	EnumEntries.Add("Enum_WorkspaceX_360", 360);
	EnumEntries.Add("Enum_WorkspaceX_400", 400);
	EnumEntries.Add("Enum_WorkspaceX_460", 460);
	EnumEntries.Add("Enum_WorkspaceX_500", 500);
	EnumEntries.Add("Enum_WorkspaceX_700", 700);
	// 9999 lies outside the range of the listed lengths and marks a user-defined X size. Every
	// other entry equals the size it names, for example 260 stands for 260.
	EnumEntries.Add("Enum_WorkspaceX_Userdef", 9999);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceXItemsT"/> class based on an existing instance.
		/// </summary>
		public WorkspaceXItemsT(WorkspaceXItemsT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceXItemsT"/> class based on an existing instance.
		/// </summary>
		protected WorkspaceXItemsT(WorkspaceXItemsT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public WorkspaceXItemsEnum Value
    {
      get { return (WorkspaceXItemsEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class WorkspaceYItemsT
	/// </summary>
	public class WorkspaceYItemsT : IntVar
	{
  #region Constructors

  public WorkspaceYItemsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	EnumEntries.Add("Enum_WorkspaceY_110", 110);
	EnumEntries.Add("Enum_WorkspaceY_160", 160);
	EnumEntries.Add("Enum_WorkspaceY_210", 210);
	EnumEntries.Add("Enum_WorkspaceY_260", 260);
	EnumEntries.Add("Enum_WorkspaceY_310", 310);
	EnumEntries.Add("Enum_WorkspaceY_360", 360);
	// 9999 marks a user-defined Y size in the same way as on the X axis. The listed entries equal
	// their sizes, so 210 stands for 210.
	EnumEntries.Add("Enum_WorkspaceY_Userdef", 9999);
	this.EnumEntries = EnumEntries;
  }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceYItemsT"/> class based on an existing instance.
		/// </summary>
		public WorkspaceYItemsT(WorkspaceYItemsT source)
			: base(source)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceYItemsT"/> class based on an existing instance.
		/// </summary>
		protected WorkspaceYItemsT(WorkspaceYItemsT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
		}

  #endregion Constructors
  #region Properties

 
    /// <summary>
    /// Get/set value
    /// </summary>
    public WorkspaceYItemsEnum Value
    {
      get { return (WorkspaceYItemsEnum)base.Value; }
      set { base.Value = (int)value; }
    }

	/// <summary>
	/// Get/set value as integer.
	/// </summary>
	public int IntValue
	{
		get { return base.Value; }
		set { base.Value = value; }
	}
  #endregion Properties
  #region Methods

  #endregion Methods
	}

	/// <summary>
	/// Class VariantBrakeAvailableT
	/// </summary>
	public partial class VariantBrakeAvailableT : IntVar
	{
  #region Constructors

  public VariantBrakeAvailableT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
 : base(name)
  {
   DefaultSaveData = true;
			ParaEnum EnumEntries = new ParaEnum(false);
	// 0 means without brake and 1 means with brake. This part of the class defines no typed Value
	// property.
	EnumEntries.Add("Enum_MotorOption_CS_WithoutBrake", 0);
	EnumEntries.Add("Enum_MotorOption_CB_WithBrake", 1);
	this.EnumEntries = EnumEntries;
  }
  #endregion Constructors
	}

	#endregion Classes
}
#endregion Class EXCMVarsT
}
