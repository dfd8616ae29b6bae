/*
 * SimplePara models one scalar parameter by pairing its definition, a ctSimpleDef, with its live
 * data, a ctSimpleData. Every constructor goes through the private one, which creates the data
 * object, and then through Init. Init copies the name, undo flag, formula expressions, validators
 * and enum entries from the definition, then picks a starting value from the definition or from
 * the type. Embedded data is loaded last. Afterwards, Value and DataType are guarded by the Access
 * setting, while the init paths and DoExtendDefinition write the data fields directly.
 * CreateParaDef turns the current state back into a definition, and Clone gives the copy its own
 * shallow copy of the data.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Xml.Serialization;

#endregion

namespace Zallevia.Common.Parameter
{
  public class SimplePara: Para
  {
    #region Private fields

    /// <summary>
    /// Holds the current name, value and data type; SaveableData exposes it for saving and Clone
    /// replaces it with a copy.
    /// </summary>
    private ctSimpleData data;
    /// <summary>
    /// Stays null unless the definition or an override supplies formulas; only each formula's
    /// Expression string is kept.
    /// </summary>
    private StringCollection expressions;
    /// <summary>
    /// Set only when the definition has an Enum and the type is "int" or "bool".
    /// </summary>
    private ParaEnum enumEntries;
    /// <summary>
    /// Null until a definition or override provides validators; DoExtendDefinition then grows it by
    /// appending.
    /// </summary>
    private ParaValidator[] validators;
    /// <summary>
    /// False unless the definition or an override has UndoSpecified set.
    /// </summary>
    private bool undo;

    #endregion

    #region Construction

    /// <summary>
    /// Creates data first, because Init writes data.Value and SetName writes data.Name.
    /// </summary>
    private SimplePara()
    {
      data = new ctSimpleData();
    }

    public SimplePara(ctSimpleDef def)
      : this()
    {
      Init(def);
    }

    /// <summary>
    /// The built definition has no Value, so Init uses the type default; for example, type "double"
    /// starts as "0" and type "string" as an empty string.
    /// </summary>
    public SimplePara(string name, string type)
      : this()
    {
      ctSimpleDef def = new ctSimpleDef();
      def.Name = name;
      def.Type = type;
      Init(def);
    }

    /// <summary>
    /// Throws ArgumentNullException when the definition or its Name is null, before any state is
    /// changed.
    /// </summary>
    private void Init(ctSimpleDef def)
    {
      if (def == null)
        throw new ArgumentNullException("paraDef");
      if (def.Name == null)
        throw new ArgumentNullException("paraDef.Name");
      
      Name = def.Name;
      // Must come before the formula loop below, which reads the formulas through SimpleDef.
      SetDef(def);
      if (def.UndoSpecified)
        undo = def.Undo;
      else
        undo = false;
      
      if (def.Formula != null)
      {
        expressions = new StringCollection();
        foreach (ctFormula formula in SimpleDef.Formula)
          expressions.Add(formula.Expression);
      }
      
      if (def.Validator != null)
      {
        // One ParaValidator per definition entry, in the same order.
        validators = new ParaValidator[def.Validator.Length];
        for (int i = 0; i < def.Validator.Length; i++)
          validators[i] = new ParaValidator(def.Validator[i]);
      }
      
      if (def.Enum != null)
      {
        // The type check is an exact string comparison, so a "long" or "double" parameter with an
        // Enum throws ParaException.
        if (def.Type != "int" && def.Type != "bool")
          throw new ParaException("Enumeration is allowed only for Bool/Int-Parameters");
        enumEntries = new ParaEnum(def.Enum);
      }

      GetFlagsFrom(def);

      // An explicit Value wins; otherwise "bool" starts as "False", "int", "long" and "double"
      // start as "0", and any other type, null included, starts empty.
      if (def.Value != null)
        data.Value = def.Value;
      else
        switch (def.Type)
        {
          case "bool":
          {
            data.Value = "False";
            break;
          }
          case "int":
          case "long":
          case "double":
          {
            data.Value = "0";
            break;
          }
          default:
            data.Value = String.Empty;
            break;
        }
      // Loaded with init set to true, which DoLoadData treats as writing the data fields directly,
      // with no Access check.
      if (def.SimpleData != null)
        LoadData(def.SimpleData, true);
    }

    #endregion
    #region Private staff

    /// <summary>
    /// Only ctSimpleData is accepted. With init true the fields are written directly; otherwise the
    /// Value and DataType setters run, and they throw unless Access is stAccess.w or stAccess.rw.
    /// </summary>
    protected override void DoLoadData(ctParameterData newData,
        bool init, System.Collections.ArrayList errors)
    {
      if (newData == null)
        throw new ArgumentNullException("newParaData");

      ctSimpleData simpleData = newData as ctSimpleData;
      if (simpleData == null)
      {
        System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(
           "Zallevia.Common.Parameter.Strings", System.Reflection.Assembly.GetExecutingAssembly());
        // When no error list is given the message is formatted with FullName and thrown; otherwise
        // it is recorded together with FullName and the data stays unchanged.
        string msg = resMan.GetString("SimpleParaError1");
        if (errors == null)
          throw new ParaException(String.Format(msg, FullName));
        else
          errors.Add(new ParaError(msg, FullName));
        
        return;
      }
      
      // set data
      if (init)
        data.Value = simpleData.Value;
      else
        Value = simpleData.Value;
      // set data type; can be empty if SimpleDef.Type is set and data.Type is left blank
      if (simpleData.Type != null)
      {
        // A null Type in the incoming data leaves the current data type as it is.
        if (init)
          SetDataType(simpleData.Type.ToString());
        else
          DataType = simpleData.Type.ToString();
      }
    }

    #endregion
    #region Public members

    public bool Undo { get { return undo; } }
    public ParaValidator[] Validators { get { return validators; } }

    /// <summary>
    /// The getter throws ParaException unless Access is stAccess.r or stAccess.rw, and the setter
    /// unless it is stAccess.w or stAccess.rw. Values are stored as given; no validator runs here.
    /// </summary>
    public override string Value
    {
      get
      {
        stAccess access = Access;
        if (access != stAccess.r && access != stAccess.rw)
          throw new ParaException("Value of parameter '" + Name + "' has no read permission");

        return data.Value;
      }
      set
      {
        stAccess access = Access;
        if (access != stAccess.w && access != stAccess.rw)
          throw new ParaException("Value of parameter '" + Name + "' has no write permission");

        data.Value = value;
      }
    }

    /// <summary>
    /// Uses the same Access checks as Value, but reads and writes data.Type rather than the
    /// definition's Type.
    /// </summary>
    public string DataType
    {
      get
      {
        stAccess access = Access;
        if (access != stAccess.r && access != stAccess.rw)
          throw new ParaException("Value of parameter '" + Name + "' has no read permission");

        return GetDataType();
      }
      set
      {
        stAccess access = Access;
        if (access != stAccess.w && access != stAccess.rw)
          throw new ParaException("Value of parameter '" + Name + "' has no write permission");

        SetDataType(value);
      }
    }
    /// <summary>
    /// Skips the Access checks; the init paths use it. A null value clears the data type.
    /// </summary>
    private void SetDataType(string value)
    {
      if (value != null)
      {
        data.Type = value;
      }
      else
      {
        data.Type = null;
      }
    }

    private string GetDataType()
    {
      return data.Type;
    }

     /// <summary>
     /// Always comes from the definition, independent of the DataType stored in the data.
     /// </summary>
     public override string Type
    {
      get { return SimpleDef.Type; }
    }

    public StringCollection Expressions { get { return expressions; } }
    /// <summary>
    /// Falls back to stValueFormat.Dec when the definition does not specify a format.
    /// </summary>
    public stValueFormat ValueFormat
    {
      get
      {
        if (SimpleDef.ValueFormatSpecified)
          return SimpleDef.ValueFormat;
        else
          return stValueFormat.Dec;
      }
    }

    public ParaEnum EnumEntries { get { return enumEntries; } }
    /// <summary>
    /// False both when there are no entries and when the entry list is empty.
    /// </summary>
    public bool IsEnum { get { return enumEntries != null && enumEntries.Count > 0; } }

    /// <summary>
    /// The cast throws InvalidCastException if Def holds any other definition type.
    /// </summary>
    private ctSimpleDef SimpleDef { get { return (ctSimpleDef) Def; } }

    /// <summary>
    /// Builds a new definition from the current state. It includes merged formulas and validators,
    /// and the current data.Value replaces the original default. Type, Undo and the format settings
    /// are copied from the stored definition.
    /// </summary>
    public override ctParameterDef CreateParaDef()
    {
      ctSimpleDef p = new ctSimpleDef();
      EnterParaDef(p);
      
      if (enumEntries != null)
      {
        p.Enum = new ctEnum();
        p.Enum.Item = new ctEnumEntry[enumEntries.Count];
        p.Enum.Flags = enumEntries.Flags;
        for (int i = 0; i < enumEntries.Count; i++)
        {
          p.Enum.Item[i] = new ctEnumEntry();
          p.Enum.Item[i].Text = enumEntries[i].Text;
          p.Enum.Item[i].Value = enumEntries[i].Value.ToString();
        }
      }
      
      if (expressions != null)
      {
        p.Formula = new ctFormula[expressions.Count];
        for (int i = 0; i < expressions.Count; i++)
        {
          p.Formula[i] = new ctFormula();
          p.Formula[i].Expression = expressions[i];
        }
      }
      
      if (validators != null)
      {
        p.Validator = new ctValidator[validators.Length];
        for (int i = 0; i < validators.Length; i++)
        {
          p.Validator[i] = new ctValidator();
          p.Validator[i].Enable = validators[i].Enable;
          p.Validator[i].Expression = validators[i].Expression;
          p.Validator[i].Message = validators[i].Message;
        }
      }

      p.Type = SimpleDef.Type;
      p.Undo = SimpleDef.Undo;
      p.UndoSpecified = SimpleDef.UndoSpecified;
      p.Value = data.Value;
      p.ValueFormat = SimpleDef.ValueFormat;
      p.ValueFormatSpecified = SimpleDef.ValueFormatSpecified;
      p.ValuePattern = SimpleDef.ValuePattern;
      return p;
    }

    /// <summary>
    /// Throws ParaException for any override that is not a ctSimpleDefOverride. Formulas and
    /// validators are appended after the existing ones, a given Value replaces data.Value directly,
    /// and undo changes only when UndoSpecified is set.
    /// </summary>
    protected override void DoExtendDefinition(ctParameterDefOverride def)
    {
      ctSimpleDefOverride simpleDef = def as ctSimpleDefOverride;
      if (simpleDef == null)
        throw new ParaException("SimplePara.ExtendDefinition(): parameter definition type mismatch!");

      // merge formulas:
      if (simpleDef.Formula != null)
      {
        // A new collection is built and then swapped in, so existing expressions keep their order
        // and the new ones follow.
        StringCollection newExpressions = new StringCollection();
        if (expressions != null)
        {
          foreach (string s in expressions)
            newExpressions.Add(s);
        }
        foreach (ctFormula f in simpleDef.Formula)
          newExpressions.Add(f.Expression);
        expressions = newExpressions;
      }

      // merge validators
      if (simpleDef.Validator != null)
      {
        // The shared empty array lets the copy below start at count 0 when no validators exist
        // yet.
        if (validators == null)
          validators = defValidators;
        int count = validators.Length;
        // With 2 existing validators and 1 in the override, a 3-element array results: the old
        // ones at indexes 0 and 1, the new one at index 2.
        ParaValidator[] newValidators = new ParaValidator[count + simpleDef.Validator.Length];
        validators.CopyTo(newValidators, 0);
        foreach (ctValidator validator in simpleDef.Validator)
          newValidators[count++] = new ParaValidator(validator);
        validators = newValidators;
      }

      // override value
      if (simpleDef.Value != null)
        data.Value = simpleDef.Value;

      // undo
      if (simpleDef.UndoSpecified)
        undo = simpleDef.Undo;
    }

    public override Para Clone()
    {
      SimplePara res = (SimplePara) base.Clone();
      // MemberwiseClone is protected on object, so it is called through the cached MethodInfo; the
      // clone gets its own data object, and value changes on it do not reach the original.
      res.data = (ctSimpleData) memberwiseCloneMethod.Invoke(data, null);
      return res;
    }

    internal override ctParameterData SaveableData
    {
      // Returns null when Save is false, so the data is then left out of anything that saves
      // SaveableData.
      get { return Save ? data : null; }
    }

    #endregion

    protected override void SetName(string value)
    {
      // Keeps the data's Name equal to the parameter name before the base class handles the
      // change.
      data.Name = value;
      base.SetName(value);
    }

    /// <summary>
    /// Looked up once per type and reused by every Clone call.
    /// </summary>
    private static System.Reflection.MethodInfo memberwiseCloneMethod =
        typeof(object).GetMethod("MemberwiseClone",
        System.Reflection.BindingFlags.Instance | 
        System.Reflection.BindingFlags.NonPublic);
    private static ParaValidator[] defValidators = new ParaValidator[0];
  }
}
