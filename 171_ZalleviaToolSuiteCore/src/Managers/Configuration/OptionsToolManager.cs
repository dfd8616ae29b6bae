/*
 * Answers questions about installed tools and extensions from an injected IToolManager. Device
 * tool tokens are treated as tools, function tool tokens as extensions, and each is matched by its
 * manifest ToolGuid. Name and version lookups use Single, so they throw when the GUID matches no
 * token or several. Options-specification lookups use SingleOrDefault and return null or 0 when
 * the token, manifest, metadata or key is missing, though duplicates still throw. Each call
 * re-queries the token lists, so nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class OptionsToolManager : IOptionsToolManager
    {
        private readonly IToolManager _toolManager;

        public OptionsToolManager(IToolManager toolManager)
        {
            _toolManager = toolManager;
        }
        
        public IEnumerable<Guid> GetInstalledToolGuids()
        {
            // At this moment we assume that the device tool token is the tool
            return _toolManager.DeviceToolTokens.Select(dtt => dtt.Manifest.ToolGuid);
        }
        
        public IEnumerable<Guid> GetInstalledExtensionGuids()
        {
            // At this moment we assume that function token is the extension
            return _toolManager.FunctionToolTokens.Select(dtt => dtt.Manifest.ToolGuid);
        }

        /// <summary>
        /// Single throws InvalidOperationException on zero or several matches. The manifest Version
        /// string must parse as System.Version: "2.1.0" gives major 2, minor 1, build 0, while "2"
        /// alone throws.
        /// </summary>
        public Version GetToolVersion(Guid toolGuid)
        {
            var token = _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single();
            return new Version(token.Manifest.Version);
        }

        /// <summary>
        /// Same lookup and failure rules as GetToolVersion, over function tool tokens.
        /// </summary>
        public Version GetExtensionVersion(Guid toolGuid)
        {
            var token = _toolManager.FunctionToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single();
            return new Version(token.Manifest.Version);
        }

        /// <summary>
        /// The manifest Id is returned as the name, and an unknown GUID throws as in
        /// GetToolVersion.
        /// </summary>
        public string GetToolName(Guid toolGuid)
        {
            var token = _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single();
            return token.Manifest.Id;
        }

        public string GetExtensionName(Guid toolGuid)
        {
            var token = _toolManager.FunctionToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single();
            return token.Manifest.Id;
        }

        public string GetToolOptionsSpecification(Guid toolGuid)
        {
            // SingleOrDefault gives null for an unknown GUID, and the null-conditional chain
            // carries that through to a null metadata, so the method returns null instead of
            // throwing.
            var token = _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).SingleOrDefault();
            var metadata = token?.Manifest?.Metadata;
            
            if (metadata != null && metadata.ContainsKey(Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsKey))
            {
                return metadata[Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsKey];
            }

            return null;
        }

        /// <summary>
        /// Mirrors GetToolOptionsSpecification over function tool tokens.
        /// </summary>
        public string GetExtensionOptionsSpecification(Guid toolGuid)
        {
            var token = _toolManager.FunctionToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).SingleOrDefault();
            var metadata = token?.Manifest?.Metadata;

            if (metadata != null && metadata.ContainsKey(Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsKey))
            {
                return metadata[Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsKey];
            }

            return null;
        }

        public int GetToolOptionsSpecificationFormatVersion(Guid toolGuid)
        {
            var token = _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).SingleOrDefault();
            var metadata = token?.Manifest?.Metadata;

            // The conditions short-circuit, so the value is parsed only when the key exists. A
            // value such as "v2" fails TryParse and, like a missing key, yields 0.
            if (metadata != null && 
                metadata.ContainsKey(Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsFormatVersionKey) &&
                int.TryParse(metadata[Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsFormatVersionKey], out int version))
            {
                return version;
            }

            return 0;
        }

        public int GetExtensionOptionsSpecificationFormatVersion(Guid toolGuid)
        {
            var token = _toolManager.FunctionToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).SingleOrDefault();
            var metadata = token?.Manifest?.Metadata;

            if (metadata != null &&
                metadata.ContainsKey(Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsFormatVersionKey) &&
                int.TryParse(metadata[Zallevia.ToolSuite.Core.Managers.Configuration.ToolOptionConstants.ManifestDefaultOptionsFormatVersionKey], out int version))
            {
                return version;
            }

            return 0;
        }
    }
}
