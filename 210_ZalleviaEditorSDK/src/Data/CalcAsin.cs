namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Asin.
  /// </summary>
  public class CalcAsin : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Arguments outside -1..1 yield NaN rather than an exception; the result is in radians.
      return new VariantDouble(Math.Asin((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Asin"; } }
  }
}
