/*
 * Holds a 64-bit integer in a VariantLong inside a SimpleVar and exposes it as a long.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements an long variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class LongVar : SimpleVar
  {
    public LongVar(String name) : 
      base(new VariantLong(), name)
    {}
    /// <summary>
    /// Takes the source's name; formulas, validators, save format and the undo setting are not
    /// copied.
    /// </summary>
    public LongVar(LongVar sourceVar) : base(sourceVar)
    {}
    public LongVar(LongVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected LongVar(LongVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public Int64 Value
    {
      get {
        return base.Value.LongValue;
      }
      set {
        base.Value = new VariantLong(value);
      }
    }
  }
}
