/*
 * Singleton, referenced by remoting without lease expiry, that forwards each focus-changed handle
 * to FocusAggregator, where handles are resolved to views and the event is raised.
 */
using System;
using System.AddIn.Contract;

namespace Zallevia.Plugin.Hosting.Focus
{
  class PluginFocusHandler : MarshalByRefObject
  {
    public static PluginFocusHandler Instance { get; } = new PluginFocusHandler();

    private PluginFocusHandler()
    {}

    #region Public Properties

    public INativeHandleContract CurrentKeyboardFocusView { get; private set; }

#endregion

    public override object InitializeLifetimeService()
    {
      return null;
    }

#region Public Methods

    public void KeyboardFocusChanged(IntPtr handle)
    {
      FocusAggregator.Instance.KeyboardFocusChanged(handle);
    }

#endregion
  }
}
