/*
 * Holds a double in a VariantDouble inside a SimpleVar and offers typed get and set of the value.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a double variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class DoubleVar : SimpleVar
  {
    public DoubleVar(String name) : 
      base(new VariantDouble(), name)
    {}
    public DoubleVar(DoubleVar sourceVar) : base(sourceVar)
    {}
    public DoubleVar(DoubleVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected DoubleVar(DoubleVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public Double Value
    {
      get {
        return base.Value.DoubleValue;
      }
      set {
        // A ValueChanging handler can cancel this assignment, and a set made while another set of
        // the same variable is still running is ignored.
        base.Value = new VariantDouble(value);
      }
    }
  }
}
