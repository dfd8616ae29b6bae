// Written for this build from its callers (the binary jobs) and its implementation (SynchronousBinaryClient): what a job
// needs of the client it runs on.
using Zallevia.Tool.Drives.Interfaces.Communication;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    public interface ISynchronousBinaryClient : ISendAndReceiveMessage, ICommunicationErrorReport
    {
        IBufferSizeCalculator BufferSizeCalculator { get; }

        void SendErrorReport(ReportEventArgs reportEventArgs);
    }
}
