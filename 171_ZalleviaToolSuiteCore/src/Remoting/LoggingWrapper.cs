/*
 * Adds error logging on top of the remoting wrapper's exception handling. The base handler decides
 * first, and only exceptions it reports as not handled are logged. The log records the exception's
 * type, message, source and stack trace, the current stack, and the command lines of running
 * plugin processes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Remoting
{
    using System.Diagnostics.CodeAnalysis;

    public abstract class LoggingWrapper<T> : RemotingWrapper<T> where T : class
    {

        [ExcludeFromCodeCoverage]
        protected LoggingWrapper(T wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        static protected readonly Log Logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        [ExcludeFromCodeCoverage]
        protected override bool HandleExceptionImpl(Exception ex, T wrappedTool)
        {
            var exceptionChecked = base.HandleExceptionImpl(ex, wrappedTool);

            if (exceptionChecked == false)
            {
                Logger.Error(()=> $"Type:'{ex.GetType()}'");
                Logger.Error(()=> $"'{ex.Message}', Source = '{ex.Source}'");
                Logger.Error(()=> "\n\n" + ex.StackTrace);
                // Environment.StackTrace adds the current thread's stack, which ex.StackTrace does
                // not contain.
                Logger.Error(()=> "\n\nCaller stacktrace\n" + Environment.StackTrace);

                // Any process whose name contains PluginProcess is listed, whether or not it
                // relates to this wrapper.
                var pluginProcesses = Process.GetProcesses().Where(p => p.ProcessName.Contains("PluginProcess")).ToList();
                foreach (var pluginProcess in pluginProcesses)
                {
                    Logger.Info(()=>"Running Plugin '" + pluginProcess.ProcessName + "': Args = '" + pluginProcess.GetCommandLine() + "'");
                }
            }
            // Logging does not change the base handler's verdict, which is returned as it is.
            return exceptionChecked;
        }
    }
}
