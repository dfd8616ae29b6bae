/*
 * Hands out one ConsoleLogAdapter per logger name, cached in a concurrent dictionary so repeated
 * and parallel calls with the same name share one instance; a null name throws.
 */
using System;
using System.Collections.Concurrent;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract.Log
{
    [IgnoreType]
    internal class ConsoleLogManager : ILogManager
    {
        private readonly ConcurrentDictionary<string, ConsoleLogAdapter> _loggers = new ConcurrentDictionary<string, ConsoleLogAdapter>();

        public ILogAdapter GetLogger(string name)
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name));

            return _loggers.GetOrAdd(name, n => new ConsoleLogAdapter(n));
        }
    }
}
