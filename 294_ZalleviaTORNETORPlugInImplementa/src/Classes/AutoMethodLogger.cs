// Pages and comm manager wrap their command handlers in "using (new AutoMethodLogger(logger, name))", as the CmmoBase
// plug-in does with its own.
using System;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>Logs the entry into a method when created and its exit when disposed (debug level).</summary>
    public sealed class AutoMethodLogger : IDisposable
    {
        private readonly ILogger logger;
        private readonly string methodName;

        public AutoMethodLogger(ILogger logger, string methodName)
        {
            this.logger = logger;
            this.methodName = methodName;
            if (logger != null) logger.Log(LogLevel.Debug, "Enter " + methodName);
        }

        public void Dispose()
        {
            if (logger != null) logger.Log(LogLevel.Debug, "Exit " + methodName);
        }
    }
}
