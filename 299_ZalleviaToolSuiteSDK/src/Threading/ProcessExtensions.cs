/*
 * Reads a process's command line with a WMI query on Win32_Process by its id and returns the
 * CommandLine of the first match. It returns null when that property is null, and string.Empty
 * when nothing matches or any exception occurs, including a Process that has no id.
 */
using System.Diagnostics;
using System.Management;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public static class ProcessExtensions
    {
        public static string GetCommandLine(this Process process)
        {
            try
            {
                using var searcher = new ManagementObjectSearcher($"SELECT CommandLine FROM Win32_Process WHERE ProcessId = {process.Id}");
                using var results = searcher.Get();
                foreach (var obj in results)
                {
                    using (obj)
                    {
                        return obj["CommandLine"]?.ToString();
                    }
                }

            }
            catch
            {
                // ignored, use default string.Empty
            }
            
            return string.Empty;
       
        }
    }
}
