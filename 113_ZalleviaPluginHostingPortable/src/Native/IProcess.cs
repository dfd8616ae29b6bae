/*
 * Exposes just a process id, and INativeServiceFactory.HostProcess returns one of these.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    internal interface IProcess
    {
        int ProcessId { get; }
    }
}
