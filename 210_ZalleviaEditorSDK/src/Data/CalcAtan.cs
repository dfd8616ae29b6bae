namespace Zallevia.EditorSDK.Data
{
  using System;

  /// <summary>
  /// Calculator function Atan.
  /// </summary>
  public class CalcAtan : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Accepts any real argument and returns radians in the range -pi/2 to pi/2.
      return new VariantDouble(Math.Atan((double)Op.Value));
    }

    /// <summary></summary>
    protected override string Operation { get { return "Atan"; } }
  }
}
