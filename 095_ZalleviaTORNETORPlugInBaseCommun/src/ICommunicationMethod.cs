using System.Collections;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// A communication method as a channel runs it: the channel hands in its encode and decode queues (and takes the
    /// handlers it must call once the encode queue is sent and whenever characters arrived), listens to Send, then calls
    /// Invoke; the method ends with EOF, Error or Timeout.
    /// </summary>
    public interface ICommunicationMethod
    {
        event MethodProcessedEventHandler Send;

        event MethodLogEventHandler Log;

        event MethodProcessedEventHandler EOF;

        event MethodErrorEventHandler Timeout;

        event MethodErrorEventHandler Error;

        int SetDecodeQueue(Queue decodeQueue, out MethodProcessedEventHandler rcvdHandler);

        int SetEncodeQueue(Queue encodeQueue, out MethodProcessedEventHandler sentHandler);

        void SetForwardQueue(Queue forwardQueue);

        int Invoke();

        int Stop();

        void GetLastError(out ErrorDescription error);
    }
}
