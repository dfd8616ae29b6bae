/*
 * REST request verbs, where each Description holds the upper-case verb text that RestManager reads
 * through GetDescription.
 */
using System.ComponentModel;

namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    public enum HttpMethod
    {
        [Description("POST")] Post,
        [Description("GET")] Get,
        [Description("PUT")] Put,
        [Description("PATCH")] Patch,
        [Description("DELETE")] Delete
    }
}
