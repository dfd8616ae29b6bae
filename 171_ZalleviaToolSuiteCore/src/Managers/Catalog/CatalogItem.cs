/*
 * Catalog entry describing a tool, created empty with fixed default texts, from a plugin token, or
 * from a tool Guid. When Token is set, it supplies OrderCode from its Id and ToolGuid from its
 * metadata. Version is then read from the token metadata and can no longer be set; without a
 * token, Version is a stored value.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class CatalogItem : IToolData
    {
        private string _version;
        /// <summary>
        /// Fixed default texts; the Guid constructor chains here, so it gets them too.
        /// </summary>
        public CatalogItem()
        {
            OrderCode = "OrderCode";
            Description = "Maintains Devices";
            Version = "0.0.0.0";
        }

        public CatalogItem(PluginToken<ITool, DeviceToolManifest> token)
        {
            Token = token;
            // ToolGuid stays Guid.Empty when the token has no metadata.
            if (token.PluginMetadata != null)
            {
                ToolGuid = token.PluginMetadata.ToolGuid;
            }
            OrderCode = token.Id;
            Description = "Maintains Devices";
        }

        public CatalogItem(Guid toolGuid)
            : this()
        {
            ToolGuid = toolGuid;
        }

        public PluginToken<ITool, DeviceToolManifest> Token { get; set; }

        public List<ToolConnector> Connectors { get; } = new List<ToolConnector>();

        public string OrderCode { get; set; }

        public string Description { get; set; }

        public string Version
        {
            // When Token is set, this reads PluginMetadata and yields null if it is missing.
            get => Token != null ? Token.PluginMetadata?.Version : _version;
            set
            {
                if (Token != null)
                {
                    // Setting Version on an item that has a token throws, even when the value
                    // matches the token's own version.
                    throw new Exception("Version cannot be set, if Token is present!");
                }
                _version = value;
            }
        }

        public bool IsLocal { get; set; }

        public bool IsRemote { get; set; }

        public CatalogPath CatalogPath { get; set; }

        public string PartNr { get; set; }

        public string ProductKey { get; set; }

        public string Vendor { get; set; }

        public Guid ToolGuid { get; }

        public string ImageKey { get; set; }
    }
}
