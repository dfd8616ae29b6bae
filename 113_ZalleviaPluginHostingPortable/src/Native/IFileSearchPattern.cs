/*
 * Groups a base URI, a search pattern and a recursion flag, which match the parameters of
 * ListDatasets.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;

    internal interface IFileSearchPattern
    {
        Uri BasePath { get; }
        string SearchPattern { get; }
        bool SearchRecursive { get; }
    }
}
