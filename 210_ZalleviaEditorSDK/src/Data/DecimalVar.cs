/*
 * Holds a decimal in a VariantDecimal inside a SimpleVar; the typed Value property hides the base
 * Variant property, so code holding a SimpleVar reference sees the Variant instead.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a decimal variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class DecimalVar : SimpleVar
  {
    public DecimalVar(String name) : 
      base(new VariantDecimal(), name)
    {}
    public DecimalVar(DecimalVar sourceVar) : base(sourceVar)
    {}
    public DecimalVar(DecimalVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected DecimalVar(DecimalVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public Decimal Value
    {
      get {
        return base.Value.DecimalValue;
      }
      set {
        // The base setter copies this value into a clone of the current inner Variant, so the
        // variable keeps its own VariantDecimal instance.
        base.Value = new VariantDecimal(value);
      }
    }
  }
}
