using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsCommandManager
    {
        Zallevia.CoDeSys.Contract.ResultVoid ExecuteCommand(Guid commandGuid, params System.String[] args);
        Zallevia.CoDeSys.Contract.ResultVoid ExecuteListCommand(Guid commandGuid, Int32 index, Boolean invokedByContextMenu);
        Zallevia.CoDeSys.Contract.ResultVoid ExecuteStandardCommand(Guid commandGuid, Boolean invokedByContextMenu);
        Zallevia.CoDeSys.Contract.ResultVoid ExecuteTextCommand(Guid commandGuid, System.String text, Boolean invokedByContextMenu);
        Zallevia.CoDeSys.Contract.ResultVoid ExecuteToggleCommand(Guid commandGuid, Boolean invokedByContextMenu);
        ICdsCommandCategory GetCategory(Guid categoryGuid);
        ICdsCommand GetCommand(Guid commandGuid);
        ICdsCommand GetBatchCommand(System.String[] tokens);
        IEnumerable<ICdsCommand> GetCommands(Guid categoryGuid);
        void DisableObjectCommands(Guid objectGuid, Guid[] commandGuids);
        void EnableObjectCommands(Guid objectGuid, Guid[] commandGuids);
    }
}
