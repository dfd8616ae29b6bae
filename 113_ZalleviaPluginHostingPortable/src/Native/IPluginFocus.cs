/*
 * Exposes a settable callback that takes an IntPtr and is named for keyboard focus changes.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;

    public interface IPluginFocus
    {
        Action<IntPtr> KeyboardFocusChanged { get; set; }
    }
}
