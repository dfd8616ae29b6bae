using System;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Base class for multiple responses
    /// </summary>
    public abstract class PageableResponseBase
    {
        /// <summary>
        /// Results offset.
        /// </summary>
        [JsonProperty("offset")]
        public int Offset { get; set; }

        /// <summary>
        /// Results count.
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// Total results.
        /// </summary>
        [JsonProperty("total")]
        public int Total { get; set; }

        /// <summary>
        /// Null when there is no previous page.
        /// </summary>
        [JsonProperty("previousHRef")]
        public Uri PreviousHRef { get; set; }

        /// <summary>
        /// Null when there is no next page.
        /// </summary>
        [JsonProperty("nextHRef")]
        public Uri NextHRef { get; set; }
    }
}
