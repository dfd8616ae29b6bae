/*
 * Adapts a plugin-hosting monitor for device tools to the ToolMonitor base. It wraps the hosting
 * token in a DeviceToolToken and forwards hosting UnhandledException events as PluginErrorReport
 * objects. Instance access, activation and deactivation pass straight through to the wrapped
 * monitor.
 */
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    internal sealed class DeviceToolMonitor : ToolMonitor
    {
        private readonly PluginMonitor<ITool, DeviceToolManifest> _monitor;

        public DeviceToolMonitor(PluginMonitor<ITool, DeviceToolManifest> monitor)
            : base(new DeviceToolToken(monitor.Token))
        {
            _monitor = monitor;

            // The handler is attached once in the constructor, so hosting errors reach
            // RaiseUnhandledException for as long as this monitor exists.
            _monitor.UnhandledException += (s, e) => RaiseUnhandledException(new PluginErrorReport(e));
        }

        public override ITool Instance
        {
            get { return _monitor.Instance; }
        }

        protected override IsolationContext GetIsolationContext()
        {
            try
            {
                return new PluginIsolationContext(_monitor.IsolationContext);
            }
            catch
            {
                // Any exception while reading or wrapping the hosting context yields null instead
                // of propagating to the caller.
                return null;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as DeviceToolMonitor;

            return other != null && Equals(other._monitor, _monitor);
        }

        public override int GetHashCode()
        {
            return _monitor.GetHashCode() ^ 0x1;
        }

        protected internal override Task<ITool> ActivateAsync(IsolationType isolationType)
        {
            // The enum cast maps by numeric value, so both IsolationType enums must keep matching
            // member values.
            return _monitor.ActivateAsync((Zallevia.Plugin.Hosting.Portable.IsolationType)isolationType);
        }

        protected internal override Task<ITool> ActivateAsync(IsolationContext context)
        {
            return _monitor.ActivateAsync(((PluginIsolationContext)context).HostingIsolationContext);
        }

        protected internal override Task DeactivateAsync()
        {
            return _monitor.DeactivateAsync();
        }
    }
}
