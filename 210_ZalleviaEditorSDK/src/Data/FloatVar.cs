/*
 * Holds a Single in a VariantFloat inside a SimpleVar and exposes it as a float.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a float variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class FloatVar : SimpleVar
  {
    public FloatVar(String name) : 
      base(new VariantFloat(), name)
    {}
    public FloatVar(FloatVar sourceVar) : base(sourceVar)
    {}
    public FloatVar(FloatVar sourceVar, string name) : base(sourceVar, name)
    {}
    /// <summary>
    /// Used for cloning: copies value, save format, undo setting and enum entries, and also
    /// formulas and cloned validators unless excludeExpressions is true.
    /// </summary>
    protected FloatVar(FloatVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public Single Value
    {
      get {
        return base.Value.FloatValue;
      }
      set {
        base.Value = new VariantFloat(value);
      }
    }
  }
}
