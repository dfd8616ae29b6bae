namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Calculator function Max.
  /// </summary>
  public class CalcMax : BinaryFunctionCalc
  {
    /// <summary>Calculates the maximum of v1 and v2</summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      Variant v1 = Op1.Value;
      Variant v2 = Op2.Value;
      // When the values are equal, or Greater is false, v2 is returned, so ties yield the second
      // operand.
      if (v1.Greater(v2))
        return v1;
      else
        return v2;
    }
    /// <summary></summary>
    protected override string Operation { get { return "Max"; } }
  }
}
