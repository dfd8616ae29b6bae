/*
 * A meta info entry whose Name is the fixed text "IO-Link Revision" and whose ValueText is the
 * revision string passed in, unchanged and possibly null.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoIOLinkRevision : IProductMetaInfo
    {
        public ProductMetaInfoIOLinkRevision(string ioLinkRevision)
        {
            IOLinkRevision = ioLinkRevision;
        }
        public string IOLinkRevision { get; }

        public string Name => "IO-Link Revision";

        public string ValueText => IOLinkRevision;
    }
}
