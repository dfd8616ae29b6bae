/*
 * Exposes the command-executed and command-executing event sources of a wrapped
 * ICdsCommandManagerEvents, fetching each one from the wrapped object through SafeInvoke on every
 * read rather than storing it.
 */
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    /// <summary>
    /// Implements the same interface it wraps, so callers can use it in place of the wrapped events
    /// object.
    /// </summary>
    internal class CdsCommandManagerEventsWrapper : LoggingWrapper<ICdsCommandManagerEvents>, ICdsCommandManagerEvents
    {
        /// <summary>CdsCommandManagerEventsWrapper constructor</summary>
        public CdsCommandManagerEventsWrapper(ICdsCommandManagerEvents wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public IEventSource<ICdsCommandManager, ICdsCommandExecutedEventArgs> CommandExecuted
        {
            get { return SafeInvoke(events => events.CommandExecuted); }
        }

        public IEventSource<ICdsCommandManager, ICdsCommandExecutingEventArgs> CommandExecuting
        {
            get { return SafeInvoke(events => events.CommandExecuting); }
        }
    }
}
