using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO wrapper class to store response data for update request
    /// </summary>
    public class SearchUpdateResponse : List<DeviceDescriptionWithVariantsDto>
    {
    }
}
