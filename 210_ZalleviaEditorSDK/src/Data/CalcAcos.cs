namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Acos.
  /// </summary>
  public class CalcAcos : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Arguments outside -1..1 yield NaN rather than an exception; the result is in radians.
      return new VariantDouble(Math.Acos((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Acos"; } }
  }
}
