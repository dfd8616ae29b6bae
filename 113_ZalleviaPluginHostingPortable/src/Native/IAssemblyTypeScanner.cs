/*
 * Disposable service that filters interface types against assemblies matched by file search
 * patterns.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.Hosting.Portable.Native
{
    internal interface IAssemblyTypeScanner : IDisposable
    {
        IEnumerable<Type> FilterImplementedInterfaces(IEnumerable<Type> interfaceTypes, IEnumerable<IFileSearchPattern> assemblySearchPatterns);
    }
}
