/*
 * Sends one command line and collects whatever the device answers until the line goes quiet.
 * Invoke appends a carriage return, queues the characters on the base class encoder, raises Send
 * and waits up to sentTimeout milliseconds, continuing either way. It then gathers decoder
 * characters until no new character is signalled within receivedTimeout milliseconds, and raises
 * Data with the text, or Error if nothing arrived. EOF is always raised and 0 returned.
 */
using System.Threading;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class RawDataCommunicationMethod : CommunicationMethod
    {
        private readonly string _command;
        private readonly int _receivedTimeout;
        private readonly int _sentTimeout;

        public RawDataCommunicationMethod(string command, int sentTimeout, int receivedTimeout): base(command, '\0', 0, 0, 0) {
            _command = command;
            _sentTimeout = sentTimeout;
            _receivedTimeout = receivedTimeout;
        }

        public override int Invoke()
        {
            string sendString = _command + "\r";
            foreach (char c in sendString)
            {
                P_Encoder.Enqueue(c);
            }

            OnLog(new MethodLogEventArgs("Invoke() - Enqueued: " + sendString));

            OnSend(new MethodSimpleEventArgs());
            OnLog(new MethodLogEventArgs("Invoke() - Sending: " + sendString));

            if (!P_StringSent.WaitOne(_sentTimeout, false))
            {
                // timeout
            }

            OnLog(new MethodLogEventArgs("Invoke() - Done Sending: " + sendString));

            OnLog(new MethodLogEventArgs("Invoke() - Receiving"));

            string receivedString = string.Empty;
            do
            {
                while (P_Decoder.Count > 0)
                {
                    // Each pass drains everything queued, because one signal can stand for several
                    // received characters.
                    receivedString += P_Decoder.Dequeue();
                }
            } while (P_CharReceived.WaitOne(_receivedTimeout, false));

            // An empty reply is reported at Information severity through Error, not through the
            // return value.
            if(receivedString.Length > 0)
            {
                OnData(new DataEventArgs(receivedString));

                OnLog(new MethodLogEventArgs("Invoke() - Received: " + receivedString));
            }
            else
            {
                OnError(new MethodErrorEventArgs(new ErrorDescription("Invoke()", "Nothing received", 0, DriverErrorClassification.Other,
                                             DriverErrorSeverity.Information)));
                OnLog(new MethodLogEventArgs("Invoke() - Nothing Received"));
            }

            OnEOF(new MethodProcessEventArgs());

            return 0;
        }

        public override int Stop()
        {
            return 0;
        }
    }
}
