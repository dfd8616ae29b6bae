namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Sin.
  /// </summary>
  public class CalcSin : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // The argument is taken in radians, as Math.Sin expects, and the result is always a double.
      return new VariantDouble(Math.Sin((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Sin"; } }
  }
}
