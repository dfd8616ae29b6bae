/*
 * Gives CommunicationWorkflow everything it needs from a communication method. That includes the
 * command and reply strings it reads and writes, the encoder and decoder character queues, the end
 * signs, timeouts and retry count, and the sent and received wait events. It also provides hooks
 * for flushing, the encode and decode steps, and raising send, log and error events.
 */
using System.Collections;
using System.Threading;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public interface ICommunicationMethodAdapter
    {
        string Prefix { get; }

        SendReceiveInterfaceMode SendReceiveMode { get; }

        string MethodName { get; }

        string RuleName { get; }

        string Command { get; set; }

        string ReceivedData { get; set; }

        Queue Encoder { get; }

        Queue Decoder { get; }

        char SendEndSign { get; }

        char RecvEndSign { get; }

        int SentTimeout { get; }

        /// <summary>
        /// The only writable setting, used to shorten the receive timeout briefly around a flush.
        /// </summary>
        int ReceivedTimeout { get; set; }

        int StreamReceiveTimeout { get; }

        int RetryCount { get; }

        AutoResetEvent StringSent { get; }

        AutoResetEvent CharReceived { get; }

        void Flush();

        void BeforeEncode();

        void FireSend(MethodSimpleEventArgs args);

        void FireSendReceive(MethodSendReceiveEventArgs args);

        void AfterDecoded();

        void FireLog(MethodLogEventArgs args);

        void FireError(MethodErrorEventArgs args);
    }
}
