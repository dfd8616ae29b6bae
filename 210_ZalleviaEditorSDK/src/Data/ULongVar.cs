/*
 * Holds a 64-bit unsigned integer in a VariantULong inside a SimpleVar and exposes it as a ulong.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements an ulong variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class ULongVar : SimpleVar
  {
    public ULongVar(String name) : 
      base(new VariantULong(), name)
    {}
    public ULongVar(ULongVar sourceVar) : base(sourceVar)
    {}
    public ULongVar(ULongVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected ULongVar(ULongVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public UInt64 Value
    {
      get {
        return base.Value.ULongValue;
      }
      set {
        // With undo allowed and global variables attached, the base setter records the assignment
        // as an undo command before validating it.
        base.Value = new VariantULong(value);
      }
    }
  }
}
