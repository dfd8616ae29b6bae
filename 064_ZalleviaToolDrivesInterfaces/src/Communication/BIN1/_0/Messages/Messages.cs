// The BIN 1.0 messages ICommunicationClient names; the messages of 061 implement them.
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface ILogoutMessage : IMessage
    {
    }

    public interface ISaveOffsetToEncoderMessage : IMessage
    {
    }

    public interface IResetDeviceMessage : IMessage
    {
    }

    public interface IReInitMessage : IMessage
    {
    }

    public interface IStartTraceMessage : IMessage
    {
    }

    public interface IStopTraceMessage : IMessage
    {
    }

    public interface IAckDiagnosisAllMessage : IMessage
    {
    }

    /// <summary>A method without content that answers with its return code only (master control, power stage).</summary>
    public interface IEmptyContentMessage : IMessage
    {
    }

    public interface IActivateCamTableParametersMessage : IMessage
    {
    }

    public interface IActivateTouchProbeParametersMessage : IMessage
    {
    }
}
