using System.Collections;
using System.Threading;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Sends one firmware command line and succeeds only when the device answers with a '*' byte.
    /// Each of the two steps has a 5000 ms limit.
    /// </summary>
    public class FirmwareSequenceCommunicationMethod : ICommunicationMethod
    {
        /// <summary>
        /// The event is raised whenever has sent a frame to the device.
        /// </summary>
        /// <remarks>Logs can be output here.</remarks>
        public event MethodProcessedEventHandler Send;

        /// <summary>
        /// The event is raised whenever a new log message is created.
        /// </summary>
        public event MethodLogEventHandler Log;

        /// <summary>
        /// The event is raised when the method has finished all the tasks. 
        /// </summary>
        public event MethodProcessedEventHandler EOF;

        /// <summary>
        /// The event is raised whenever the timeout period elapses. 
        /// </summary>
        /// <remarks>Logs can be output here.</remarks>
        public event MethodErrorEventHandler Timeout;

        /// <summary>
        /// The event is raised when an error has occurred. 
        /// </summary>
        public event MethodErrorEventHandler Error;

		/// <summary>Initial one or more decoding queues that the method will remove bytes from during decoding.</summary>
		/// <param name="decodeQueue">Reference to the queue holding bytes that the method will remove bytes from when decoding.</param>
		/// <param name="rcvdHandler">Pointer to a handler that is rised when new data is stored in the queue.</param>
		/// <remarks>The queue ought to be thread safe e.g. instantiate it using Queue.Synchronized()</remarks>
		public virtual int SetDecodeQueue(Queue decodeQueue, out MethodProcessedEventHandler rcvdHandler)
		{
		    // SetDecodeQueue must be called before Invoke. ReceiveData reads _mDecoder without a
		    // null check. The caller raises the returned handler whenever data lands in the queue.
		    _mDecoder = decodeQueue;
		    rcvdHandler = CharReceived;
		    return 0;
		}

		/// <summary>Initial one or more encoding queues that the method will place bytes in after encoding.</summary>
		/// <param name="encodeQueue">Reference to the queue holding bytes that the method will place bytes in when encoding.</param>
		/// <param name="sentHandler">Pointer to a handler that is rised when data is removed from the queue.</param>        
		/// <remarks>The queue ought to be thread safe e.g. instantiate it using Queue.Synchronized()</remarks>
        public virtual int SetEncodeQueue(Queue encodeQueue, out MethodProcessedEventHandler sentHandler)
		{
		    // SetEncodeQueue must be called before Invoke, because SendString enqueues into
		    // _mEncoder. The returned handler is what ends the send wait.
		    _mEncoder = encodeQueue;
		    sentHandler = CharSent;
		    return 0;
        }

        /// <summary>
        /// Initial one or more queues that the method will forward bytes to.
        /// </summary>
        /// <param name="forwardQueue">Queue that the method will write bytes to.</param>
        public void SetForwardQueue(Queue forwardQueue)
        {
            // This method does not use a forwardQueue, so we do not need to implement this. 
        }

        /// <summary>
        /// Invokes the method. 
        /// </summary>
        /// <remarks>Each method require special initial data.</remarks>
        public int Invoke()
        {
            OnLog(new MethodLogEventArgs("Invoke() - Started"));

            // The command line gets a carriage return appended as its terminator. SendString
            // returns true when the send timed out, so this flag already means failure at this
            // point.
            var timeOut = SendString(_firmwareSequence + "\r");
            // The acknowledgement is awaited only when the send completed. ReceiveData returns
            // true on success, so its result is negated to keep this variable meaning "timed out
            // or failed".
            if (!timeOut)
                timeOut = !ReceiveData();
            // A timeout in either step is reported through the Error event, not the Timeout event,
            // with classification NoError and severity None. A wrong acknowledgement byte is
            // reported the same way as a timeout.
            if (timeOut)
                OnError(new MethodErrorEventArgs(new ErrorDescription("Invoke()", "Timeout occured", 0,
                    DriverErrorClassification.NoError, DriverErrorSeverity.None)));
            // EOF is raised on every path, including after an error, and the return value is
            // always 0. Callers must read the outcome from the Error event.
            OnEof(new MethodProcessEventArgs());
            return 0;
        }

        /// <summary>
        /// Stops execution of method calls that has been started in Invoke.
        /// </summary>
        public int Stop()
        {
            // Stop does nothing, so a running Invoke is not interrupted and still runs to its
            // timeouts.
            return 0;
        }

        /// <summary>
        /// Returns error information when the method writes null to the decoded queue.
        /// </summary>
        /// <param name="error">Error code, message and where everything went wrong</param>
        public void GetLastError(out ErrorDescription error)
        {
            // The error is always null, even after a timeout has been reported through the Error
            // event.
            error = null;
        }

        /// <summary>
        /// Rises the Send event if it has any listeners.
        /// </summary>
        /// <param name="e">Contains number of characters processed.</param>
        protected virtual void OnSend(MethodSimpleEventArgs e)
        {
            // The supplied argument is not forwarded.
            Send?.Invoke(null, new MethodProcessEventArgs(0, 0));
        }

        /// <summary>
        /// Rises the EOF event if it has any listeners.
        /// </summary>
        /// <param name="e">Contains number of characters processed.</param>
        /// <remarks>Empty or non-existing queues are not reported.</remarks>
        protected virtual void OnEof(MethodProcessEventArgs e)
        {
            // The sender is null rather than this instance.
            EOF?.Invoke(null, e);
        }

        /// <summary>
        /// Rises the Log event if it has any listeners.
        /// </summary>
        /// <param name="e">Contains the log message.</param>
        protected virtual void OnLog(MethodLogEventArgs e)
        {
            Log?.Invoke(this, e);
        }

        /// <summary>
        /// Rises the Error event if it has any listeners.
        /// </summary>
        /// <param name="e">Contains error information.</param>
        protected virtual void OnError(MethodErrorEventArgs e)
        {
            Error?.Invoke(this, e);
        }

        /// <summary>
        /// Rises the Timeout event if it has any listeners.
        /// </summary>
        /// <param name="e">Contains error information.</param>
        protected virtual void OnTimeout(MethodErrorEventArgs e)
        {
            Timeout?.Invoke(this, e);
        }

        private readonly string _firmwareSequence;

        /// <summary>
        /// The two AutoResetEvents start unsignaled. Each Set releases one wait and then resets,
        /// and a Set raised before a wait is kept until that wait.
        /// </summary>
        private readonly AutoResetEvent _mCharReceived = new AutoResetEvent(false);
        private readonly AutoResetEvent _mStringSent = new AutoResetEvent(false);

        private Queue _mDecoder;
        private Queue _mEncoder;

        public FirmwareSequenceCommunicationMethod(string firmwareSequence)
        {
            // The sequence is sent exactly as given, plus a trailing carriage return.
            _firmwareSequence = firmwareSequence;
        }

        private bool ReceiveData()
        {
            // The method waits only when nothing is queued yet. Because the event is an
            // AutoResetEvent, a Set from a byte that arrived earlier is still pending and ends the
            // wait at once.
            if (_mDecoder.Count == 0)
            {
                // Up to 5000 ms for the first byte. If no signal arrives in that time, the method
                // returns false, which Invoke treats as a timeout.
                if (!_mCharReceived.WaitOne(5000, false))
                    return false;
            }

            // The count is checked again because the signal can end the wait while the queue is
            // still empty. In that case the result is false.
            if (_mDecoder.Count > 0)
            {
                // Only one byte is taken from the queue. Success requires exactly '*'. Any other
                // first byte fails the call, and any bytes after it stay queued for the next
                // reader.
                var receivedByte = (char) _mDecoder.Dequeue();
                if (receivedByte == '*')
                    return true;
            }

            return false;
        }

        private bool SendString(string sendString)
        {
            var timeOut = false;

            // Each character is enqueued as a boxed char, so the consumer of the encode queue must
            // accept char objects, not bytes.
            foreach (var sendingChar in sendString)
                _mEncoder.Enqueue(sendingChar);

            OnLog(new MethodLogEventArgs("Invoke() - Enqueued: " + sendString));
            // OnSend ignores its argument and raises Send with a null sender and counts of 0, 0.
            OnSend(new MethodSimpleEventArgs());
            OnLog(new MethodLogEventArgs("Invoke() - Sending: " + sendString));        

            // The CharSent handler passed out by SetEncodeQueue must be raised within 5000 ms, or
            // the send counts as timed out. Together with the receive wait, Invoke can block for
            // about 10 seconds.
            if (!_mStringSent.WaitOne(5000, false))
                timeOut = true;

            OnLog(new MethodLogEventArgs("Invoke() - Done Sending: " + sendString));
            return timeOut;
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
