// The synchronous step of SynchroniseTimeAsync: one message, like the client's other single-message methods
// (ExecuteFirmwareUpdate, StoreMotorEncoderData).
using System;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    public partial class SynchronousBinaryClient
    {
        /// <summary>Sends the time (.NET ticks) to the device and returns its answer code.</summary>
        private MethodReturnCode SynchronizeTime<TType>(long ticks) where TType : ISynchroniseTimeMessage
        {
            var synchroniseTimeMessage = (ISynchroniseTimeMessage)CreateMessage<TType>(ticks, Messenger);
            synchroniseTimeMessage.CommunicationErrorReport = this;

            var response = SendAndReceiveMessage(synchroniseTimeMessage);
            if (response != null)
            {
                return response.ReturnCode;
            }

            ReportError?.Invoke(this, new ReportEventArgs(synchroniseTimeMessage.MethodName, Translation.SynchronousBinaryClientSynchroniseTimeText,
                Translation.SynchronousBinaryClientSynchroniseTimeFailedText, "Synchronise time failed"));
            return MethodReturnCode.HardwareFailure;
        }
    }

    /// <summary>Error byte of a trace or autotuning channel result (0: the channel was read).</summary>
    public static class MessageError
    {
        public const byte NoError = 0;
    }
}
