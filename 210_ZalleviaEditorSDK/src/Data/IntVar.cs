/*
 * Holds a 32-bit integer in a VariantInt inside a SimpleVar; being int-based, it may carry enum
 * entries that map names to values.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements an int variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class IntVar : SimpleVar
  {
    /// <summary>
    /// The new VariantInt becomes the inner value itself, through the SimpleVar constructor that
    /// takes an object.
    /// </summary>
    public IntVar(String name) : 
      base(new VariantInt(), name)
    {}
    public IntVar(IntVar sourceVar) : base(sourceVar)
    {}
    public IntVar(IntVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected IntVar(IntVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public Int32 Value
    {
      get {
        return base.Value.IntValue;
      }
      set {
        base.Value = new VariantInt(value);
      }
    }
  }
}
