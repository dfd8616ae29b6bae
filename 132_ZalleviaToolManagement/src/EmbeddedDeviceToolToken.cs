/*
 * Describes a tool built by an in-process factory. It reports no errors, no corruption, an empty
 * base path and IsEmbedded true. Its monitors share this token's factory and read the manifest
 * through it.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    internal sealed class EmbeddedDeviceToolToken : ToolToken
    {
        private readonly IDeviceToolFactory _factory;

        private ToolManifest _manifest;

        public EmbeddedDeviceToolToken(IDeviceToolFactory factory, ToolManifest manifest)
        {
            _factory = factory;
            _manifest = manifest;
        }

        public override IEnumerable<string> ErrorMessages
        {
            get { return Enumerable.Empty<string>(); }
        }

        public override bool IsCorrupted
        {
            get { return false; }
        }

        public override string ManifestBasePath
        {
            get { return string.Empty; }
        }

        public override ToolManifest Manifest
        {
            get { return _manifest; }
        }

        public override bool IsEmbedded
        {
            get { return true; }
        }

        internal void SetManifest(ToolManifest manifest)
        {
            // A monitor created earlier still sees the new manifest, because it reads
            // Token.Manifest each time it activates.
            _manifest = manifest;
        }

        protected internal override ToolMonitor CreateToolMonitor()
        {
            // Each call returns a new monitor bound to this token.
            return new EmbeddedDeviceToolMonitor(_factory, this);
        }
    }
}
