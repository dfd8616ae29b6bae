/*
 * Wraps a VariantDateTime in a SimpleVar and exposes it as a DateTime through the Value property.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a DateTime variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class DateTimeVar : SimpleVar
  {
    public DateTimeVar(String name) : 
      base(new VariantDateTime(), name)
    {}
    public DateTimeVar(DateTimeVar sourceVar) : base(sourceVar)
    {}
    public DateTimeVar(DateTimeVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected DateTimeVar(DateTimeVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public DateTime Value
    {
      get {
        // An explicit conversion defined on Variant turns the inner value into a DateTime.
        return (DateTime)base.Value;
      }
      set {
        base.Value = new VariantDateTime(value);
      }
    }
  }
}
