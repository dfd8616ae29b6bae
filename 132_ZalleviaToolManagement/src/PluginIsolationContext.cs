/*
 * Wraps a hosting isolation context so it can pass through this API. Equality and hash code both
 * defer to the wrapped context, so two wrappers of the same hosting context compare equal.
 */
using Zallevia.Plugin.Hosting.Portable;

namespace Zallevia.ToolManagement
{
    internal sealed class PluginIsolationContext : IsolationContext
    {
        internal PluginIsolationContext(Zallevia.Plugin.Hosting.Portable.IsolationContext hostingIsolationContext)
        {
            HostingIsolationContext = hostingIsolationContext;
        }

        internal Zallevia.Plugin.Hosting.Portable.IsolationContext HostingIsolationContext
        {
            get;
        }

        public override bool Equals(object obj)
        {
            var other = obj as PluginIsolationContext;

            return other != null && Equals(other.HostingIsolationContext, HostingIsolationContext);
        }

        public override int GetHashCode()
        {
            return HostingIsolationContext.GetHashCode();
        }
    }
}
