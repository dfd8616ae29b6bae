namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Tan.
  /// </summary>
  public class CalcTan : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // The argument is in radians; values near odd multiples of pi/2 give very large results.
      return new VariantDouble(Math.Tan((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Tan"; } }
  }
}
