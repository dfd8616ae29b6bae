using System;
using System.Windows.Input;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Immutable payload of a KeyAggregator event: the key and the modifiers held with it.
    /// </summary>
    public class KeyAggregatorEventArgs : EventArgs
    {
        public KeyAggregatorEventArgs(Key key, ModifierKeys modifierKeys)
        {
            Key = key;
            ModifierKeys = modifierKeys;
        }

        public Key Key { get; }

        public ModifierKeys ModifierKeys { get; }
    }
}
