namespace Zallevia.Plugin.Hosting.HostRuntime.Plugin
{
    using System.Diagnostics;
    using Zallevia.Plugin.Hosting.Portable.Native;

    /// <summary>
    /// The process the host runs in.
    /// </summary>
    internal class WindowsProcess : IProcess
    {
        public int ProcessId
        {
            get
            {
                using (var process = Process.GetCurrentProcess())
                {
                    return process.Id;
                }
            }
        }
    }
}
