using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

using Zallevia.Common.Parameter;
using Zallevia.Common.UndoSupport;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Summary description for SimpleVar.
  /// </summary>
  public class SimpleVar : Variable
  {
    /// <summary>
    /// Inner value
    /// </summary>
    private Variant    innerValue;
    /// <summary>
    /// Collection of validators
    /// </summary>
    private ValidatorCollection validators = null;
    /// <summary>
    /// List of Formulas
    /// </summary>
    private ArrayList  formulas;
    /// <summary>
    /// A collection of all all expressions
    /// </summary>
    private StringCollection expressions = null;
    /// <summary>
    /// A string representation of the first expression.
    /// </summary>
    private string expression = null;
    /// <summary>
    /// The (interpreted) enum entries of the ParameterSet
    /// </summary>
    private ParaEnum enumEntries = null;
    /// <summary>
    /// Undo manager used for synchronisation
    /// </summary>
    private UndoRedoManager undoManager = null;
    /// <summary>
    /// Flag set by Dispose()
    /// </summary>
    private bool disposed = false;
    /// <summary>
    /// Holds multiple boolean flags
    /// </summary>
    private BitVector32  flags = new BitVector32();
    /// <summary>
    /// Indicates that undo is allowed for this variable
    /// </summary>
    private static readonly int   flagUndoAllowed = BitVector32.CreateMask();
    /// <summary>
    /// Indicates that validation is in progress.
    /// </summary>
    private static readonly int   flagIsValidating = BitVector32.CreateMask(flagUndoAllowed);
    /// <summary>
    /// Locks SetValue().
    /// </summary>
    private static readonly int   flagSetValueLockFlag = BitVector32.CreateMask(flagIsValidating);
    /// <summary>
    /// Locks Recalc().
    /// </summary>
    private static readonly int   flagRecalcLock = BitVector32.CreateMask(flagSetValueLockFlag);
    /// <summary>
    /// Indicates a variant variable (e. g. "varval" tag)
    /// </summary>
    private static readonly int   flagIsVariant = BitVector32.CreateMask(flagRecalcLock);
    /// <summary>
    /// Indicates a the value must be saved as binary value
    /// </summary>
    private static readonly int   flagSaveFormatBin = BitVector32.CreateMask(flagIsVariant);
    /// <summary>
    /// Indicates a the value must be saved as octal value
    /// </summary>
    private static readonly int   flagSaveFormatOct = BitVector32.CreateMask(flagSaveFormatBin);
    /// <summary>
    /// Indicates a the value must be saved as hexadecimal value
    /// </summary>
    private static readonly int   flagSaveFormatHex = BitVector32.CreateMask(flagSaveFormatOct);
    /// <summary>
    /// Contains the saved ValueChangedEventargs
    /// </summary>
    private VariableChangedEventArgs savedValueChangedEventArgs = null;

    /// <summary>
    /// Construct a SimpleVar. Protected to enforce derived classes
    /// </summary>
    protected SimpleVar() : base()
    {      
    }

    /// <summary>
    /// Construct a SimpleVar of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    public SimpleVar(String type) : this()
    {
      // A type string of "variant" (any case) makes this a variant variable whose stored type can
      // change on load; any other name goes to the variant factory.
      CreateInnerValue(type);
    }

    /// <summary>
    /// Construct a SimpleVar of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    /// <param name="name">Name</param>
    public SimpleVar(String type, String name) : this(type)
    {
      SetName(name);
		}

    /// <summary>
    /// Construct a SimpleVar of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    /// <param name="name">Name</param>
    public SimpleVar(String type, String name, VariantFactory varFactory) 
    {
      // This overload does not chain to this(), so it runs no code from the protected constructor;
      // the field initializers still run.
      CreateInnerValue(type, varFactory);
      SetName(name);
  }

    /// <summary>
    /// Construct a SimpleVar of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    public SimpleVar(Type type) : this()
    {
      innerValue = Variant.Factory.Create(type);
    }

    /// <summary>
    /// Construct a SimpleVar of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    /// <param name="name">Name</param>
    public SimpleVar(Type type, String name) : this(type)
    {
      SetName(name);
    }

    /// <summary>
    /// Construct a copy of another SimpleVar.
    /// </summary>
    /// <param name="sourceVar">Source SimpleVar</param>
    /// <param name="name">Name</param>
    public SimpleVar(SimpleVar sourceVar, String name) : this()
    {
      SetName(name);
      // The source's validators, formulas and expressions are not copied here, only the value, the
      // variant flag and a clone of the enum entries.
      innerValue = sourceVar.innerValue.Clone();
      flags[flagIsVariant] = sourceVar.IsVariant;
      if (sourceVar.EnumEntries != null)
        SetEnumEntries((ParaEnum)sourceVar.EnumEntries.Clone());
    }

    /// <summary>
    /// Only used by Clone()
    /// </summary>
    protected SimpleVar(SimpleVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
    {
      // The value and enum entries are cloned so the copy and the source never share a mutable
      // Variant.
      innerValue = source.innerValue.Clone();
      flags[flagIsVariant] = source.IsVariant;
      SaveFormat = source.SaveFormat;
      UndoAllowed = source.UndoAllowed;
      
      if (source.enumEntries != null)
        enumEntries = (ParaEnum)source.enumEntries.Clone();

      // Formulas are rebuilt from their expression text rather than shared, so each copy gets its
      // own Formula bound to this variable.
      if (!excludeExpressions)
      {
        if (source.formulas != null)
        {
          for (int i=0; i<source.formulas.Count; ++i)
          {
            Formula sourceFormula = (Formula)source.formulas[i];
            AddExpression(sourceFormula.Expression, sourceFormula.CalcFactory);
          }
        }
        
        // make clone for the validators
        if (source.validators != null)
        {
          for (int i=0; i<source.validators.Count; i++)
            AddValidator((ValidatorBase)source.validators[i].Clone(beginInit,excludeExpressions));
        }
      }
    }

    /// <summary>
    /// Provide a deep copy of the receiving SimpleVar.
    /// </summary>
    /// <param name="sourceVar">Source SimpleVar</param>
    public SimpleVar(SimpleVar sourceVar) : this(sourceVar, sourceVar.Name)
    {
    }

    /// <summary>
    /// Construct a SimpleVar holding a specified <see cref="Variant"/> value or Variant type.
    /// </summary>
    /// <param name="val"><see cref="Variant"/> or other type to be contained.</param>
    public SimpleVar(object val) : this()
    {
      // A Variant argument is stored as given, not cloned, so the caller and this variable share
      // the same instance.
      Variant v = val as Variant;
      if (v != null)
        innerValue = v;
      else
        innerValue = Variant.Factory.Create(val);
    }

    /// <summary>
    /// Construct a named SimpleVar holding a specified <see cref="Variant"/> value or Variant type.
    /// </summary>
    /// <param name="val"><see cref="Variant"/> or other type to be contained.</param>
    /// <param name="name">Variable name.</param>
    public SimpleVar(object val, String name) : this(val)
    {
      SetName(name);
    }

    /// <summary>
    /// Create inner value of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    private void CreateInnerValue(String type)
    {
      CreateInnerValue(type, Variant.Factory);
    }

    /// <summary>
    /// Create inner value of the specified type.
    /// </summary>
    /// <param name="type">Variant type</param>
    /// <param name="varFactory">variant factory</param>
    private void CreateInnerValue(String type, VariantFactory varFactory)
    {
      // Lower-casing with the invariant culture makes "Int" and "INT" map to the same factory name
      // under every locale.
      type = type.ToLower(CultureInfo.InvariantCulture);
      if (type.Equals("variant"))
      {
        // special handling for 'variant' variables
        innerValue = new VariantString();
        flags[flagIsVariant] = true;
      }
      else
      {
        try
        {
          innerValue = varFactory.Create(type);
        }
        catch (VarException)
        {
          // Retry for names with a "vt" prefix: "vtint" becomes "int". If the retry also fails,
          // its VarException reaches the caller.
          if (type.StartsWith("vt"))
            type = type.Substring(2, type.Length - 2);
          innerValue = varFactory.Create(type);
        }
      }
    }

    /// <summary>
    /// Get or set the type to be used for saving data.
    /// </summary>
    public stValueFormat SaveFormat
    {
      get
      {
        if (flags[flagSaveFormatBin])
          return stValueFormat.Bin;
        if (flags[flagSaveFormatOct])
          return stValueFormat.Oct;
        if (flags[flagSaveFormatHex])
          return stValueFormat.Hex;
        return stValueFormat.Dec;
      }
      set
      {
        // All three flags are written on each set, so at most one is ever true; DEC is stored as
        // all three cleared.
        flags[flagSaveFormatBin] = (value == stValueFormat.Bin);
        flags[flagSaveFormatOct] = (value == stValueFormat.Oct);
        flags[flagSaveFormatHex] = (value == stValueFormat.Hex);
      }
    }

    /// <summary>
    /// Create a parameter data object, providing information necessary to 
    /// save this Variable.<br/>
    /// Override this function to add properties specific to derived classes.
    /// </summary>
    protected internal override ctParameterData DoSaveData()
    {
      // Variables marked not to be saved produce no data, so callers must accept null.
      if (!Save)
        return null;

      ctSimpleData result = new ctSimpleData();
      result.Name = Name;
      // Only variant variables write their type, because on load a fixed-type variable already
      // knows its type from its declaration.
      if (IsVariant)
        result.Type = innerValue.TypeName;
      result.Value = GetValueWithPrefix();
      return result;
    }

    /// <summary>
    /// Create a parameter data object, providing information necessary to 
    /// save this Variable.<br/>
    /// Used with Zallevia binary compiled data
    /// Override this function to add properties specific to derived classes.
    /// The names paramater has to be filled with the new name of the variable
    /// </summary>
    internal override ParameterData DoSaveBinData(StringCollection names)
    {
      if (!Save)
        return null;

      Variable.SimpleData result = new Variable.SimpleData();
      // Binary data stores the Variant itself, so no prefix or base formatting applies here.
      result.Value = Value;
      // no naming of variables necessary because of indexing
      return result;
    }

    /// <summary>
    /// Create a compact parameter data object, providing information necessary to 
    /// save this Variable.<br/>
    /// Override this function to add properties specific to derived classes.
    /// </summary>    
    protected internal override ctCompactData DoSaveCompactData()
    {
      if (!Save)
        return null;

      ctCompactSimpleData result = new ctCompactSimpleData();
      result.N = Name;
      if (IsVariant)
        result.T = innerValue.TypeName;
      result.V = GetValueWithPrefix();
      return result;
    }

    /// <summary>
    /// Returns the value string with a given prefix as defined in SaveFormat.
    /// </summary>
    /// <returns>The value string.</returns>
    private string GetValueWithPrefix()
    {
      // Only variants that support a number base honour SaveFormat; all others are written as
      // invariant-culture text so files read the same under every locale.
      Variant.INumbaseSupport numbase = innerValue as Variant.INumbaseSupport;
      if (numbase != null)
      {
        switch (SaveFormat)
        {
          case stValueFormat.Bin:
            return numbase.GetValueWithPrefix(2);
          case stValueFormat.Oct:
            return numbase.GetValueWithPrefix(8);
          case stValueFormat.Hex:
            return numbase.GetValueWithPrefix(16);
          default:
            return numbase.GetValueWithPrefix(10);
        }
      }
      else
        return innerValue.InvariantStringValue;
    }

    /// <summary>
    /// Load this variable from specified data.
    /// </summary>
    /// <param name="data">ctParameterData holding data.</param>
    /// <param name="errors">List of errors to be filled with messages about missing/wrong parameter information.</param>
    protected override void DoLoadData(ctParameterData data, ArrayList errors)
    {
      ctSimpleData sData = data as ctSimpleData;
      if (sData == null)
        throw new LoadDataException("SimpleVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);

      // Type is null for non-variant data, in which case SetValue keeps the current type.
      SetValue(sData.Value, sData.Type);
    }

    /// <summary>
    /// Load this variable from specified data.
    /// </summary>
    /// <param name="data">ctCompactSimpleData holding data.</param>
    /// <param name="errors">List of errors to be filled with messages about missing/wrong parameter information.</param>
    protected override void DoLoadData(ctCompactData data, ArrayList errors)
    {
      ctCompactSimpleData sData = data as ctCompactSimpleData;
      if (sData == null)
        throw new LoadDataException("SimpleVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);

      SetValue(sData.V, sData.T);
    }

    /// <summary>
    /// Load this variable from specified binary data (used with Zallevia compiled data).
    /// </summary>
    /// <param name="data">SimpleData holding data.</param>
    /// <param name="names">StringCollection that has be filled in variable.DoSaveBinData() but is unused with SimpleVar</param>
    /// <param name="errors">List of errors to be filled with messages about missing/wrong parameter information.</param>
    internal override void DoLoadData(Variable.ParameterData data, StringCollection names, ArrayList errors)
    {
      Variable.SimpleData sData = data as Variable.SimpleData;
      if (sData == null)
        throw new LoadDataException("SimpleVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);

      Value = sData.Value;
    }

    /// <summary>
    /// Sets the value of the simple variable from string and type information.
    /// </summary>
    /// <param name="value">Variable value.</param>
    /// <param name="type">Variable type or null if not needed (e. g. for "var" tag).</param>
    public void SetValue(String value)
    {
      SetValue(value, null);
    }

    public void SetValue(String value, String type)
    {
      Variant newVal;
      // A variant variable takes its type from the data; otherwise the current type is kept and
      // the text is parsed into a clone of it.
      if (IsVariant && type != null)
        newVal = Variant.Factory.Create(type);
      else
        newVal = innerValue.Clone();

      Variant.INumbaseSupport numbase = newVal as Variant.INumbaseSupport;
      try
      {
        if (numbase != null)
          numbase.SetValueWithPrefix(value);
        else
          newVal.SetValue(value, CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
        // Text that does not parse as a number may be an enum display text, for example "On"; any
        // other FormatException goes to the caller.
        if (enumEntries != null && enumEntries.Contains(value))
          newVal = (Variant)enumEntries.GetValue(value);
        else
          throw;
      }

      Value = newVal;
    }

    /// <summary>
    /// Indicates whether the variable is a 'variable variant' (e. g. <varval> tag).
    /// </summary>
    public bool IsVariant
    {
      get {
        return flags[flagIsVariant];
      }
    }

    /// <summary>
    /// Access the inner Variant holding the value.
    /// </summary>
    protected Variant InnerValue
    {
      get {
        return innerValue;
      }
      set {
        innerValue = value;
      }
    }

    /// <summary>
    /// Get/set the flag indicating wether Undo is allowed for this SimpleVar.
    /// </summary>
    public bool UndoAllowed
    {
      get {
        return flags[flagUndoAllowed];
      }
      set {
        flags[flagUndoAllowed] = value;
        RefreshUndoManager();
      }
    }


    /// <summary>
    /// Release and re-aquire the undo manager to be notified of manager changes.
    /// </summary>
    public override void RefreshUndoManager()
    {
      if (GlobalVariables != null && UndoAllowed)
        undoManager = GlobalVariables.UndoManager;
      else
        undoManager = null;
    }


    /// <summary>
    /// Called by <see cref="Variable.BeginInit()"/>  to initialize owned children.
    /// </summary>
    protected override void DoBeginInit()
    {
      if (validators != null)
        validators.BeginInit();
    }


    /// <summary>
    /// Called by <see cref="Variable.EndInit()"/>  to initialize owned children.
    /// </summary>
    protected override void DoEndInit()
    {
      if (formulas != null)
      {
        for (int i=0; i<formulas.Count; ++i)
          ((Formula)formulas[i]).EndInit();
      }

      if (validators != null)
        validators.EndInit();
    }


    /// <summary>
    /// Access this simple variable's value.
    /// </summary>
    public override Variant Value
    {
      get {
        return innerValue;
      }

      set {
        if (value == null)
          throw new ArgumentNullException("value");


        // Setting Value from inside a ValueChanging or ValueChanged handler, or through a formula,
        // is silently ignored while this lock is held.
        if (SetValueLock)
          return;

        lock (this)
        {
          SetValueLock = true;
          try
          {
            Variant newVal;
            VariableChangedEventArgs chgEvent;

            // A non-variant variable keeps its own type and only takes over the incoming value,
            // converted by SetValue.
            if (IsVariant)
              newVal = value.Clone();
            else
            {
              newVal = innerValue.Clone();
              newVal.SetValue(value.Value);
            }

            // An invalid variable goes through the full path even when the value is unchanged, so
            // that validation runs again.
            if (IsVariant && innerValue.GetType() != newVal.GetType() || innerValue != newVal || !Valid)
            {
              if (HasValueChangedHandler || undoManager != null)
                chgEvent = new VariableChangedEventArgs(this, newVal, innerValue);
              else
                chgEvent = null;

              // enable firing of value changing event
              if (HasValueChangingHandler)
              {
                VariableChangingEventArgs chgingEvent = new VariableChangingEventArgs(chgEvent);
                OnValueChanging(chgingEvent);
                // A cancelled change leaves innerValue untouched, and no undo sequence has been
                // opened yet.
                if (chgingEvent.Cancel)
                  return; // rejected
              }

              IUndoSequence seq = null;
              bool ownsSequence = false;
              if (undoManager != null)
              {
                lock (undoManager)
                {
                  // Only a sequence opened here is closed here; a caller's sequence that is
                  // already open is left for the caller to end.
                  ownsSequence = !undoManager.IsSequenceCreated();
                  seq = undoManager.BeginUndo(UndoAllowed);
                }
              }

              innerValue = newVal;

              if (seq != null)
              {
                undoManager.AddUndoCommand(new VariableUndoCommand(chgEvent));
              }

              // Validate the new value.
              String validationErrorMsg = String.Empty;
              // When validation fails, the change event is held back and saved instead of fired,
              // so listeners only see values that are valid.
              if (!Validate(ref validationErrorMsg))
              {
                // enable EventSuppressed, and don't release this Event-ChangedEventargs
                EventSuppressed = true;
                SaveValueChangedEventArgs(chgEvent);
              }
              else
              {
                // Fire... something happened
                if (EventSuppressed)
                {
                  // suppress the event "VariableInvalid" is called by derived class
                  SaveValueChangedEventArgs(chgEvent);             
                  // Once the value is valid again, the earliest held-back event is fired. Its new
                  // value has been updated to the latest one, so it spans the whole invalid
                  // stretch.
                  EventSuppressed = false;
                  // restore the current valid event ChangedEventArgs if present
                  VariableChangedEventArgs varValChgEvt = RestoreValueChangedEventArgs() as VariableChangedEventArgs;
                  if (varValChgEvt != null)
                    chgEvent = varValChgEvt;
                }
                // No event suppressed, or restored event must be released..
                OnValueChanged(chgEvent);
              }

              if (seq != null && UndoAllowed && ownsSequence)
                undoManager.EndUndo(seq);
            }
          }
          catch (VarException ex)
          {
            // The variable name is added to the message; the original exception is not kept as the
            // inner exception.
            throw new VarException("Error occurred in variable '" + FullName + "'\nReason: " + ex.Message);
          }
          finally
          {
            SetValueLock = false;
          }
        }
      }
    }

    /// <summary>
    /// Returns the <see cref="Variable.VariableChangedEventArgs"/> which were previously
    /// supressed by <see cref="Variable.EventSuppressed"/>
    /// </summary>
    protected override EventArgs RestoreValueChangedEventArgs()
    {
      if (this.savedValueChangedEventArgs != null)
      {
        VariableChangedEventArgs savedEventArgs = savedValueChangedEventArgs;
        this.savedValueChangedEventArgs = null;
        return savedEventArgs;
      }
      else
        return base.RestoreValueChangedEventArgs();  
    }

    /// <summary>
    /// Saves the <see cref="Variable.VariableChangedEventArgs"/> which are currently
    /// supressed by <see cref="Variable.EventSuppressed"/>
    /// </summary>
    protected override void SaveValueChangedEventArgs(EventArgs e)
    {
      VariableChangedEventArgs savedEventArgs = e as VariableChangedEventArgs;
      if (savedEventArgs != null)
      {
        // Repeated held-back changes are merged: the first event keeps its old value and takes the
        // newest value, so 1→2→3 is reported as 1→3.
        if (this.savedValueChangedEventArgs == null)
          this.savedValueChangedEventArgs = savedEventArgs;
        else
          this.savedValueChangedEventArgs.SetNewValue(savedEventArgs.NewValue);
      }
      base.SaveValueChangedEventArgs(e);
    }

    /// <summary>
    /// Get/set the text value without ValueChanging and ValueChanged event firing.
    /// </summary>
    public String TextValue
    {
      get {
        // Use EnumEntries if value matches one of them.
        if (enumEntries != null)
        {
          // Convert.ToInt32 on the Variant needs an int or bool inner value; SetEnumEntries
          // enforces that.
          String val = enumEntries.GetText(Convert.ToInt32(innerValue));
          // Flag enums return the text even when it is null, so a combination with no text gives
          // null and not the number.
          if (val != null || enumEntries.Flags)
            return val;
        }
        return innerValue.ToString();
      }

      set {
        if (enumEntries != null && enumEntries.Contains(value))
        {
          // Use EnumEntries if possible.
          Value = (Variant)enumEntries.GetValue(value);
        }
        else
        {
          // Text that is not an enum entry is parsed with VariantFormat.DefaultFormat, not the
          // invariant culture used by SetValue.
          Value = Variant.Parse(value, VariantFormat.DefaultFormat, innerValue.GetType());
        }
      }
    }

    /// <summary>
    /// Get/set the (interpreted) enum entries of the SimpleVar
    /// </summary>
    public override ParaEnum EnumEntries
    {
      get
      {
        return enumEntries;
      }
      set
      {
        SetEnumEntries(value);
        // Old and new values are the same here; the event only tells listeners to redraw the enum
        // texts.
        OnValueChanged(new VariableChangedEventArgs(this, this.Value, this.Value));
      }
    }

    public override void ClearEnumEntries()
    {
      if (enumEntries != null)
      {
        enumEntries.Clear();
        OnValueChanged(EventArgs.Empty);
      }
    }

    public override void AddToEnumEntries(string text, int intValue)
    {
      // Throws NullReferenceException if no enum entries have been set yet.
      enumEntries.Add(text, intValue);
    }

    public override void UpdateEnumEntries()
    {
      OnValueChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Set the (interpreted) enum entries of the SimpleVar.<br/>
    /// The "true"/"1" value MUST be enum 0 ("Off"/"On")
    /// </summary>
    protected internal void SetEnumEntries(ParaEnum enumEntries)
    {
      // Enum entries are only allowed for int and bool variables. A bool variable needs exactly
      // two entries, for values 0 and 1.
      if (innerValue.IsInt == false && innerValue.IsBool == false)
        throw new VarException("Enum entries are allowed only with bool/int-variables");
      if (innerValue.IsBool) // bool values shouldn't be corrupted
      {
        if (enumEntries.Count != 2) // must contain 2 members
          throw new VarException("SimpleVar.SetEnumEntries() : Enum must contain 2 members for boolean variables !");
        if (enumEntries.GetText(0) == null || enumEntries.GetText(1) == null)
          throw new VarException("SimpleVar.SetEnumEntries() : Enum must contain 0/1 values for boolean variables !");
      }
      this.enumEntries = enumEntries;
    }

    /// <summary>
    /// Access the global variables this SimpleVar resides in.
    /// </summary>
    public override VariableCollection GlobalVariables
    {
      get {
        return base.GlobalVariables;
      }
      set {
        // forward to validators and formulas
        if (validators != null)
          validators.GlobalVariables = value;
        if (formulas != null)
        {
          for (int i=0; i<formulas.Count; ++i)
            ((Formula)formulas[i]).GlobalVariables = value;
        }
        // Validators and formulas receive the collection before the base class does, and the undo
        // manager is looked up again afterwards for the new collection.
        base.GlobalVariables = value;
        RefreshUndoManager();
      }
    }

    /// <summary>
    /// Get an object to access this variable's validators.
    /// </summary>
    public ValidatorCollection Validators
    {
      get {
        return validators;
      }
    }

    /// <summary>
    /// Get this SimpleVar's formula list.
    /// </summary>
    protected ArrayList Formulas
    {
      get {
        return formulas;
      }
    }

    /// <summary>
    /// Add a validator to this SimpleVar.
    /// </summary>
    /// <param name="validator">Validator object to be added</param>
    public void AddValidator(ValidatorBase validator)
    {
      if (validator == null)
        throw new ArgumentNullException("validator");

      if (validators == null)
      {
        validators = new ValidatorCollection();
        // The collection is created on first use. Its events are wired here so that adding a
        // validator sets its Link and updates the valid state.
        validators.VariableValueChanged += new VarColEventHandler(Validators_VariableValueChanged);
        validators.Changed += new VarColEventHandler(Validators_Changed);
        validators.Changing += new VarColEventHandler(Validators_Changing);
        validators.GlobalVariables = GlobalVariables;
        // A validator collection created during initialization must join the BeginInit already in
        // progress so it gets the matching EndInit.
        if (IsInitializing)
          validators.BeginInit();
      }

      if (validator.HasDefaultName) // Name undefined.
        validator.SetName(Name + "_Validator" + (validators.Count + 1).ToString()); // Set default name.
      Validators.Add(validator);
    }

    /// <summary>
    /// Removes the validators
    /// </summary>
    public void ClearValidators()
    {
      if (validators != null)
      {
        validators.Clear();
        // Removing all Validators makes the var valid.
        String errMsg = string.Empty;
        SetValid(Validate(ref errMsg), errMsg);
      }
    }

    /// <summary>
    /// Validate SimpleVar's value according to the associated validators.
    /// </summary>
    /// <param name="validationErrorMsg">This variable will be set to the validation error message if something fails.</param>
    /// <returns>true if value is okay; otherwise false. In case of 'false' reason holds the validators's error message.</returns>
    public override bool Validate(ref String validationErrorMsg)
    {
      bool result = true;
      validationErrorMsg = String.Empty;

      // Handlers of the Validating event run before the validators and can fail validation with or
      // without a message. If they fail it, the validators are not run.
      ValidatingEventArgs vt = new ValidatingEventArgs();
      OnValidating(vt);

      if (vt.ValidationError || vt.ValidationErrorMsg != null)
      {
        result = false;
        if (vt.ValidationErrorMsg != null)
          validationErrorMsg = vt.ValidationErrorMsg;
        else
          validationErrorMsg = "Validation error!";
      }

      if (result && validators != null) // variable is allowed to have no validators
      {
        // IsValidating keeps UpdateValid from reacting to the value changes each validator raises
        // in Recalc.
        IsValidating = true;
        try
        {
          for (int i=0; i<validators.Count; ++i)
          {
            ValidatorBase valid = validators[i];
            valid.Recalc();
            // The first failing validator stops the loop, and its message is the one reported.
            result = (bool)valid.Value;
            if (!result)
            {
              validationErrorMsg = valid.Message;
              break;
            }
          }
        }
        finally
        {
          IsValidating = false;
        }
      }

      SetValid(result, validationErrorMsg);
      return result;
    }

    /// <summary>
    /// Clear this SimpleVar.
    /// </summary>
    public override void ClearValue()
    {
      Variant newVal = innerValue.Clone();
      newVal.Clear();
      Value = newVal;
    }

    /// <summary>
    /// Copy simple value  from source SimpleVar; validators and formulas are not copied.<br/>
    /// Please notify ValueChanged and ValueChanging events.
    /// </summary>
    /// <param name="source">SimpleVar to take value from</param>
    /// <param name="strict">If true exceptions will be thrown if source is of unsupported type.</param>
    protected override void DoGetValueFrom(Variable source, bool strict)
    {
      SimpleVar sv = source as SimpleVar;
      if (sv == null)
      {
        if (!strict)
          return;

        throw new VarException("SimpleVar.GetValueFrom(): Invalid type '" + source.GetType().ToString() + "'!");
      }

      Value = source.Value;
    }

    /// <summary>
    /// Copy value from source variable. A derived class may call this function
    /// to synchronize its value with the source variable.
    /// </summary>
    protected override void DoSyncFrom(Variable sourceVar)
    {
      Value = sourceVar.Value;
    }

    /// <summary>
    /// Add an expression to this SimpleVar using the default calculator factory.
    /// </summary>
    /// <param name="expression">Expression to be added</param>
    public void AddExpression(String expression)
    {
      AddExpression(expression, null);
    }

    /// <summary>
    /// Add an expression to this SimpleVar.
    /// </summary>
    /// <param name="expression">Expression to be added</param>
    /// <param name="calcFactory">Calculator factory used by the formula</param>
    public virtual void AddExpression(String expression, CalculatorFactory calcFactory)
    {
      if (expression != null && expression.Length > 0)
      {
        if (expressions == null)
          expressions = new StringCollection();
        expressions.Add(expression);
        // Only the first expression added becomes Expression; later ones are kept only in the
        // collections.
        if (expressions.Count == 1)
          this.expression = expression;

        if (formulas == null)
          formulas = new ArrayList();
        Formula formula = InitFormula(expression, calcFactory);
        if (formula != null)
          formulas.Add(formula);
      }
    }

    /// <summary>
    /// Create and initialize the formula for an expression.
    /// </summary>
    /// <param name="expression">Expression of the formula</param>
    /// <param name="calcFactory">Calculator factory used by the formula</param>
    /// <returns>The new formula</returns>
    protected virtual Formula InitFormula(String expression, CalculatorFactory calcFactory)
    {
      Formula formula = new Formula();
      formula.BeginInit();
      formula.Expression = expression;
      formula.GlobalVariables = GlobalVariables;
      formula.CalcFactory = calcFactory;
      formula.Link = this;
      formula.Target = this;
      // During initialization, EndInit is left to DoEndInit, which calls it on every formula.
      if (!IsInitializing)
        formula.EndInit();
      return formula;
    }

    /// <summary>
    /// Remove an expression from this SimpleVar.
    /// </summary>
    /// <param name="expression">Expression to be removed</param>
    public virtual void RemoveExpression(String expression)
    {
      // Throws NullReferenceException if no expression was ever added. An expression that is not
      // found is ignored.
      for (int i=0; i<formulas.Count; ++i)
      {
        Formula formula = (Formula)formulas[i];
        if (formula.Expression == expression)
        {
          formulas.RemoveAt(i);
          expressions.Remove(expression);
          formula.Dispose();
          if (this.expression == expression)
            this.expression = null;
          return;
        }
      }
    }

    /// <summary>
    /// Remove the expression at the specified index.
    /// </summary>
    /// <param name="index">Index of the expression</param>
    public virtual void RemoveExpression(int index)
    {
      RemoveExpression(expressions[index]);
    }

    /// <summary>
    /// Get/set the first expression of this SimpleVar.
    /// </summary>
    public virtual String Expression
    {
      get {
        return expression;
      }
      set {
        if (value != null && value.Length == 0)
          value = null;
        // Expression replaces only the first expression. An empty string counts as null and
        // removes it without adding a new one.
        if (expression != null)
          RemoveExpression(expression);
        expression = value;
        AddExpression(expression);
      }
    }

    /// <summary>
    /// Get a copy of all expressions or null if there are none.
    /// </summary>
    public String[] Expressions
    {
      get {
        if (expressions != null)
        {
          String[] result = new String[expressions.Count];
          expressions.CopyTo(result, 0);
          return result;
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Recalculate the value from the formulas.
    /// </summary>
    public override void Recalc()
    {
      if (formulas != null && !RecalcLock)
      {
        try
        {
          // RecalcLock stops a formula from starting a nested Recalc on this variable. With
          // several formulas, the last one sets the final value.
          RecalcLock = true;
          for (int i=0; i<formulas.Count; ++i)
          {
            Formula formula = (Formula)formulas[i];
            formula.Recalc();
            Value = formula.Value;
          }
        }
        finally
        {
          RecalcLock = false;
        }
      }
    }

    /// <summary>
    /// Append the variable type of this SimpleVar.
    /// </summary>
    protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
    {
      if (IsVariant)
        varTypeBuilder.Append("Variant");
      else
        varTypeBuilder.Append(innerValue.TypeName);
    }

    /// <summary>
    /// Indicates that validation is in progress.
    /// </summary>
    private bool IsValidating
    {
      get {
        return flags[flagIsValidating];
      }
      set {
        flags[flagIsValidating] = value;
      }
    }

    /// <summary>
    /// Locks setting the value.
    /// </summary>
    private bool SetValueLock
    {
      get {
        return flags[flagSetValueLockFlag];
      }
      set {
        flags[flagSetValueLockFlag] = value;
      }
    }

    /// <summary>
    /// Locks Recalc().
    /// </summary>
    private bool RecalcLock
    {
      get {
        return flags[flagRecalcLock];
      }
      set {
        flags[flagRecalcLock] = value;
      }
    }


    /// <summary>
    /// Handle changes to the value of an associated validator.
    /// </summary>
    private void Validators_VariableValueChanged(object sender, VarColEventArgs e)
    {
      // Validators make this variable valid or invalid.
      // When one Validators changes, it may change this' valid state.
      // Therefor re-validate   
      UpdateValid();
    }

    /// <summary>
    /// Updates the valid state
    /// </summary>
    /// <remarks>Does NOT update the value or execute a formula!</remarks>
    protected override void UpdateValid()
    {
      // Ignore changing events of our validators.
      if (!IsValidating)
      {
        // Validators make this variable valid or invalid.
        // When one Validators changes, it may change this' valid state.        
        // Validate
        bool result = true;
        String errMsg = string.Empty;
        // Uses the validators' current values without calling Recalc; Validate is the method that
        // recalculates them.
        for (int i=0; i<validators.Count; ++i)
        {
          ValidatorBase valid = validators[i];
          result &= (bool)valid.Value;
          if (!result)
          {
            errMsg = valid.Message;
            break;
          }
        }
        SetValid(result, errMsg);
      }
    }

    /// <summary>
    /// Handle changes to the Validators list.
    /// </summary>
    private void Validators_Changed(object sender, VarColEventArgs e)
    {
      switch (e.Action)
      {
        case VarColEventArgs.Actions.Add:
          ((ValidatorBase)e.Var).Link = this;
          UpdateValid();
          break;
        case VarColEventArgs.Actions.Remove:
          ((ValidatorBase)e.Var).Link = null;
          UpdateValid();
          break;
        case VarColEventArgs.Actions.Clear:
          UpdateValid();
          break;
      }
    }

    /// <summary>
    /// Handle changes to the Validators list.
    /// </summary>
    private void Validators_Changing(object sender, VarColEventArgs e)
    {
      if (e.Action == VarColEventArgs.Actions.Clear)
      {
        for (int i=0; i<validators.Count; ++i)
        {
          validators[i].Link = null;
        }
      }
    }


    public override int CompareTo(Variable var)
    {
      int cmp = base.CompareTo(var);
      if (cmp != 0)
        return cmp;

      // The cast assumes base.CompareTo already returned nonzero for anything that is not a
      // SimpleVar.
      SimpleVar v = (SimpleVar)var;
      // Different types always give -1 in both directions, so they have no consistent order and
      // only show inequality.
      if (VariableType != v.VariableType)
        return -1;
      if (innerValue.GetType() != v.innerValue.GetType())
        return -1;
      cmp = innerValue.CompareTo(v.innerValue);
      if (cmp != 0)
        return cmp;

      if (expressions != null && v.expressions == null || expressions == null && v.expressions != null)
        return -1;
      if (validators != null && v.validators == null || validators == null && v.validators != null)
        return -1;

      if (expressions != null)
      {
        cmp = expressions.Count.CompareTo(v.expressions.Count);
        if (cmp != 0)
          return cmp;
        for (int i=0; i<expressions.Count; i++)
        {
          cmp = expressions[i].CompareTo(v.expressions[i]);
          if (cmp != 0)
            return cmp;
        }
      }

      if (validators != null)
      {
        cmp = validators.Count.CompareTo(v.validators.Count);
        if (cmp != 0)
          return cmp;
        for (int i=0; i<validators.Count; i++)
        {
          cmp = validators[i].CompareTo(v.validators[i]);
          if (cmp != 0)
            return cmp;
        }
      }

      // SaveFormat is compared last, so two variables that differ only in number base still count
      // as different.
      return SaveFormat.CompareTo(v.SaveFormat);
    }


    #region IDisposable
    /// <summary>
    /// Performs an cleanup when disposing the object
    /// </summary>
    /// <param name="disposing">If true all referenced resources are freed</param>
    protected override void Dispose(bool disposing)
    {
      if (!disposed)
      {
        if (disposing)
        {
          if (formulas != null)
          {
            foreach (Formula formula in formulas)
            {
              formula.Dispose();
            }
          }
          
          if (validators != null)
          {
            foreach (Variable validator in validators)
            {
              validator.Dispose();
            }
          }
        }
      }
      // Any later call does nothing.
      disposed = true;
    }
    #endregion
  }
}
