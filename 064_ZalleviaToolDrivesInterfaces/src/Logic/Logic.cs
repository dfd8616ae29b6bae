// The logic contract the tool parts (the drives tool 059, communication 061, data model 062, logic 066, UI 067, drive
// configuration 063 and the CMMT-AS parts) reach the drive logic through, its states and the delegate that hands it out;
// LogicBase (066) implements it.
namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>The drive logic as the tool parts see it.</summary>
    public partial interface ILogic
    {
    }

    /// <summary>Hands out the logic of the tool (set by the tool when it creates its parts).</summary>
    public delegate ILogic LogicRequestDelegate();

    /// <summary>
    /// A manager of the logic: the logic hands it the messenger and the data model, communication and architecture delegates,
    /// suspends and resumes its events and disposes it with itself.
    /// </summary>
    public interface IManager : System.IDisposable, Zallevia.Tool.Sdk.Messenger.Interfaces.INeedMessenger, DataModel.INeedDataModel,
        Communication.INeedCommunication, ArchitectureSpecific.INeedArchitectureSpecific
    {
        void SuspendEventing();

        void ResumeEventing();
    }

    /// <summary>Where the logic stands towards its device.</summary>
    public enum LogicOnlineState
    {
        Unknown,
        NotInit,
        Offline,
        NotOnline,
        NoOnlineMode,
        Connecting,
        IdentAsyncConnected,
        Connected,
        ConnectedOnlyRam,
        Online,
        OnlineEnabled,
        OnlineVerbose,
        OnlineParameterized,
        OnlineNotParameterized,
        OnlineAndPowerstageOn,
        OnlineCommunicationError,
        Live,
        Ready,
        DoingLOBalancing,
        WriteReadOnly,
        TransientConfiguration,
        TransientConfigurationBackup,
        Simulation,
        Duplicate,
        TakenOffline,
        Restarting,
        RestartingOff,
        Disconnecting,
        Disconnected
    }

    /// <summary>How well the connection to the device works.</summary>
    public enum LogicConnectionQuality
    {
        Invalid,
        Offline,
        NotOnline,
        Configured,
        Good,
        Ok,
        NotOk,
        NormallyNotOk,
        Bad
    }
}
