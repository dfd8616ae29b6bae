/*
 * ServiceTypeLibrary calls this on cache misses and caches only non-null results.
 */
using System;

namespace Zallevia.Plugin.Contract.Services
{
    public interface IPipeElementResolver
    {
        PipeElementsMapper ResolvePipeElementsMapper(Type iface);
    }
}
