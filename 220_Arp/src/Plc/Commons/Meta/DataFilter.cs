/*
 * Holds filter criteria, a data type list and a standard-attribute flag set, each with its own
 * FilterCombine mode, plus one CombineAll mode.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Meta
{
  [Ignore]
  public struct DataFilter
  {
    public FilterCombine CombineAll;
    public FilterCombine CombineDataTypes;
    public DataType[] DataTypes;
    public FilterCombine CombineStandardAttributes;
    public StandardAttribute StandardAttributes;
  }

  public enum FilterCombine
  {
    None = 0,
    Or = 1,
    And = 2,
    Nor = 3,
    Nand = 4
  }
}
