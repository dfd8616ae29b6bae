/*
 * Loads a plugin object under one IsolationType, exposes its keyboard hook and focus objects, and
 * offers CleanUp for teardown.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    internal interface IPluginLoader
    {
        IsolationType IsolationType { get; }
        object LoadPlugin(IPluginStartupInfo startupInfo, IErrorReporter errorReporter);
        IPluginKeyboardHook GetKeyboardHook();
        IPluginFocus GetFocus();
        void CleanUp();
    }
}
