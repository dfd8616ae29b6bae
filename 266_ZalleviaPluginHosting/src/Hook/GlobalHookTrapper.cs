using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.Hosting.Hook
{
  /// <summary>
  /// Windows hook kinds (SetWindowsHookEx ids).
  /// </summary>
  public enum GlobalHookTypes
  {
    KeyBoard = 2,
    Mouse = 7
  }

  /// <summary>
  /// Installs a Windows hook for the current thread (or, when not local, for all threads of the
  /// desktop) and hands every hooked message to <see cref="Handle"/>. A message that Handle
  /// reports as processed is swallowed; every other message goes on to the next hook. Where the
  /// hook API is missing (not Windows) no hook is installed and nothing is trapped.
  /// </summary>
  public abstract class GlobalHookTrapper : IDisposable
  {
    private delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

    private readonly HookProc _hookProc;
    private IntPtr _hookHandle;

    protected GlobalHookTrapper(GlobalHookTypes hookType, bool local)
    {
      // The delegate is kept in a field so the garbage collector cannot take it while the native
      // side still calls it.
      _hookProc = HookCallback;
      try
      {
        _hookHandle = local
          ? SetWindowsHookEx((int)hookType, _hookProc, IntPtr.Zero, GetCurrentThreadId())
          : SetWindowsHookEx((int)hookType, _hookProc, GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
      }
      catch (DllNotFoundException)
      {
        _hookHandle = IntPtr.Zero;
      }
      catch (EntryPointNotFoundException)
      {
        _hookHandle = IntPtr.Zero;
      }
    }

    ~GlobalHookTrapper()
    {
      Dispose(false);
    }

    public bool IsInstalled => _hookHandle != IntPtr.Zero;

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (_hookHandle != IntPtr.Zero)
      {
        UnhookWindowsHookEx(_hookHandle);
        _hookHandle = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Returns true when the message was processed and must not reach the window.
    /// </summary>
    protected abstract bool Handle(IntPtr wParam, IntPtr lParam);

    private IntPtr HookCallback(int code, IntPtr wParam, IntPtr lParam)
    {
      // A negative code must be passed on without processing.
      if (code >= 0 && Handle(wParam, lParam))
      {
        return new IntPtr(1);
      }

      return CallNextHookEx(_hookHandle, code, wParam, lParam);
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool UnhookWindowsHookEx(IntPtr hhk);

    [DllImport("user32.dll")]
    private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

    [DllImport("kernel32.dll")]
    private static extern uint GetCurrentThreadId();

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetModuleHandle(string lpModuleName);
  }
}
