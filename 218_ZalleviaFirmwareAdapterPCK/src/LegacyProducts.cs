using System.Collections.Generic;
using System.Linq;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Products of packages without a FASData block, found by the device family NOC of the head.
    /// </summary>
    internal static class LegacyProducts
    {
        private static readonly Dictionary<string, List<ProductIdentifier>> Products = new Dictionary<string, List<ProductIdentifier>>
        {
            {
                "CMMT-AS-PN", new List<ProductIdentifier>
                {
                    new ProductIdentifier("CMMT-AS-C2-3A-PN-S1", "5340814", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C4-3A-PN-S1", "5340815", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C2-11A-P3-PN-S1", "5340816", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C3-11A-P3-PN-S1", "5340817", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C5-11A-P3-PN-S1", "5340818", "CMMT-AS")
                }
            },
            {
                "CMMT-AS-EC", new List<ProductIdentifier>
                {
                    new ProductIdentifier("CMMT-AS-C2-3A-EC-S1", "5340819", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C4-3A-EC-S1", "5340820", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C2-11A-P3-EC-S1", "5340821", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C3-11A-P3-EC-S1", "5340822", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C5-11A-P3-EC-S1", "5340823", "CMMT-AS")
                }
            },
            {
                "CMMT-AS-EP", new List<ProductIdentifier>
                {
                    new ProductIdentifier("CMMT-AS-C2-3A-EP-S1", "5340824", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C4-3A-EP-S1", "5340825", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C2-11A-P3-EP-S1", "5340826", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C3-11A-P3-EP-S1", "5340827", "CMMT-AS"),
                    new ProductIdentifier("CMMT-AS-C5-11A-P3-EP-S1", "5340828", "CMMT-AS")
                }
            }
        };

        public static bool ContainsDeviceFamilyNOC(string noc)
        {
            return noc != null && Products.ContainsKey(noc);
        }

        public static IEnumerable<ProductIdentifier> GetProducts(string noc)
        {
            return Products[noc].Select(p => new ProductIdentifier(p.TypeCode, p.PartNumber, p.ProductGroup));
        }
    }
}
