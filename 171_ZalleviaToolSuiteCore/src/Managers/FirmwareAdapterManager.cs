/*
 * Builds one shared firmware Manager rooted at the entry assembly's directory, or this assembly's
 * as a fallback, and exposes it through the static Instance property.
 */
using System;
using System.IO;
using System.Reflection;
using Zallevia.FirmwareAdapter;

namespace Zallevia.ToolSuite.Core.Managers
{
    /// <summary>
    /// FirmwareAdapterManager setup & access.
    /// </summary>
    public class FirmwareAdapterManager
    {
        private static FirmwareAdapterManager _manager;

        /// <summary>
        /// Runs before the first access to Instance, so Instance is never read before the private
        /// constructor has set it.
        /// </summary>
        static FirmwareAdapterManager()
        {
            // The object is kept only in this field; callers use Instance.
            _manager = new FirmwareAdapterManager();
        }

        /// <summary>
        /// Initialize the firmware adapter manager .
        /// </summary>
        private FirmwareAdapterManager()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            string assemblyDirPath = Path.GetDirectoryName(new Uri(assembly.Location).LocalPath);
            Instance = new Manager(assemblyDirPath);
        }

        /// <summary>
        /// FirmwareAdapter manger.
        /// </summary>
        public static Manager Instance { get; private set; }
    }
}
