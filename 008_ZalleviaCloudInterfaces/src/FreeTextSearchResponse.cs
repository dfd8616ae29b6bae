using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO wrapper class to store response data for free text search
    /// </summary>
    public class FreeTextSearchResponse : List<DeviceDescriptionWithVariantsDto>
    {
    }
}
