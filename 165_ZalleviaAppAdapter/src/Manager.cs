/*
 * Adapts the generic package manager to app packages by fixing its type arguments to
 * AdapterAppInfo and IAppReader, with the constructor and each public method passing its arguments
 * unchanged to the matching base member.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Package.Adapter;
using Zallevia.Package.Adapter.Reader;
using Zallevia.App.Adapter.Reader;


namespace Zallevia.AppAdapter
{
    public class Manager : PackageManager<AdapterAppInfo, IAppReader>
    {
        protected override string PackageAssemblyNameDiscriminator => "App";

        public Manager(string appAdapterDirectory = null) : base(appAdapterDirectory)
        {
        }

        public List<IAppReader> GetMatchingAppReaders(string filePath = null)
        {
            return GetMatchingPackageReaders(filePath);
        }

        /// <summary>
        /// The file name comes in separately because a plain Stream carries no name of its own.
        /// </summary>
        public List<IAppReader> GetMatchingAppReaders(Stream stream, string fileName)
        {
            return GetMatchingPackageReaders(stream, fileName);
        }

        /// <summary>
        /// The base tuple comes back unchanged, pairing the app info with the reader's result.
        /// </summary>
        public (AdapterAppInfo Package, ReaderResult Result) GetAppInfo(IAppReader reader, string filePath)
        {
            return GetPackageInfo(reader, filePath);
        }

    }
}
