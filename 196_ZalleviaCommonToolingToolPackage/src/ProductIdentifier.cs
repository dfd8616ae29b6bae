/*
 * Pairs a part number with an order code; DocumentInfo.ToString prints the part numbers.
 */
namespace Zallevia.Common.Tooling.ToolPackager
{
  public sealed class ProductIdentifier
  {
    public string PartNumber { get; set; }

    public string OrderCode { get; set; }
  }
}
