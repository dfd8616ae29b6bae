/*
 * Maps a native handle that received keyboard focus to its cached remote view and raises
 * PluginKeyboardFocusChanged. Handles without a cached view raise nothing.
 */
using System;
using System.Windows;

namespace Zallevia.Plugin.Hosting.Focus
{
  public class FocusAggregator
  {
    public static FocusAggregator Instance { get; } = new FocusAggregator();

    private FocusAggregator()
    {
    }

    public event EventHandler<FrameworkElement> PluginKeyboardFocusChanged;

    public void KeyboardFocusChanged(IntPtr handle)
    {
      FrameworkElement view;
      GlobalViewCache.Instance.TryGetRemoteView(handle, out view);
      if (view != null)
      {
        PluginKeyboardFocusChanged?.Invoke(this, view);
      }
    }
  }
}
