using System;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Plugin.Hosting.Hook;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Remoted bridge that installs a global keyboard hook on the UI dispatcher and forwards key
    /// codes as ints across the boundary.
    /// </summary>
    public class PluginKeyboardHook : MarshalByRefObject, IPluginKeyboardHook
    {
        private readonly Dispatcher _dispatcher;
        private KeyboardHook _keyboardHook;

        private Action<int, int> _keyDown;
        private Action<int, int> _keyUp;

        public PluginKeyboardHook(Dispatcher dispatcher)
        {
            this._dispatcher = dispatcher;
        }

        /// <summary>
        /// Exposes the callbacks last registered, or null once cleared.
        /// </summary>
        public Action<int, int> KeyDown => _keyDown;

        public Action<int, int> KeyUp => _keyUp;

        /// <summary>
        /// Passing two nulls removes the hook; any non-null callback installs it once. Existing
        /// hooks are kept and only the callbacks are swapped.
        /// </summary>
        public void RegisterCallbacks(Action<int, int> keyDown, Action<int, int> keyUp)
        {
            // The hook is created on the dispatcher thread; after that marshalled call returns,
            // the body still runs here on the calling thread.
            if (!_dispatcher.CheckAccess())
            {
                DispatcherService.InvokeOn(_dispatcher, () => { RegisterCallbacks(keyDown, keyUp); return true; });
            }

            var recurse = keyDown != null || keyUp != null;
            if (!recurse && _keyboardHook != null)
            {
                _keyboardHook.Dispose();
                _keyboardHook = null;
            }

            _keyDown = keyDown;
            _keyUp = keyUp;

            if (recurse && _keyboardHook == null)
            {
                _keyboardHook = new KeyboardHook();
                _keyboardHook.KeyDown += this.OnKeyboardHookOnKeyDown;
                _keyboardHook.KeyUp += this.OnKeyboardHookOnKeyUp;
            }
        }

        /// <summary>
        /// A null lease keeps the remote object alive for as long as the domain lives.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void OnKeyboardHookOnKeyUp(object sender, KeyboardHookEventArgs args)
        {
            // Keys cross the boundary as ints, since Key and ModifierKeys are cast back on the
            // receiving side.
            _keyUp?.Invoke((int) args.KeyData.Key, (int) args.KeyData.ModifierKeys);

            // if plugin does not reacting on function key F10, discard processing of F10, otherwise menu will be opened
            if (!args.Processed)
            {
                // only F10 is processed in OnKeyboardHookOnKeyDown
                // other keys signals successful processing of event
                // which may break default windows event processing
                if (args.KeyData.Key == Key.F10)
                {
                    args.SetProcessed();
                }
            }
        }

        private void OnKeyboardHookOnKeyDown(object sender, KeyboardHookEventArgs args)
        {
            _keyDown?.Invoke((int) args.KeyData.Key, (int) args.KeyData.ModifierKeys);

            // if plugin does not reacting on function key F10, discard processing of F10, otherwise menu will be opened
            if (!args.Processed)
            {
                // only F10 is processed in OnKeyboardHookOnKeyDown
                // other keys signals successful processing of event
                // which may break default windows event processing
                if (args.KeyData.Key == Key.F10)
                {
                    args.SetProcessed();
                }
            }
        }
    }
}
