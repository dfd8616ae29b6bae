/*
 * Adds display state to a catalog item, such as version, local and remote flags, catalog path and
 * image key. It also finds the engineering components whose product matches a part number, an
 * order code or both. GetMatchingEngineeringComponents applies the static IsMatch test to the
 * component list and to the main component.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Device;
using Zallevia.ComponentData.Extensions;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// Local view for <see cref="CatalogItemData2"/>.
  /// </summary>
  [DebuggerDisplay("{CatalogPath}")]
  public class SuiteCatalogItem : CatalogItem
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteCatalogItem"/> class.
    /// </summary>
    /// <param name="data">Contract data object to be imported</param>
    public SuiteCatalogItem(CatalogItemData2 data)
      : base(data)
    {
    }

    /// <summary>
    /// ToolGuid is set only by this constructor, and data may be left null.
    /// </summary>
    public SuiteCatalogItem(Guid toolGuid, CatalogItemData2 data = null)
      : base(data)
    {
      ToolGuid = toolGuid;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteCatalogItem"/> class.
    /// </summary>
    public SuiteCatalogItem()
    {
    }

    public string Version { get; set; }
    public bool IsLocal { get; set; }
    public bool IsRemote { get; set; }
    public CatalogPath CatalogPath { get; set; }
    public string ImageKey { get; set; }

    /// <summary>
    /// MemberwiseClone is shallow, so reference properties such as CatalogPath are shared with the
    /// copy.
    /// </summary>
    public virtual SuiteCatalogItem Clone()
    {
      return (SuiteCatalogItem)MemberwiseClone();
    }

    /// <summary>
    /// Matches go into a HashSet, so a main component that is also in the list is returned once, as
    /// judged by the set's equality.
    /// </summary>
    public IEnumerable<EngineeringComponentData> GetMatchingEngineeringComponents(string partNumber, string orderCode = null)
    {
      var eec = new HashSet<EngineeringComponentData>();
      var data = this.GetData();
      var compList = data.EngineeringComponents;
      var mainE = data.MainEngineeringComponent;
      foreach (var c in compList.Safe().Where(i => IsMatch(i, partNumber, orderCode)))
      {
        eec.Add(c);
      }
      if (mainE != null && IsMatch(mainE, partNumber, orderCode))
      {
        eec.Add(mainE);
      }
      return eec;
    }
    /// <summary>
    /// A null p or o leaves that criterion unchecked, so with both null every component that has a
    /// product matches.
    /// </summary>
    public static bool IsMatch(EngineeringComponentData engineeringComponent, string p, string o)
    {
      var eProd = engineeringComponent.Product;
      if (eProd == null)
      {
        return false;
      }

      // The primary part number is compared case-insensitively, but alternative identifications
      // use case-sensitive ==. For example, "ab-1" matches a primary "AB-1" but not an alternative
      // "AB-1".
      if (p != null && !String.Equals(eProd.PartNumber, p, StringComparison.InvariantCultureIgnoreCase))
      {
        var altIds = eProd.GetAltIdentifications();
        if (altIds == null)
        {
          return false;
        }
        if (!altIds.Any(id => id.PartNumber == p))
        {
          return false;
        }
      }

      // The order code has no alternative fallback.
      if (o != null && !String.Equals(eProd.OrderCode, o, StringComparison.InvariantCultureIgnoreCase))
      {
        return false;
      }
      return true;
    }
  }
}
