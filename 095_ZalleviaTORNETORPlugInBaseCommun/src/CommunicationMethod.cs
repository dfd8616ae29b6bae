using System;
using System.Collections;
using System.Text;
using System.Threading;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// A method that sends one command and takes one answer; the base of the generic (rule driven) methods. Invoke runs
    /// the method on the calling thread (the channel's worker): P_MethodMain, which runs P_Protocol. Characters to send go
    /// into P_Encoder and OnSend tells the channel; the channel signals P_StringSent once they are out, puts received
    /// characters into P_Decoder and signals P_CharReceived.
    /// </summary>
    public class CommunicationMethod : ICommunicationMethod
    {
        private readonly string command;
        private Thread invokingThread;
        private ErrorDescription lastError;

        public CommunicationMethod()
            : this(string.Empty, '\r')
        {
        }

        public CommunicationMethod(string command, char terminator)
            : this(command, terminator, 1000, 1000, 500)
        {
        }

        /// <summary>
        /// Zero timeouts keep the defaults (1000 ms to send, 1000 ms for the first answer character, 500 ms between
        /// characters).
        /// </summary>
        public CommunicationMethod(string command, char terminator, int sendTimeout, int receiveTimeout, int streamTimeout)
        {
            this.command = command;
            SendEndSign = terminator;
            RecvEndSign = terminator;
            SentTimeout = sendTimeout > 0 ? sendTimeout : 1000;
            ReceivedTimeout = receiveTimeout > 0 ? receiveTimeout : 1000;
            StreamReceiveTimeout = streamTimeout > 0 ? streamTimeout : 500;
            RetryCount = 3;
            P_Encoder = Queue.Synchronized(new Queue());
            P_Decoder = Queue.Synchronized(new Queue());
            P_StringSent = new AutoResetEvent(false);
            P_CharReceived = new AutoResetEvent(false);
            P_Command = command;
            P_ReceivedData = string.Empty;
        }

        #region Events

        public event MethodProcessedEventHandler Send;

        public event MethodLogEventHandler Log;

        public event MethodProcessedEventHandler EOF;

        public event MethodErrorEventHandler Timeout;

        public event MethodErrorEventHandler Error;

        public event DataEventHandler Data;

        public event MethodSendReceiveEventHandler SendReceive;

        #endregion

        #region Settings

        public char SendEndSign { get; set; }

        public char RecvEndSign { get; set; }

        public int SentTimeout { get; set; }

        public int ReceivedTimeout { get; set; }

        public int StreamReceiveTimeout { get; set; }

        /// <summary>Number of sends of one telegram when no answer comes.</summary>
        public int RetryCount { get; set; }

        #endregion

        #region State for derived methods

        protected string P_Command { get; set; }

        protected string P_ReceivedData { get; set; }

        protected Queue P_Encoder { get; private set; }

        protected Queue P_Decoder { get; private set; }

        protected AutoResetEvent P_StringSent { get; private set; }

        protected AutoResetEvent P_CharReceived { get; private set; }

        #endregion

        #region ICommunicationMethod

        public virtual int SetDecodeQueue(Queue decodeQueue, out MethodProcessedEventHandler rcvdHandler)
        {
            P_Decoder = decodeQueue;
            rcvdHandler = OnCharReceived;
            return 0;
        }

        public virtual int SetEncodeQueue(Queue encodeQueue, out MethodProcessedEventHandler sentHandler)
        {
            P_Encoder = encodeQueue;
            sentHandler = OnStringSent;
            return 0;
        }

        public void SetForwardQueue(Queue forwardQueue)
        {
        }

        /// <summary>Runs the method; failures end as Timeout or Error events. Returns 0, or -1 after a failure.</summary>
        public virtual int Invoke()
        {
            invokingThread = Thread.CurrentThread;
            lastError = null;
            try
            {
                P_MethodMain();
                return lastError == null ? 0 : -1;
            }
            catch (ThreadInterruptedException)
            {
                return -1;
            }
            catch (OpenCommTimeoutException e)
            {
                OnTimeout(new MethodErrorEventArgs(new ErrorDescription(GetType().Name, e.Message, 0, e.Classification,
                                                                        DriverErrorSeverity.WarningTimeOut)));
                return -1;
            }
            catch (Exception e)
            {
                var openCommException = e as OpenCommException;
                OnError(new MethodErrorEventArgs(new ErrorDescription(GetType().Name, e.Message, 0,
                    openCommException != null ? openCommException.Classification : DriverErrorClassification.Internal,
                    DriverErrorSeverity.Error)));
                return -1;
            }
            finally
            {
                invokingThread = null;
            }
        }

        /// <summary>Interrupts a running Invoke.</summary>
        public virtual int Stop()
        {
            Thread thread = invokingThread;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Interrupt();
            }
            return 0;
        }

        public virtual int Cancel()
        {
            return Stop();
        }

        /// <summary>The number of items (blocks) a transfer method moves, and the one it is at.</summary>
        public int ItemCount { get; protected set; }

        public int CurrentItem { get; protected set; }

        protected int P_ItemCount
        {
            get { return ItemCount; }
            set { ItemCount = value; }
        }

        protected int P_CurrentItem
        {
            get { return CurrentItem; }
            set { CurrentItem = value; }
        }

        public virtual void GetLastError(out ErrorDescription error)
        {
            error = lastError;
        }

        #endregion

        #region Protocol

        protected virtual void P_MethodMain()
        {
            P_Protocol();
        }

        /// <summary>Sends the command once and hands the answer on as data.</summary>
        protected virtual void P_Protocol()
        {
            P_Command = command;
            P_SendReceive();
            OnEOF(new MethodProcessEventArgs());
            OnData(new DataEventArgs(P_ReceivedData));
        }

        /// <summary>
        /// Sends P_Command with the send end sign and reads the answer up to the receive end sign into P_ReceivedData;
        /// without an answer it sends again, RetryCount times in all.
        /// </summary>
        protected virtual void P_SendReceive()
        {
            P_ReceivedData = string.Empty;
            P_BeforeEncode();
            bool timeout = true;
            for (int attempt = 0; timeout && attempt < Math.Max(1, RetryCount); attempt++)
            {
                timeout = false;
                foreach (char c in P_Command)
                {
                    P_Encoder.Enqueue(c);
                }
                P_Encoder.Enqueue(SendEndSign);
                OnSend(new MethodSimpleEventArgs());
                if (!P_StringSent.WaitOne(SentTimeout, false))
                {
                    throw new OpenCommTimeoutException("P_SendReceive: Timeout occured waiting for transmission end",
                                                       DriverErrorClassification.Recoverable);
                }
                var answer = new StringBuilder();
                while (true)
                {
                    if (P_Decoder.Count > 0)
                    {
                        char c = (char)P_Decoder.Dequeue();
                        if (c == RecvEndSign)
                        {
                            P_ReceivedData = answer.ToString();
                            break;
                        }
                        answer.Append(c);
                    }
                    else if (!P_CharReceived.WaitOne(answer.Length == 0 ? ReceivedTimeout : StreamReceiveTimeout, false))
                    {
                        timeout = true;
                        OnLog(new MethodLogEventArgs("Warning: Timeout during SendReceive! Send data [" + (attempt + 1) + "]: |" + P_Command + "| "));
                        P_Decoder.Clear();
                        break;
                    }
                }
            }
            if (timeout)
            {
                throw new OpenCommTimeoutException("P_SendReceive: Timeout occured after " + RetryCount + " retries due to character timeout",
                                                   DriverErrorClassification.Recoverable);
            }
            OnSendReceive(new MethodSendReceiveEventArgs(P_Command, P_ReceivedData));
            P_AfterDecoded();
        }

        /// <summary>Throws away what waits in the decode queue and what still arrives within the receive timeout.</summary>
        protected virtual void P_Flush()
        {
            do
            {
                P_Decoder.Clear();
            }
            while (P_CharReceived.WaitOne(ReceivedTimeout, false));
        }

        /// <summary>Called before a telegram is encoded: forgets stale signals.</summary>
        protected virtual void P_BeforeEncode()
        {
            P_Encoder.Clear();
            P_StringSent.Reset();
        }

        /// <summary>Called once an answer is decoded.</summary>
        protected virtual void P_AfterDecoded()
        {
        }

        #endregion

        #region Raising events

        private void OnCharReceived(object sender, MethodProcessEventArgs e)
        {
            P_CharReceived.Set();
        }

        private void OnStringSent(object sender, MethodProcessEventArgs e)
        {
            P_StringSent.Set();
        }

        protected virtual void OnSend(MethodProcessEventArgs e)
        {
            MethodProcessedEventHandler handler = Send;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnLog(MethodLogEventArgs e)
        {
            MethodLogEventHandler handler = Log;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnEOF(MethodProcessEventArgs e)
        {
            MethodProcessedEventHandler handler = EOF;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnTimeout(MethodErrorEventArgs e)
        {
            lastError = e.Error;
            MethodErrorEventHandler handler = Timeout;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnError(MethodErrorEventArgs e)
        {
            lastError = e.Error;
            MethodErrorEventHandler handler = Error;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnData(DataEventArgs e)
        {
            DataEventHandler handler = Data;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnSendReceive(MethodSendReceiveEventArgs e)
        {
            MethodSendReceiveEventHandler handler = SendReceive;
            if (handler != null) handler(this, e);
        }

        #endregion
    }
}
