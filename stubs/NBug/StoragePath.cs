// Stand-in for NBug's StoragePath (the crash reporter is not served): where reports are written, either one of the known
// places or a folder given as a string.
using System;
using System.IO;

namespace NBug.Core.Util.Storage
{
    public sealed class StoragePath
    {
        private StoragePath(Enums.StoragePath kind, string customPath)
        {
            Kind = kind;
            CustomPath = customPath;
        }

        public Enums.StoragePath Kind { get; }

        public string CustomPath { get; }

        /// <summary>The folder the reports go to; Custom without a folder falls back to the temporary folder.</summary>
        public string Folder
        {
            get
            {
                switch (Kind)
                {
                    case Enums.StoragePath.CurrentDirectory:
                        return Environment.CurrentDirectory;
                    case Enums.StoragePath.Custom when !string.IsNullOrEmpty(CustomPath):
                        return CustomPath;
                    default:
                        return Path.GetTempPath();
                }
            }
        }

        public static implicit operator StoragePath(string path) => new StoragePath(Enums.StoragePath.Custom, path);

        public static implicit operator StoragePath(Enums.StoragePath kind) => new StoragePath(kind, null);

        public override string ToString() => Folder;
    }
}
