/*
 * Exposes a plugin-hosting token for device tools as a ToolToken. Base path, corruption flag and
 * manifest are read through from the hosting token, and error entries are turned into strings.
 * CreateToolMonitor builds a fresh hosting monitor and wraps it in a DeviceToolMonitor.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    internal sealed class DeviceToolToken : ToolToken
    {
        private readonly PluginToken<ITool, DeviceToolManifest> _token;

        public DeviceToolToken(PluginToken<ITool, DeviceToolManifest> token)
        {
            _token = token;
        }

        public override string ManifestBasePath
        {
            get { return _token.ManifestBasePath; }
        }

        public override IEnumerable<string> ErrorMessages
        {
            // Select is deferred, so ToString runs on the entries each time the result is
            // enumerated.
            get { return _token.ErrorMessages.Select(e => e.ToString()); }
        }

        public override bool IsCorrupted
        {
            get { return _token.IsCorrupted; }
        }

        public override ToolManifest Manifest
        {
            get { return _token.PluginMetadata; }
        }

        protected internal override ToolMonitor CreateToolMonitor()
        {
            return new DeviceToolMonitor(_token.CreatePluginMonitor());
        }

        public override bool Equals(object obj)
        {
            var other = obj as DeviceToolToken;

            // Two tokens are equal when their hosting tokens are equal, which matches how
            // GetHashCode is derived.
            return other != null && Equals(other._token, _token);
        }

        public override int GetHashCode()
        {
            return _token.GetHashCode() ^ 0x1;
        }
    }
}
