namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Cos.
  /// </summary>
  public class CalcCos : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // The argument is taken in radians, as Math.Cos expects, and the result is always a double.
      return new VariantDouble(Math.Cos((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Cos"; } }
  }
}
