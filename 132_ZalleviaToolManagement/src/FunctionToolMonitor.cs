/*
 * Adapts a plugin-hosting monitor for function tools to the ToolMonitor base. It wraps the hosting
 * token in a FunctionToolToken and relays hosting unhandled exceptions as PluginErrorReport
 * objects. It delegates the instance, isolation context, activation and deactivation to the
 * wrapped monitor.
 */
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    internal sealed class FunctionToolMonitor : ToolMonitor
    {
        private readonly PluginMonitor<ITool, FunctionToolManifest> _monitor;

        public FunctionToolMonitor(PluginMonitor<ITool, FunctionToolManifest> monitor)
            : base (new FunctionToolToken(monitor.Token))
        {
            _monitor = monitor;

            // Subscribing here means every error the hosting monitor raises goes out through
            // RaiseUnhandledException.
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
                // If reading or wrapping the hosting context throws, the caller gets null rather
                // than the exception.
                return null;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as FunctionToolMonitor;

            return other != null && Equals(other._monitor, _monitor);
        }

        public override int GetHashCode()
        {
            // The hash is derived from the wrapped monitor, so monitors that are equal under
            // Equals hash alike.
            return _monitor.GetHashCode() ^ 0x1;
        }

        protected internal override Task<ITool> ActivateAsync(IsolationType isolationType)
        {
            // The cast keeps the numeric value, so the two IsolationType enums must stay aligned.
            return _monitor.ActivateAsync((Zallevia.Plugin.Hosting.Portable.IsolationType)isolationType);
        }

        protected internal override Task<ITool> ActivateAsync(IsolationContext context)
        {
            // The context must be a PluginIsolationContext, such as one from GetIsolationContext.
            // Any other type throws InvalidCastException.
            return _monitor.ActivateAsync(((PluginIsolationContext)context).HostingIsolationContext);
        }

        protected internal override Task DeactivateAsync()
        {
            return _monitor.DeactivateAsync();
        }
    }
}
