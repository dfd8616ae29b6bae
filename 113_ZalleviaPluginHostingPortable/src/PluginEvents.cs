/*
 * Process-wide event hub reached through the static Instance. Raising PluginDied with no
 * subscribers does nothing.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginEvents
    {
        public static PluginEvents Instance { get; } = new PluginEvents();

        public event EventHandler<object[]> PluginDied;

        internal void RaisePluginDied(object[] instances)
        {
            PluginDied?.Invoke(this, instances);
        }
    }
}
