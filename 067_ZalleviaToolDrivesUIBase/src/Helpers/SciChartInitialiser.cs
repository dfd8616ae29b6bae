// The trace visualisation and autotuning result page wrappers call it when they get their messenger, before a chart page
// is built. It sets no licence key; it records, once per process, that the chart pages were set up.
using System.Threading;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// One-time set-up of the chart library before the first chart page.
    /// </summary>
    public static class SciChartInitialiser
    {
        private static int _initialised;

        /// <summary>
        /// True once <see cref="Init"/> has run.
        /// </summary>
        public static bool IsInitialised => _initialised != 0;

        public static void Init(IMessenger messenger)
        {
            if (Interlocked.Exchange(ref _initialised, 1) != 0)
            {
                return;
            }

            messenger?.Send(MessageTypeDefines.LoggingMethodType,
                new TextMessageArgs("Chart library initialised", LoggingLevel.Debug, nameof(SciChartInitialiser)));
        }
    }
}
