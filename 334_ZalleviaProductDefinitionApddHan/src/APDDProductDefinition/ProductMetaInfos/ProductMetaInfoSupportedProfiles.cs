/*
 * Holds the supported profile ids as product meta information. For display, each id becomes its
 * decimal text and StringHelper.CreateNewLineConcatString joins the texts. A null list passes null
 * to that helper.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos
{
    using Zallevia.ProductDefinition.Helpers;
    using Interfaces.ProductMetaInfos;

    public class ProductMetaInfoSupportedProfiles : IProductMetaInfo, IDisplayInformation
    {
        public IReadOnlyList<ushort> SupportedProfiles { get; }

        public ProductMetaInfoSupportedProfiles(IReadOnlyList<ushort> supportedProfiles)
        {
            SupportedProfiles = supportedProfiles;
        }

        //IDisplayInformation
        public string Name => "Supported Profiles";

        public string ValueText => StringHelper.CreateNewLineConcatString(SupportedProfiles?.Select(x => x.ToString()));
    }
}
