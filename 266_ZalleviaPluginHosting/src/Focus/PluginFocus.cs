/*
 * Subscribes to the global view cache's focus event in its constructor and passes each handle to
 * KeyboardFocusChanged through BeginInvoke. The null lifetime service disables the remoting lease
 * on this cross-domain object.
 */
using System;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Focus
{
  public class PluginFocus : MarshalByRefObject, IPluginFocus
  {
#region Construction and Destruction

    public PluginFocus()
    {
      GlobalViewCache.Instance.ViewGotKeyboardFocus += ViewGotKeyboardFocus;
    }

    #endregion

#region Public Properties

    public Action<IntPtr> KeyboardFocusChanged { get; set; }

#endregion

    public override object InitializeLifetimeService()
    {
      return null;
    }

    private void ViewGotKeyboardFocus(object sender, IntPtr handle)
    {
      KeyboardFocusChanged.BeginInvoke(handle, null, null);
    }
  }
}
