// The senders and receivers of message types that MessageTypeDefines lists; ToolDataService, AutotuningResultManager and
// the CMMT-AS logic of 053 implement or create them.
namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>Marks message types whose use the messenger rule tests accept although it breaks their rules.</summary>
    public interface ITestViolatesMessengerRules
    {
    }
}

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>A service that may send the data model's dirty state.</summary>
    public interface IDataModelDirtySendRight
    {
    }
}

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>Restarts (re-initialises) the device and reports when a user-requested re-init has finished.</summary>
    public interface IReInitHandler
    {
    }
}

namespace Zallevia.Tool.Drives.Interfaces.Logic.Autotuning
{
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;

    /// <summary>Manager exposing the result of the latest autotuning run.</summary>
    public interface IAutotuningResultManager : IManager
    {
        IAutotuningResult AutotuningResult { get; }

        void SetAutotuningResult(IAutotuningResult autotuningResult);
    }
}
