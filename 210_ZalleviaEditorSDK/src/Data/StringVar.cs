/*
 * Holds text in a VariantString inside a SimpleVar and exposes it as a string.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Implements a string variable.
  /// </summary>
  /// <seealso cref="SimpleVar"/>
  public class StringVar : SimpleVar
  {
    public StringVar(String name) : 
      base(new VariantString(), name)
    {}
    public StringVar(StringVar sourceVar) : base(sourceVar)
    {}
    public StringVar(StringVar sourceVar, string name) : base(sourceVar, name)
    {}
    protected StringVar(StringVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {}
    public String Value
    {
      get {
        return base.Value.StringValue;
      }
      set {
        // When validation fails the new value is still stored, but its change event is saved and
        // fired only once a later assignment validates.
        base.Value = new VariantString(value);
      }
    }
  }
}
