/*
 * Sends a single text sequence ending in a carriage return and discards any reply. It keeps its
 * own encode and decode queues and signalling events, received through SetEncodeQueue and
 * SetDecodeQueue, which must both be called before Invoke. Invoke waits up to 5 seconds for the
 * send to complete and reports a timeout through Error. It then flushes input until 3 seconds pass
 * with no new character, and always raises EOF and returns 0.
 */
using System.Collections;
using System.Threading;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class SimpleSendCommunicationMethod : CommunicationMethod
    {
        private readonly string _sequence;
        private Queue _mDecoder;
        private Queue _mEncoder;
        private readonly AutoResetEvent _mCharReceived = new AutoResetEvent(false);
        private readonly AutoResetEvent _mStringSent = new AutoResetEvent(false);

        public SimpleSendCommunicationMethod(string sequence)
        {
            _sequence = sequence;
        }

        /// <summary>
        /// Returns CharReceived as the handler to call per received character, and that handler
        /// only signals _mCharReceived.
        /// </summary>
        public override int SetDecodeQueue(Queue decodeQueue, out MethodProcessedEventHandler rcvdHandler)
        {
            _mDecoder = decodeQueue;
            rcvdHandler = CharReceived;

            return 0;
        }

        public override int SetEncodeQueue(Queue encodeQueue, out MethodProcessedEventHandler sentHandler)
        {
            _mEncoder = encodeQueue;
            sentHandler = CharSent;

            return 0;
        }

        public override int Invoke()
        {
            OnLog(new MethodLogEventArgs("Invoke() - Started"));

            // A timeout does not stop the flush, so any late reply is still drained.
            bool timeout = SendString(_sequence + "\r");
            if (timeout)
            {
                OnError(
                    new MethodErrorEventArgs(
                        new ErrorDescription("Invoke()", "Timeout occured", 0, DriverErrorClassification.Other,
                                             DriverErrorSeverity.Information)));
            }

            Flush();

            OnEOF(new MethodProcessEventArgs());

            return 0;
        }

        public override int Stop()
        {
            return 0;
        }

        /// <summary>
        /// No error is kept here; a timeout is reported only through the Error event.
        /// </summary>
        public override void GetLastError(out ErrorDescription error)
        {
            error = null;
        }

        private bool SendString(string sendString)
        {
            bool timeout = false;
            foreach (char c in sendString)
            {
                _mEncoder.Enqueue(c);
            }

            OnLog(new MethodLogEventArgs("Invoke() - Enqueued: " + sendString));

            OnSend(new MethodSimpleEventArgs());
            OnLog(new MethodLogEventArgs("Invoke() - Sending: " + sendString));

            // A true return means the sent handler did not fire within 5000 ms.
            if (!_mStringSent.WaitOne(5000, false))
            {
                timeout = true;
            }

            OnLog(new MethodLogEventArgs("Invoke() - Done Sending: " + sendString));

            return timeout;
        }

        private void Flush()
        {
            OnLog(new MethodLogEventArgs("Invoke() - Flushing data"));
            // Each wake-up drains the whole queue because one AutoResetEvent signal may cover
            // several characters, and the loop ends after a 3000 ms gap.
            do
            {
                while (_mDecoder.Count > 0)
                {
                    _mDecoder.Dequeue();
                }
            } while (_mCharReceived.WaitOne(3000, false));

            OnLog(new MethodLogEventArgs("Invoke() - Flushing done"));
        }

        private void CharReceived(object sender, MethodProcessEventArgs e)
        {
            _mCharReceived.Set();
        }

        private void CharSent(object sender, MethodProcessEventArgs e)
        {
            _mStringSent.Set();
        }
    }
}
