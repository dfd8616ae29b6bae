/*
 * Wraps one Manager rooted at the directory of the entry assembly, or of this assembly when there
 * is no entry assembly, and passes every reader lookup and app-info read straight to it with the
 * arguments and results unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Zallevia.App.Adapter.Reader;
using Zallevia.AppAdapter;

namespace Zallevia.ToolSuite.Core.Managers
{
    public class AppAdapterManager: IAppAdapterManager
    {
        private readonly Manager _manager;

        /// <summary>
        /// Initialize the app adapter manager
        /// </summary>
        public AppAdapterManager()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            // Location is turned into a Uri and read back through LocalPath so the Manager gets a
            // plain file-system path before its directory is taken.
            var assemblyDirPath = Path.GetDirectoryName(new Uri(assembly.Location).LocalPath);

            _manager = new Manager(assemblyDirPath);
        }

        /// <summary>
        /// A null filePath is passed on as is; the Manager decides what matches then.
        /// </summary>
        public List<IAppReader> GetMatchingAppReaders(string filePath = null)
        {
            return _manager.GetMatchingAppReaders(filePath);
        }

        public List<IAppReader> GetMatchingAppReaders(Stream stream, string fileName)
        {
            return _manager.GetMatchingAppReaders(stream, fileName);
        }

        public (AdapterAppInfo AppInfo, Package.Adapter.Reader.ReaderResult ReaderResult) GetAdapterAppInfo(
            IAppReader reader,
            string filePath)
        {
            return _manager.GetAppInfo(reader, filePath);
        }
    }
}
