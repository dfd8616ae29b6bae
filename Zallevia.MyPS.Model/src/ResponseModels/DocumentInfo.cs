using System;
using System.Globalization;
using Newtonsoft.Json;
using Zallevia.MyPS.Model.Common;

namespace Zallevia.MyPS.Model.ResponseModels
{
    /// <summary>
    /// One document of a product (manual, firmware, suite setup...).
    /// </summary>
    public class DocumentInfo : ResponseInfoBase
    {
        public string PartNumber { get; set; }

        public CultureInfo Language { get; set; }

        public string Title { get; set; }

        public Guid TypeId { get; set; }

        public string Name { get; set; }

        public Uri Url { get; set; }

        public string Version { get; set; }

        public long Size { get; set; }

        [JsonIgnore]
        public ItemLocationType DocumentInfoLocation { get; set; }
    }
}
