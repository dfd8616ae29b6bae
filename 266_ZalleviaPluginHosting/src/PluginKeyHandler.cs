using System;
using System.Windows.Input;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Remoted singleton that takes int key codes back from a plugin and raises them on
    /// KeyAggregator.
    /// </summary>
    internal class PluginKeyHandler : MarshalByRefObject
    {
        private PluginKeyHandler()
        {
        }

        public static PluginKeyHandler Instance { get; } = new PluginKeyHandler();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void OnKeyDown(int key, int modifierKeys)
        {
            // Ints are cast straight back, so a value outside the enum is passed on without a
            // check.
            KeyAggregator.Instance.RaiseKeyDown((Key) key, (ModifierKeys) modifierKeys);
        }

        public void OnKeyUp(int key, int modifierKeys)
        {
            KeyAggregator.Instance.RaiseKeyUp((Key) key, (ModifierKeys) modifierKeys);
        }
    }
}
