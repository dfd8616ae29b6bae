/*
 * Holds key-down and key-up callbacks that each take two ints. They can only be read here, and
 * RegisterCallbacks sets both together.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;

    public interface IPluginKeyboardHook
    {
        Action<int, int> KeyDown { get; }
        Action<int, int> KeyUp { get; }
        void RegisterCallbacks(Action<int, int> keyDown, Action<int, int> keyUp);
    }
}
