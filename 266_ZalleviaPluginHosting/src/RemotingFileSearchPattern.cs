using Zallevia.Plugin.Hosting.Portable.Native;
using System;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Copies a search pattern into a MarshalByRefObject so it can be used across a remoting
    /// boundary.
    /// </summary>
    internal class RemotingFileSearchPattern : MarshalByRefObject, IFileSearchPattern
    {
        public RemotingFileSearchPattern(IFileSearchPattern fileSearchPattern)
        {
            this.BasePath = fileSearchPattern.BasePath;
            this.SearchPattern = fileSearchPattern.SearchPattern;
            this.SearchRecursive = fileSearchPattern.SearchRecursive;
        }

        public Uri BasePath { get; }

        public string SearchPattern { get; }

        public bool SearchRecursive { get; }
    }
}
