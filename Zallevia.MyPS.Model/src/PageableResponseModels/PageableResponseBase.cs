using System;
using Newtonsoft.Json;

namespace Zallevia.MyPS.Model.PageableResponseModels
{
    /// <summary>
    /// One page of a longer answer: where it starts, how many items it holds and how many there are.
    /// </summary>
    public abstract class PageableResponseBase
    {
        [JsonProperty("offset")]
        public int Offset { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("total")]
        public int Total { get; set; }
    }
}
