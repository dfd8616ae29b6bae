/*
 * Describes one downloadable document: its name, description, URL, version, size, checksum, date,
 * a locality flag and the product part numbers it applies to, plus Id and Language inherited from
 * ModelBase. ToString renders these as an aligned, multi-line text block that ends in a blank
 * line.
 */
using System;
using System.Text;

namespace Zallevia.Common.Tooling.ToolPackager
{
  public sealed class DocumentInfo : ModelBase
  {
    public DocumentInfo()
    {
      Type = string.Empty;
      IsLocal = false;
    }
    public ProductIdentifier[] PartNumbers { get; set; }

    public string Type { get; set; }

    public Guid TypeId { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Url { get; set; }

    public string Version { get; set; }

    public int Size { get; set; }

    public string CheckSum { get; set; }

    public DateTime DateTime { get; set; }

    public bool IsLocal { get; set; }

    public override string ToString()
    {
      var result = new StringBuilder();
      result.Append("Name:        ").Append(Name).AppendLine();
      result.Append("Description: ").Append(Description).AppendLine();
      result.Append("Version:     ").Append(Version).AppendLine();
      result.Append("From:        ").Append(DateTime).AppendLine();
      result.Append("Language:    ").Append(Language).AppendLine();
      // Size is in bytes and is shown in megabytes with two decimals; for example, 1572864 gives
      // 1.50.
      result.Append("Size (MB):   ").Append(string.Format("{0:#0.00}", Size / 1024d / 1024d)).AppendLine();
      result.Append("applies to:  ");
      // PartNumbers must be assigned before ToString runs, because the constructor leaves it null.
      // The part numbers are joined with ", ", and an empty array leaves the "applies to" line
      // blank.
      var max = PartNumbers.Length;
      for (var i = 0; i < max; i++)
      {
        result.Append(PartNumbers[i].PartNumber);
        if (i < max - 1)
        {
          result.Append(", ");
        }
      }
      result.AppendLine().AppendLine();

      return result.ToString();
    }
  }
}
