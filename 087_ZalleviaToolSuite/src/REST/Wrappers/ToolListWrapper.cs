/*
 * Builds the tool list that the REST layer returns, turning each plugin token into a ToolWrapper
 * with its id, GUID, version, description, URL and the part numbers it supports. The outer
 * constructor wraps every token and keeps a tool only when no part number is requested or when the
 * tool's part numbers contain it. Each ToolWrapper reads its part numbers from JSON held in the
 * plugin metadata, under the V0.1 products key or, failing that, the V0.2 one.
 */
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Hosting;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Wrappers
{
    /// <summary>
    /// ToolListWrapper Class
    /// </summary>
    public class ToolListWrapper
    {
        /// <summary>
        /// Metadata keys read by ToolWrapper; each products key holds JSON that is deserialized
        /// into the matching Payload struct.
        /// </summary>
        private const string Products_V0_1 = "Products_V0.1";
        private const string Products_V0_2 = "Products_V0.2";
        private const string ToolDescription = "ToolDescription";

        /// <summary>
        /// Parameterless constructor for model binding
        /// </summary>
        public ToolListWrapper() { }

        /// <summary>
        /// A null or empty partnr keeps every tool, otherwise the test is an exact, case-sensitive
        /// match against the tool's part numbers. Each URL is baseUrl, then the GUID in hyphenated
        /// "D" form, then a slash, so baseUrl needs its own trailing separator: "tools/" gives
        /// "tools/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx/".
        /// </summary>
        public ToolListWrapper(IEnumerable<PluginToken<ITool, DeviceToolManifest>> tools, string baseUrl, string partnr)
        {
            Tools = new List<ToolWrapper>();

            for (int i = 0; i < tools.Count(); i++)
            {
                var tool = new ToolWrapper(tools.ElementAt(i), baseUrl + tools.ElementAt(i).PluginMetadata.ToolGuid.ToString("D") + "/");
                if (string.IsNullOrEmpty(partnr) || tool.PartNumbers.Contains(partnr))
                    Tools.Add(tool);
            }
        }

        public List<ToolWrapper> Tools { get; set; }

        #region Helper Classes
        public class ToolWrapper
        {
            /// <summary>
            /// Parameterless constructor for model binding
            /// </summary>
            public ToolWrapper() { }

            public ToolWrapper(PluginToken<ITool, DeviceToolManifest> tool, string baseUrl)
            {
                Name = tool.PluginMetadata.Id;
                Guid = tool.PluginMetadata.ToolGuid;
                Version = tool.PluginMetadata.Version;
                // A missing description key yields an empty string rather than null.
                Description = tool.PluginMetadata.Metadata.ContainsKey(ToolDescription) ? tool.PluginMetadata.Metadata[ToolDescription] : string.Empty;
                Url = baseUrl;
                PartNumbers = SupportedPartNumbers(tool);
            }

            public string Name { get; set; }
            public string Url { get; set; }
            public string Version { get; set; }
            public System.Guid Guid { get; set; }
            public List<string> PartNumbers { get; set; }
            public string Description { get; set; }

            /// <summary>
            /// When both keys are present only the V0.1 payload is read. A JsonException leaves the
            /// list empty, so such a tool passes the outer filter only when no part number is
            /// requested.
            /// </summary>
            private List<string> SupportedPartNumbers(PluginToken<ITool, DeviceToolManifest> token)
            {
                var result = new List<string>();

                if (token.PluginMetadata.Metadata.ContainsKey(Products_V0_1))
                {
                    try
                    {
                        var payload = JsonConvert.DeserializeObject<Payload_V0_1>(token.PluginMetadata.Metadata[Products_V0_1]);
                        if (payload.products != null)
                            result.AddRange(payload.products.Select(product => product.partnr));
                    }
                    catch (JsonException)
                    {
                        // nothing to do
                    }
                }
                else if (token.PluginMetadata.Metadata.ContainsKey(Products_V0_2))
                {
                    try
                    {
                        var payload = JsonConvert.DeserializeObject<Payload_V0_2>(token.PluginMetadata.Metadata[Products_V0_2]);
                        if (payload.products != null)
                            result.AddRange(payload.products.Select(product => product.partnr));
                    }
                    catch (JsonException)
                    {
                        // nothing to do
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Private to the outer class, yet usable from ToolWrapper because nested types can see
        /// their container's private members. Field names follow the JSON property names used
        /// during deserialization, and SupportedPartNumbers reads only partnr.
        /// </summary>
        private struct Product
        {
            public string typecode;
            public string partnr;
            public string[] categories;
        }

        private struct Product_V0_2
        {
            public string vendor;
            public string typecode;
            public string partnr;
            public string[] types;
            public string[] subcategories;
        }

        private struct Payload_V0_1
        {
            public Product[] products;
        }

        private struct Payload_V0_2
        {
            public Product_V0_2[] products;
        }
        #endregion Helper Classes
    }
}
