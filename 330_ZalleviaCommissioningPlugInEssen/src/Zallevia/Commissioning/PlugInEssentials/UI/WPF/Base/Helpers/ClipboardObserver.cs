using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Helpers
{
    // The plug-in essentials' PluginWpfViewProviderService creates one for its whole lifetime and sends a clipboard
    // changed message each time it calls back.

    /// <summary>
    /// Calls back each time the content of the system clipboard changes. It listens through a message-only window
    /// created on the application's dispatcher.
    /// </summary>
    public class ClipboardObserver
    {
        private const int WmClipboardUpdate = 0x031D;
        private static readonly IntPtr MessageOnlyParent = new IntPtr(-3);

        private readonly Action _clipboardChanged;
        private HwndSource _source;

        public ClipboardObserver(Action clipboardChanged)
        {
            _clipboardChanged = clipboardChanged;
            var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            dispatcher.BeginInvoke(new Action(Listen));
        }

        private void Listen()
        {
            _source = new HwndSource(new HwndSourceParameters(nameof(ClipboardObserver))
            {
                Width = 0,
                Height = 0,
                WindowStyle = 0,
                ParentWindow = MessageOnlyParent
            });
            _source.AddHook(WndProc);
            AddClipboardFormatListener(_source.Handle);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WmClipboardUpdate)
            {
                _clipboardChanged?.Invoke();
            }

            return IntPtr.Zero;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AddClipboardFormatListener(IntPtr hwnd);
    }
}
