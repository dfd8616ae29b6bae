using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsCommandManagerEvents
    {
        Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutedEventArgs> CommandExecuted { get; }
        Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutingEventArgs> CommandExecuting { get; }
    }
}
