/*
 * Wraps a VariantBool in a SimpleVar and exposes it as a plain bool, so typed reads and writes
 * still pass through the base change, undo and validation logic.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a bool variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class BoolVar : SimpleVar
  {
    public BoolVar(String name) : 
      base(new VariantBool(), name)
    {}


    /// <summary>
    /// Copies the name, value and enum entries, but not formulas or validators.
    /// </summary>
    public BoolVar(BoolVar sourceVar) : base(sourceVar)
    {}

    public BoolVar(BoolVar sourceVar, string name) : base(sourceVar, name)
    {}

    protected BoolVar(BoolVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}


    public bool Value
    {
      get {
        return base.Value.BoolValue;
      }
      set {
        base.Value = new VariantBool(value);
      }
    }
  }
}
