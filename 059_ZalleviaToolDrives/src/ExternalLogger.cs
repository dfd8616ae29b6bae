/*
 * Forwards each text message to the wrapped log4net logger at the matching level. When the logger
 * is built with a null one, every call is silently ignored.
 */
using Zallevia.Tool.Sdk.Messenger;
using log4net;

namespace Zallevia.Tool.Drives
{
    public class ExternalLogger : IExternalLogger
    {
        private readonly ILog _logger;

        public ExternalLogger(ILog logger) { _logger = logger; }

        public void Debug(string text) { _logger?.Debug(text); }

        public void Info(string text) { _logger?.Info(text); }

        public void Warn(string text) { _logger?.Warn(text); }

        public void Error(string text) { _logger?.Error(text); }

        public void Fatal(string text) { _logger?.Fatal(text); }
    }
}
