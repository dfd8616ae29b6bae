namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Process-wide singleton that turns key codes forwarded from plugins into typed WPF key events
    /// for host subscribers.
    /// </summary>
    public class KeyAggregator
    {
        private KeyAggregator()
        {
        }

        public static KeyAggregator Instance { get; } = new KeyAggregator();

        public event EventHandler<KeyAggregatorEventArgs> KeyDown;

        public event EventHandler<KeyAggregatorEventArgs> KeyUp;

        public void RaiseKeyDown(Key key, ModifierKeys modifierKeys)
        {
            // Handlers run on the caller's thread, and with no subscriber the event is dropped.
            KeyDown?.Invoke(this, new KeyAggregatorEventArgs(key, modifierKeys));
        }

        public void RaiseKeyUp(Key key, ModifierKeys modifierKeys)
        {
            KeyUp?.Invoke(this, new KeyAggregatorEventArgs(key, modifierKeys));
        }
    }
}
