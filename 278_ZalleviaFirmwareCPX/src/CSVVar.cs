/*
 * String variable that keeps a list of integers as comma-separated text. Each value assigned
 * through Value is parsed with CSV2IntArray and written back with IntArray2CSV, so the stored text
 * is in normalised form.
 */
namespace Zallevia.Firmware.CPX
{
  using System.Collections.Generic;
  using System.Globalization;
  using System.Text;
  using System.Text.RegularExpressions;
  using Zallevia.EditorSDK.Data;

  public class CSVVar : SimpleVar
  {
    public CSVVar(string name) : base(new VariantString(), name)
    {
    }

    protected CSVVar(CSVVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
    {
    }

    public override Variant Value
    {
      get
      {
        return base.Value;
      }
      set
      {
        // For example '3,abc,5' is stored as '3, 5', because entries that int.TryParse rejects are
        // dropped.
        base.Value = IntArray2CSV(CSV2IntArray(value.StringValue));
      }
    }

    public int[] ToArray()
    {
      return CSV2IntArray(base.Value.StringValue);
    }

    public static int[] CSV2IntArray(string stringValue)
    {
      var values = Regex.Replace(stringValue, "s", "").Split(new[] { ',' });
      var intValues = new List<int>(values.Length);
      for (var i = 0; i < values.Length; i++)
      {
        int intValue;
        if (int.TryParse(values[i], out intValue))
          intValues.Add(intValue);
      }
      return intValues.ToArray();
    }

    public static string IntArray2CSV(int[] intValues)
    {
      var builder = new StringBuilder();
      for (var i = 0; i < intValues.Length; i++)
      {
        // Invariant culture keeps culture-specific formatting out of the digits. Since ', ' goes
        // only between items, an empty array gives an empty string.
        builder.Append(intValues[i].ToString(CultureInfo.InvariantCulture));
        if (i < (intValues.Length - 1))
          builder.Append(", ");
      }
      return builder.ToString();
    }
  }
}
