/*
 * Adapts a WPF Window to the contract's window-wrapper interface so outside code can activate,
 * focus, raise and change the state of the window and read its native handle. The window is
 * attached through the internal Window property, which copies its state, title and handle into
 * fields and moves event subscriptions from the old window to the new one. Calls made off the UI
 * thread are marshalled to the dispatcher captured when the wrapper was built.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using WindowState = Zallevia.CoDeSys.Contract.View.WindowState;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite;

public class WinFormWrapper : CoDeSys.Contract.View.ICdsWinFormWrapper
{
    private Window _window;
    private WindowState _windowState;
    private string _title;
    private readonly UIContext _uiContext = UIContext.FromCurrentThread();

    public WinFormWrapper()
    {
        _title = string.Empty;
    }

    private void _window_StateChanged(object sender, EventArgs e)
    {
        // Keeps the cached state in step when the window is minimised or maximised; the two enums
        // are cast by underlying value, so their members must line up.
        _windowState = (WindowState)_window.WindowState;
    }

    public IntPtr Handle { get; private set; }

    public void Activate()
    {
        if (_window == null)
        {
            return;
        }

        if (_uiContext.Dispatcher.CheckAccess())
        {
            _window.Activate();
        }
        else
        {
            // Off the UI thread the call re-queues itself without waiting, so Activate returns
            // before the window is activated.
            _uiContext.Dispatcher.InvokeAsync(Activate);
        }
    }

    public void Focus()
    {
        if (_window == null)
        {
            return;
        }

        // Always queued, even on the UI thread, so focus is applied after this method returns.
        _uiContext.Dispatcher.InvokeAsync(_window.Focus);
    }

    public void BringToFront()
    {
        if (_window == null)
        {
            return;
        }

        _uiContext.Dispatcher.InvokeAsync(() => _window.Topmost = true);
    }

    public void Close()
    {
    }

    public string Text
    {
        get
        {
            return _title;
        }

        set
        {
        }
    }

    public string Cursor
    {
        get
        {
            if (_window == null)
            {
                return "Default";
            }

            if (_uiContext.Dispatcher.CheckAccess())
            {
                var cursor = _window.Cursor;
                if (cursor == null)
                {
                    return null;
                }

                // Only a wait cursor is reported as "WaitCursor"; any other cursor maps to
                // "Default", and a window with no cursor set gives null.
                return cursor.ToString() == "Wait" ? "WaitCursor" : "Default";
            }

            // Blocks until the UI thread re-reads this property, where the CheckAccess branch
            // produces the answer.
            return _uiContext.Dispatcher.Invoke(() => Cursor);
        }

        set
        {
        }
    }

    public WindowState WindowState
    {
        get
        {
            return _windowState;
        }

        set
        {
            if (_window == null)
            {
                return;
            }

            if (_uiContext.Dispatcher.CheckAccess())
            {
                _window.WindowState = (System.Windows.WindowState)value;
                _windowState = value;
                return;
            }

            // The cached value changes at once, so a read right after sees it, while the real
            // window changes later when the queued recursive set runs on the UI thread.
            _windowState = value;

            _uiContext.Dispatcher.InvokeAsync(() => WindowState = value);
        }
    }

    internal Window Window
    {
        get
        {
            return _window;
        }

        set
        {
            // Unhooks the previous window first, so its events no longer touch this wrapper and
            // its handle is not reported for the new one.
            if (_window != null)
            {
                _window.StateChanged -= _window_StateChanged;
                _window.Loaded -= _window_Loaded;
                Handle = IntPtr.Zero;
            }

            _window = value;

            if (_window != null)
            {
                _windowState = (WindowState)_window.WindowState;

                // Before loading the interop handle may still be zero, so an unloaded window gets
                // its handle from the Loaded event instead.
                if (_window.IsLoaded)
                {
                    UpdateHandle();
                }
                else
                {
                    _window.Loaded += _window_Loaded;
                }

                _window.StateChanged += _window_StateChanged;
                _title = _window.Title;
            }
        }
    }

    private void UpdateHandle()
    {
        var handle = new WindowInteropHelper(_window).Handle;
        Handle = handle;
    }

    private void _window_Loaded(object sender, RoutedEventArgs e)
    {
        UpdateHandle();
    }
}
