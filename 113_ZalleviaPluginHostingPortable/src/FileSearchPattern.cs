/*
 * Immutable holder of a base folder, a file name pattern and a recursion flag. These are the three
 * inputs that IAssemblyLoader.CollectFiles takes.
 */
using System;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable
{
    internal class FileSearchPattern : IFileSearchPattern
    {
        public FileSearchPattern(Uri basePath, string searchPattern, bool searchRecursive)
        {
            BasePath = basePath;
            SearchPattern = searchPattern;
            SearchRecursive = searchRecursive;
        }

        public Uri BasePath { get; }

        public string SearchPattern { get; }

        public bool SearchRecursive { get; }
    }
}
