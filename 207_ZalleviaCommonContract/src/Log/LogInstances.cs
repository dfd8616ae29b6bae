/*
 * Process-wide holder of the log manager: Init sets it once, and Manager falls back to a
 * ConsoleLogManager created on first use.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract.Log
{
    [IgnoreType]
    public class LogInstances
    {
        private static ILogManager _manager;

        private static ILogManager _default;

        private static bool _init;

        public static void Init(ILogManager manager)
        {
            // Init(null) does not lock it, so a later Init may still set a manager.
            if (_init && _manager != null)
                throw new InvalidOperationException($"Already initialized !!");

            _manager = manager;
            _init = true;
        }

        public static ILogManager Manager => _manager ?? _default ?? (_default = new ConsoleLogManager());
    }
}
