/*
 * Carries one device method as JSON. GetMethods returns a list of these, and CallMethod reads one
 * from its request body and uses only its Index.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods.Helpers
{
    using System;
    using Newtonsoft.Json;

    public class MethodItem
    {
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty("Index", NullValueHandling = NullValueHandling.Ignore)]
        public uint Index { get; set; }
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
}
