/*
 * Isolation modes; PluginMonitor uses the first activator that supports the chosen one.
 */
namespace Zallevia.Plugin.Hosting.Portable
{
    public enum IsolationType
    {
        ProcessAny,
        Process32,
        Process64,
        AppDomain,
        AppDomainWithOwnMainThread,
        ProcessCodesys,
        ProcessCodesys64
    }
}
