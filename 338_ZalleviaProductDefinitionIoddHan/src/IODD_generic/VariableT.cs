namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
  using System.Collections.Generic;
  using System.Diagnostics;
  /// <summary>
  /// Defines a parameter/variable of an (I/O)-device
  /// </summary>
  [DebuggerDisplay("{Id}")]
  public class VariableT : DataItemT
  {
    private ushort index;
    private System.Collections.Generic.List<RecordItemInfoT> recordItemInfo;
    private TextRefT name;
    private TextRefT description;
    private AccessRightsT accessRights;
    private string defaultValue;
    private bool dynamic;
    private bool modifiesOtherVariables;
    private bool excludedFromDataStorage;
    /// <summary>
    /// Initializes a new instance of the VariableT class.
    /// </summary>
    public VariableT()
      : this(0)
    {
    }
    /// <summary>
    /// Initializes a new instance of the VariableT class and initializes all members.
    /// </summary>
    public VariableT(ushort index)
    {
      // Goes through the setter, which has no null check, so RecordItemInfo can later be replaced
      // by null or by a list shared with the caller.
      this.RecordItemInfo = new List<RecordItemInfoT>();
      // Index is a ushort, so only 0 to 65535 can be stored; the value is kept as given with no
      // further range check.
      this.index = index;
    }

    /// <summary>
    /// Gets or sets the hexadecimal index to access this variable.
    /// </summary>
    public ushort Index
    {
      get
      {
        return this.index;
      }
      set
      {
        this.index = value;
      }
    }
    /// <summary>
    /// Gets or sets RecordItemInfoCollection
    /// </summary>
    public List<RecordItemInfoT> RecordItemInfo
    {
      get
      {
        return this.recordItemInfo;
      }
      set
      {
        this.recordItemInfo = value;
      }
    }
    /// <summary>
    /// Gets or sets name of this variable.
    /// When normaltext this is passed as reference.
    /// This textreference should also be added to the 'external text collection'
    /// </summary>
    public TextRefT Name
    {
      get
      {
        return this.name;
      }
      set
      {
        // Name is the only member of this class that rejects null, yet it stays null until first
        // set, because neither constructor assigns it.
        if (value == null)
        {
          throw new System.ArgumentNullException("Name");
        }
        this.name = value;
      }
    }
    /// <summary>
    /// Gets or sets description of this variable,e.g.hints of how to set this parameter etc.
    /// When normaltext this is passed as reference.
    /// This textreference should also be added to the 'external text collection'
    /// </summary>
    public TextRefT Description
    {
      get
      {
        return this.description;
      }
      set
      {
        // Description may be null, since a variable is not required to carry a description text.
        this.description = value;
      }
    }
    /// <summary>
    /// Gets or sets access rights (R/RW/W) for this variable
    /// </summary>
    public AccessRightsT AccessRights
    {
      get
      {
        return this.accessRights;
      }
      set
      {
        this.accessRights = value;
      }
    }
    /// <summary>
    /// Gets or sets default value for value as string
    /// </summary>
    public string DefaultValue
    {
      get
      {
        return this.defaultValue;
      }
      set
      {
        // The default value is kept as the raw string, with no conversion or check against the
        // variable's data type.
        this.defaultValue = value;
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether does this variable appear dynamically(true) or per define (false)?
    /// e.g. only available with certain configuration in the device vendor
    /// software
    /// </summary>
    public bool Dynamic
    {
      get
      {
        return this.dynamic;
      }
      set
      {
        this.dynamic = value;
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether does writing to this variable
    /// (or some of its record items) affects other variables of the device, e.g.
    /// userlevel, figures of merit,dependent parameters, offset adjustment, refresh
    /// mechanism etc.
    /// </summary>
    public bool ModifiesOtherVariables
    {
      get
      {
        return this.modifiesOtherVariables;
      }
      set
      {
        this.modifiesOtherVariables = value;
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether is the variable not stored in memory(true or absent)
    /// or will it be stored (false)(data lost after restart etc.)?
    /// </summary>
    public bool ExcludedFromDataStorage
    {
      // False by default, so a new variable takes part in data storage unless this is set.
      get { return this.excludedFromDataStorage; }
      set { this.excludedFromDataStorage = value; }
    }
  }
}
