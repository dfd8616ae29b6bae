using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO class to convert a DeviceDescription into a lightweight
    /// version to use it in the Web API
    /// </summary>
    public class DeviceDescriptionWithVariantsDto : DeviceDescription
    {
        /// <summary>
        /// Variants belonging to this description; may be null when the service sends none.
        /// </summary>
        public IList<ProductVariantDto> Variants { get; set; }
    }
}
