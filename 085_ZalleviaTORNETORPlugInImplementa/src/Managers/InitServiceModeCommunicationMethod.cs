/*
 * Runs a fixed text handshake over an encode queue and a decode queue to put a device into service
 * mode at a chosen baud rate. The caller must hand over both queues through SetDecodeQueue and
 * SetEncodeQueue, which return handlers that signal the two AutoResetEvents when characters are
 * received or sent. Invoke sends commands and waits for replies with three-second timeouts, drains
 * stray input between phases and reports a timeout through Error. It always ends by raising EOF
 * and returning 0.
 */
using System;
using System.Collections;
using System.Threading;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class InitServiceModeCommunicationMethod : ICommunicationMethod
    {
        /// <summary>
        /// Set once per received-character notification; because it is an AutoResetEvent, several
        /// notifications before a wait collapse into one signal, so readers drain the whole queue
        /// on each wake-up.
        /// </summary>
        private readonly AutoResetEvent _mCharReceived = new AutoResetEvent(false);

        /// <summary>
        /// Signalled by CharSent, and SendString waits on it once per string, not once per
        /// character.
        /// </summary>
        private readonly AutoResetEvent _mStringSent = new AutoResetEvent(false);
        private readonly int _baudrate;
        private Queue _mDecoder;
        private Queue _mEncoder;

        public InitServiceModeCommunicationMethod(int baudrate)
        {
            _baudrate = baudrate;
        }

        #region ICommunicationMethod Members

        public event MethodProcessedEventHandler Send;

        public event MethodLogEventHandler Log;

        public event MethodProcessedEventHandler EOF;

        public event MethodErrorEventHandler Timeout;

        public event MethodErrorEventHandler Error;

        public virtual int SetDecodeQueue(Queue decodeQueue, out MethodProcessedEventHandler rcvdHandler)
        {
            _mDecoder = decodeQueue;
            rcvdHandler = CharReceived;

            return 0;
        }

        public virtual int SetEncodeQueue(Queue encodeQueue, out MethodProcessedEventHandler sentHandler)
        {
            _mEncoder = encodeQueue;
            sentHandler = CharSent;

            return 0;
        }

        /// <summary>
        /// Forwarding is not used, so the queue passed in is ignored.
        /// </summary>
        public void SetForwardQueue(Queue forwardQueue)
        {
        }

        public int Invoke()
        {
            const char eol = '\r';
            OnLog(new MethodLogEventArgs("Invoke() - Started"));

            // SendString returns true on timeout while ReceiveData returns true on success, which
            // is why the receive steps are negated.
            bool timeout = SendString("RESET!" + eol);
            // Each step runs only if every earlier step succeeded, so the first timeout skips the
            // rest, including the whole second phase.
            if (!timeout)
            {
                timeout = !ReceiveData("Waiting..." + eol);
                if (!timeout)
                {
                    timeout = SendString("service" + eol);
                }
            }

            // Flush runs even after a timeout and discards any leftover reply before the next
            // phase.
            Flush();

            if (!timeout)
            {
                timeout = SendString("BOOT?" + eol);
                if (!timeout)
                {
                    timeout = !ReceiveData("SERVICE");
                    if (!timeout)
                    {
                        // The baud rate is sent as decimal text, so 115200 gives "b115200\r".
                        timeout = SendString("b" + _baudrate + eol);
                    }
                }
            }

            Flush();

            // The timeout is reported at Information severity and Invoke still returns 0, so
            // callers learn of it only through the Error event.
            if (timeout)
            {
                OnError(
                    new MethodErrorEventArgs(
                        new ErrorDescription("Invoke()", "Timeout occured", 0, DriverErrorClassification.Other,
                                             DriverErrorSeverity.Information)));
            }

            OnEof(new MethodProcessEventArgs());

            return 0;
        }

        public int Stop()
        {
            return 0;
        }

        public void GetLastError(out ErrorDescription error)
        {
            error = null;
        }

        #endregion

        #region Event Handling

        protected virtual void OnSend(MethodSimpleEventArgs e)
        {
            if (Send != null)
            {
                // The argument e is not forwarded: listeners always get a new
                // MethodProcessEventArgs(0, 0) and a null sender.
                Send(null, new MethodProcessEventArgs(0, 0));
            }
        }

        protected virtual void OnEof(MethodProcessEventArgs e)
        {
            if (EOF != null)
            {
                EOF(null, e);
            }
        }

        protected virtual void OnLog(MethodLogEventArgs e)
        {
            if (Log != null)
            {
                Log(this, e);
            }
        }

        protected virtual void OnError(MethodErrorEventArgs e)
        {
            if (Error != null)
            {
                Error(this, e);
            }
        }

        protected virtual void OnTimeout(MethodErrorEventArgs e)
        {
            if (Timeout != null)
            {
                Timeout(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Scans incoming characters for matchString and blocks until it is seen or until three
        /// seconds pass with no new character; characters before the first match character are
        /// skipped.
        /// </summary>
        private bool ReceiveData(string matchString)
        {
            string sequence = null;
            bool found = false;

            char firstChar= matchString[0];
            while (!found)
            {
                if (_mDecoder.Count > 0)
                {
                    var nextChar = (char) _mDecoder.Dequeue();
                    // A partial match grows one character at a time, and a character that breaks
                    // the prefix drops it. For "SERVICE", the input S, E, R builds "SER", and a
                    // following X sets sequence back to null.
                    if (nextChar == firstChar || sequence != null)
                    {
                        if (sequence == null)
                        {
                            sequence = firstChar.ToString();
                        }
                        else
                        {
                            sequence += nextChar.ToString();
                        }

                        if (matchString.StartsWith(sequence))
                        {
                            if (matchString.Length == sequence.Length)
                            {
                                OnLog(new MethodLogEventArgs("Invoke() - Sequence '" + matchString + "' found"));

                                found = true;
                            }
                        }
                        else
                        {
                            sequence = null;
                        }
                    }
                }
                else
                {
                    // Returns false only when the queue is empty and no character arrives within
                    // 3000 ms.
                    if (!_mCharReceived.WaitOne(3000, false))
                    {
                        return false;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns true on timeout. It queues the characters, raises Send and then waits up to 3000
        /// ms for the sent handler's signal.
        /// </summary>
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

            if (!_mStringSent.WaitOne(3000, false))
            {
                timeout = true;
            }

            OnLog(new MethodLogEventArgs("Invoke() - Done Sending: " + sendString));

            return timeout;
        }

        private void CharReceived(object sender, MethodProcessEventArgs e)
        {
            _mCharReceived.Set();
        }

        private void CharSent(object sender, MethodProcessEventArgs e)
        {
            _mStringSent.Set();
        }

        private void Flush()
        {
            OnLog(new MethodLogEventArgs("Invoke() - Flushing data"));
            // Drains the queue, then repeats while another character arrives within 1000 ms, so it
            // returns only after one quiet second.
            do
            {
                while (_mDecoder.Count > 0)
                {
                    _mDecoder.Dequeue();
                }
            } while (_mCharReceived.WaitOne(1000, false));

            OnLog(new MethodLogEventArgs("Invoke() - Flushing done"));
        }
    }
}
