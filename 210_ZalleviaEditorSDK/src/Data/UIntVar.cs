/*
 * Holds a 32-bit unsigned integer in a VariantUInt inside a SimpleVar, with typed get and set.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements an uint variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class UIntVar : SimpleVar
  {
    public UIntVar(String name) : 
      base(new VariantUInt(), name)
    {}
    public UIntVar(UIntVar sourceVar) : base(sourceVar)
    {}
    /// <summary>
    /// Gives the copy a new name while cloning the source's value, variant flag and enum entries.
    /// </summary>
    public UIntVar(UIntVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected UIntVar(UIntVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public UInt32 Value
    {
      get {
        return base.Value.UIntValue;
      }
      set {
        base.Value = new VariantUInt(value);
      }
    }
  }
}
