namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
  using System.Collections.Generic;
  /// <summary>
  /// List of variables in IODD
  /// </summary>
  public class VariableCollectionT
  {
    private System.Collections.Generic.List<VariableT> variable;
    /// <summary>
    /// Initializes a new instance of the VariableCollectionT class.
    /// </summary>
    public VariableCollectionT()
    {
      // Starts empty so callers can add variables straight away; the setter accepts null and the
      // caller's own list.
      variable = new List<VariableT>();
    }
    /// <summary>
    /// Gets or sets Variables
    /// </summary>
    public List<VariableT> Variable
    {
      get
      {
        return variable;
      }
      set
      {
        variable = value;
      }
    }
  }
}
