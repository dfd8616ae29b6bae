/*
 * Base for file transfer methods run by the communication layer. Invoke calls the derived Execute
 * and turns exceptions into OnTimeout or OnError events, returning -1 in those cases. The
 * constructor fixes the command prefix, end signs, retry count and timeouts from the interface
 * mode. The ICommunicationMethodAdapter members expose these settings and the base buffers, queues
 * and events to the CommunicationWorkflow that CreateCommunicationWorkflow builds around this
 * instance. Helpers build BT2 commands for the module position and rule-set arguments for each
 * send.
 */
using System.Reflection;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;
using Zallevia.Common.Parameter;
using System.Collections;
using System.Threading;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public abstract class FileTransferCommunicationMethod : CommunicationMethod, ICommunicationMethodAdapter
    {
        /// <summary>
        /// One logger, named after this base type, shared by all derived methods.
        /// </summary>
        protected static readonly ILogger logger = LoggerFactory.GetLogger((MethodBase.GetCurrentMethod().DeclaringType).FullName);

        /// <summary>
        /// command
        /// </summary>
        private const string CpxCommand = "BT2";

        /// <summary>
        /// Fixed at construction; derived classes read them through the protected properties, and
        /// CreateCommand uses modulePosition.
        /// </summary>
        private int axisIndex;
        private FileNumber fileNumber;
        private int modulePosition;
        private byte[] replacementTable;
        private ProgressWorker worker;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="prefix">The Prefix sign for a command</param>
        /// <param name="sendReceiveMode">The SendReceiveInterfaceMode</param>
        /// <param name="modulePosition">The ModulePosition</param>
        /// <param name="axisIndex">The Axis Index</param>
        /// <param name="fileNumber">The FileNumber (Codesys, Testset, ect...)</param>
        /// <param name="replacementTable">The replacementTable</param>
        protected FileTransferCommunicationMethod(string prefix, SendReceiveInterfaceMode sendReceiveMode, int modulePosition, int axisIndex, FileNumber fileNumber, byte[] replacementTable, ProgressWorker worker) {            
            // Init internal fields
            this.fileNumber = fileNumber;
            this.axisIndex = axisIndex;
            this.modulePosition = modulePosition;
            this.replacementTable = replacementTable;
            this.worker = worker;

            // Init base fields            
            Prefix = prefix;
            SendReceiveMode = sendReceiveMode;
            // Stream mode sends a null terminator and expects its own receive end sign; other
            // modes end each command with a carriage return.
            if (SendReceiveMode == SendReceiveInterfaceMode.Stream) {
                SendEndSign = '\0';
                RecvEndSign = '\u55AA';
            }
            else {
                SendEndSign = '\r';
                RecvEndSign = '\x0011';
            }
            
            // Derived classes read RetryCount, as in the S retry loop of the download; the adapter
            // exposes it too.
            RetryCount = 3;
            SentTimeout = 200; 
            ReceivedTimeout = 200; 
            StreamReceiveTimeout = 200;
        }

        #endregion

        #region Protected members

        protected int AxisIndex {
            get { return axisIndex; }
        }

        protected byte[] ReplacementTable {
            get { return replacementTable; }
	    }

        protected FileNumber FileNumber {
            get { return fileNumber; }
        }
                
        /// <summary>
        /// Methods must be implemented in derived class.
        /// Main process of the derived class. Instead of OnOtherProcess
        /// </summary>
        /// <returns>The processing result</returns>
        protected abstract int Execute();

        public abstract string MethodName { get; }

        public abstract string RuleName { get; }
        
        protected ProgressWorker Worker
        {
            get { return worker; }
        }

        protected bool CancelPending
        {
            get { return worker.CancelPending; }
        }

        #endregion

        #region CommunicationMethod implementation

        /// <summary>
        /// Runs the main process of the derived class.
        /// Failures are passed to 
        ///     OnTimeout,
        ///     OnError
        /// </summary>
        /// <returns>The return value of Execute, or -1 if an exception occurred</returns>
        public override int Invoke() {
            
            int returnValue;
            try {
                returnValue = Execute();
            }

            // Exception handling classified as follows and raises an appropriate event
            // (Do not execute OnEOF(enum MethodProcessEventArgs) in exceptional circumstances.)

            catch(ThreadInterruptedException) {
                // Nothing to do!
                return -1;
            }
            catch(Exception e) {
                // Raising the events can itself be interrupted; that interrupt is swallowed so -1
                // is still returned.
                try {
                    // Timeouts go to OnTimeout with Information severity; every other exception
                    // except a thread interrupt goes to OnError.
                    var timeoutException = e as OpenCommTimeoutException;
                    if(timeoutException != null)
                        OnTimeout(new MethodErrorEventArgs(new ErrorDescription("P_MethodMain of  ", e.Message, 0, timeoutException.Classification, DriverErrorSeverity.Information)));
                    else if(!(e is ThreadInterruptedException))
                    {
                        var cie = e as CIProtocolException;
                        if (cie != null)
                        {
                            // Protocol errors carry their own ErrorDescription, which is passed on
                            // unchanged.
                            OnError(new MethodErrorEventArgs(cie.ErrorDescription));
                        }
                        else {
                            var oce = e as OpenCommException;
                            // Other exceptions keep an OpenCommException's classification, else
                            // Internal, and put message and stack trace into the description.
                            OnError(new MethodErrorEventArgs(new ErrorDescription("P_MethodMain of  (" + e.Source + ")", e.Message + "\n" + e.StackTrace, 0, oce != null ? oce.Classification : DriverErrorClassification.Internal, DriverErrorSeverity.Error)));
                        }
                    }
                }
                catch(ThreadInterruptedException) {
                    // Nothing to do!
                }
                return -1;
            }

            return returnValue;
        }

        #endregion

        #region Protected Helper Methods

        /// <summary>
        /// Each call creates a new workflow bound to this method and its module position; the
        /// download uses one for the whole transfer.
        /// </summary>
        protected CommunicationWorkflow CreateCommunicationWorkflow()
        {
            return new CommunicationWorkflow(this, modulePosition);
        }

        /// <summary>
        /// With module position 2, type 0 and command FD... this yields BT2=2,0FD...
        /// </summary>
        protected string CreateCommand(int commandtype, string command) {
            return string.Format("{0}={1},{2}{3}", CpxCommand, modulePosition, commandtype, command);
        }

        /// <summary>
        /// Form without a command type: command S on module 2 yields BT2=2,S.
        /// </summary>
        protected string CreateCommand(string command) {
            return string.Format("{0}={1},{2}", CpxCommand, modulePosition, command);
        }

        /// <summary>
        /// The shorter overloads pass false for each omitted trailing flag.
        /// </summary>
        protected CIRuleSetArgs CreateCIRuleSetArgs(bool ignoreBusy, bool waitBeforeSendStatusCommand, bool increaseTimeout, bool retryDisabled)
        {
            CIRuleSetArgs args = new CIRuleSetArgs(null, null, null);
            args.IgnoreBusy = ignoreBusy;
            args.WaitBeforeSendStatusCommand = waitBeforeSendStatusCommand;
            args.IncreaseTimeout = increaseTimeout;
            args.RetryDisabled = retryDisabled;
            return args;
        }

        protected CIRuleSetArgs CreateCIRuleSetArgs(bool ignoreBusy, bool waitBeforeSendStatusCommand, bool increaseTimeout)
        {
            return CreateCIRuleSetArgs(ignoreBusy, waitBeforeSendStatusCommand, increaseTimeout, false);
        }

        protected CIRuleSetArgs CreateCIRuleSetArgs(bool ignoreBusy, bool waitBeforeSendStatusCommand)
        {
            return CreateCIRuleSetArgs(ignoreBusy, waitBeforeSendStatusCommand, false);
        }

        protected CIRuleSetArgs CreateCIRuleSetArgs(bool ignoreBusy)
        {
            return CreateCIRuleSetArgs(ignoreBusy, false);
        }

        #endregion

        #region ICommunicationMethodAdapter implementation

        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        public string Prefix { get; private set; }

        public SendReceiveInterfaceMode SendReceiveMode { get; private set; }

        /// <summary>
        /// The adapter members map onto the base class's P_ members, so code holding the adapter
        /// can set the command, read the reply and reach this method's encoder and decoder queues.
        /// </summary>
        public string Command
        {
            get
            {
                return base.P_Command;
            }
            set
            {
                base.P_Command = value;
            }
        }

        /// <summary>
        /// Reply to the last command; the download strips CR LF &gt; from it before parsing.
        /// </summary>
        public string ReceivedData
        {
            get
            {
                return base.P_ReceivedData;
            }
            set
            {
                base.P_ReceivedData = value;
            }
        }

        public void Flush()
        {
            base.P_Flush();
        }

      
        public void BeforeEncode()
        {
          base.P_BeforeEncode();
        }

        public Queue Encoder
        {
            get
            {
                return base.P_Encoder;
            }
        }

        public Queue Decoder
        {
            get
            {
                return base.P_Decoder;
            }
        }

        public void FireSend(MethodSimpleEventArgs args)
        {
            base.OnSend(args);
        }

        public void FireSendReceive(MethodSendReceiveEventArgs args)
        {
            base.OnSendReceive(args);
        }
        
        public void AfterDecoded()
        {
            base.P_AfterDecoded();
        }

        /// <summary>
        /// Explicit implementations: these values are visible only through the adapter interface,
        /// and only ReceivedTimeout can be changed that way.
        /// </summary>
        char ICommunicationMethodAdapter.SendEndSign
        {
            get { return base.SendEndSign; }
        }

        char ICommunicationMethodAdapter.RecvEndSign
        {
            get { return base.RecvEndSign; }
        }

        int ICommunicationMethodAdapter.SentTimeout
        {
            get { return base.SentTimeout; }
        }

        int ICommunicationMethodAdapter.ReceivedTimeout {
            get { return base.ReceivedTimeout; }
            set { base.ReceivedTimeout = value; }
        }

        int ICommunicationMethodAdapter.StreamReceiveTimeout
        {
            get { return base.StreamReceiveTimeout; }
        }

        int ICommunicationMethodAdapter.RetryCount
        {
            get { return base.RetryCount; }
        }
   
        public AutoResetEvent StringSent
        {
            get { return base.P_StringSent; }
        }

        public AutoResetEvent CharReceived
        {
            get { return base.P_CharReceived; }
        }

        #endregion


        /// <summary>
        /// FireLog and FireError let adapter users raise this method's log and error events.
        /// </summary>
        public void FireLog(MethodLogEventArgs args)
        {
            OnLog(args);
        }

        public void FireError(MethodErrorEventArgs args)
        {
            base.OnError(args);
        }
    }
}
