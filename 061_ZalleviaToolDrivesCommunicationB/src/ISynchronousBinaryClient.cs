// What a binary job needs of the client it runs on (SynchronousBinaryClient).
using Zallevia.Tool.Drives.Interfaces.Communication;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    public interface ISynchronousBinaryClient : ISendAndReceiveMessage, ICommunicationErrorReport
    {
        IBufferSizeCalculator BufferSizeCalculator { get; }

        void SendErrorReport(ReportEventArgs reportEventArgs);
    }
}
