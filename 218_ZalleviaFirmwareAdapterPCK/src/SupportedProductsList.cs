using System.Collections.Generic;
using System.Runtime.Serialization;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Describes all products the firmware supports
    /// </summary>
    public class SupportedProductsList
    {
        /// <summary>
        /// Gets the list of products the firmware wants to update..
        /// </summary>
        [DataMember(Name = "SupportedProducts")]
        public List<ProductIdentifier> SupportedProducts { get; set; }
    }
}
