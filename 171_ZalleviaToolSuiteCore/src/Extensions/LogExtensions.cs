using log4net;

namespace Zallevia.ToolSuite.Core.Extensions
{
    public static class LogExtensions
    {
        /// <summary>
        /// Logs a message at level Info.
        /// </summary>
        public static void InfoExt(this ILog log, string message)
        {
            log.Info(message);
        }
    }
}
