/*
 * Runs a communication method's item sequence over a controller interface and exposes the base
 * method's transport state to CommunicationWorkflow through ICommunicationMethodAdapter.
 * P_Protocol walks the root sequence. For each entered item it recalculates the value variable and
 * runs the item's rule to encode a command. For items of type ast it then sends the command
 * through a new CommunicationWorkflow and runs the same rule again to decode the reply left in the
 * args. P_MethodMain wraps the protocol and turns exceptions into timeout or error events instead
 * of letting them escape. The adapter members forward to the base class's P_ members, so the
 * workflow and this class share the command, reply, queues and wait events.
 */
using System;
using System.Threading;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class GenericCICommunicationMethod : GenericCommunicationMethod, ICommunicationMethodAdapter
    {
        #region Members
        /// <summary>
        /// Set by Cancel and read after each sequence step, so the current exchange finishes before
        /// the loop stops.
        /// </summary>
        private bool cancel;
        #endregion Members

        #region Properties
        public string Prefix { get; set; }
        #endregion Properties

        #region CTor
        public GenericCICommunicationMethod(InternalCommunicationMethod method,
                                            Type ruleSet,
                                            VariableCollection globals,
                                            ICommunicationObjects addresses,
                                            CalculatorFactory calcFactory)
            : base(method, ruleSet, globals, addresses, calcFactory)
        {
            // The defaults are RS232 framing and an empty prefix. With an empty prefix the prefix
            // stripping in P_SendReceive removes nothing.
            SendReceiveMode = SendReceiveInterfaceMode.RS232;
            Prefix = string.Empty;
        }
        #endregion CTor

        #region Overriden methods

        protected override void P_MethodMain()
        {
            try
            {
                // Reset at every run, so a cancel from an earlier run does not stop this one.
                cancel = false;
                P_Protocol();
            }
            catch (Exception exception)
            {
                try
                {
                    var openCommTimeoutException = exception as OpenCommTimeoutException;
                    // Timeouts, including PollingTimeoutException, go to OnTimeout with id 0 and
                    // WarningTimeOut severity instead of to OnError.
                    if (openCommTimeoutException != null)
                        OnTimeout(new MethodErrorEventArgs(new ErrorDescription("P_MethodMain of " +
                                                                                P_Method.Id, exception.Message, 0,
                                                                                openCommTimeoutException.Classification,
                                                                                DriverErrorSeverity.WarningTimeOut)));
                    else if (exception is System.Threading.ThreadInterruptedException)
                    {
                    }
                    else if (exception is CIProtocolException)
                    {
                        // A CIProtocolException is reported with the rule's own description
                        // unchanged.
                        var CIException = exception as CIProtocolException;
                        OnError(new MethodErrorEventArgs(CIException.ErrorDescription));
                    }
                    else
                    {
                        // All other exceptions are reported with message and stack trace. The
                        // classification comes from an OpenCommException, or is
                        // ConfigurationOrSpecificationError for other exception types.
                        var openCommException = exception as OpenCommException;
                        OnError(new MethodErrorEventArgs(new ErrorDescription("P_MethodMain of " + P_Method.Id + "(" +
                                                                              exception.Source + ")",
                                                                              exception.Message + "\n" +
                                                                              exception.StackTrace, 0,
                                                                              (openCommException != null)
                                                                                  ? openCommException.Classification
                                                                                  : DriverErrorClassification.
                                                                                        ConfigurationOrSpecificationError,
                                                                                        DriverErrorSeverity.Warning)));
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
            }
        }

        protected override void P_Protocol()
        {
            InitializeProgressCount();
            P_CurrentItem = 1;
            P_RootSequence.Reset();
            while (!P_RootSequence.DoneOnce)
            {
                if (P_RootSequence.Entry(true))
                {
                    // Only variables that are not SimpleVar are recalculated; a null variable is
                    // skipped.
                    if (!(P_RootSequence.ValueVariable is SimpleVar) && P_RootSequence.ValueVariable != null)
                    {
                        P_RootSequence.ValueVariable.Recalc();
                    }

                    // Fresh args per item, with an empty data string, so no state leaks between
                    // items; the rule fills DataString.
                    var args = new CIRuleSetArgs(P_RootSequence.ValueVariable, P_RootSequence.Address, "");
                    if (P_RootSequence.Rule != null)
                    {
                        OnLog(new MethodLogEventArgs("Starting rule \"" + P_RootSequence.Rule +
                            "\" with " + (P_RootSequence.ValueVariable == null
                                ? "no variable "
                                : "variable \"" + P_RootSequence.ValueVariable.Name + "\" ") +
                            ((P_RootSequence.Address == null)
                                ? "" : "and address \"" + P_RootSequence.Address.Name)));
                    }
                    // This first rule call encodes the command. Ok copies DataString into
                    // P_Command. NotImplemented only logs, leaving P_Command at its previous
                    // value. Error throws and ends the protocol.
                    switch ((p_StartRule(P_RuleSet, P_RootSequence.Rule, args)))
                    {
                        case RuleResult.NotImplemented:
                            OnLog(new MethodLogEventArgs("Error in method " + P_Method.Id +
                                                         ": Unable to encode string with rule " +
                                                         P_RootSequence.Rule + "!\n" +
                                                         args.Result));
                            break;
                        case RuleResult.Error:
                            {
                                throw new OpenCommException("Error in method " + P_Method.Id +
                                                             ": Unable to encode string with rule " + P_RootSequence.Rule +
                                                             "!\n" + args.Result, DriverErrorClassification.ConfigurationOrSpecificationError);
                            }
                        case RuleResult.Ok:
                            P_Command = args.DataString;
                            break;
                    }
                    if (P_RootSequence.ItemType == InternalCommunicationItemType.ast)
                    {
                        // Without a CIParameter the module number is 0, so cancel and status
                        // commands address "BT2=0,...".
                        var moduleNumber = 0;
                        if (args.CIParameter != null)
                            moduleNumber = args.CIParameter.ModuleNumber;

                        var workflow = new CommunicationWorkflow(this, moduleNumber);
                        workflow.SendCommand(args, P_Command);
                        // The same rule runs again, now with args.DataString holding the payload
                        // stored by PollResponse, or left unchanged when NoPolling was set.
                        switch ((p_StartRule(P_RuleSet, P_RootSequence.Rule, args)))
                        {
                            case RuleResult.NotImplemented:
                                OnLog(new MethodLogEventArgs("Error in method " + P_Method.Id +
                                                             ": Unable to decode string with rule " + P_RootSequence.Rule +
                                                             "!\n" + args.Result + "\n[" + (args.ValueVariable == null ? "" : args.ValueVariable.FullName) + "]"));
                                break;
                            case RuleResult.Error:
                                // A decode error flushes the input and logs. It throws
                                // CIProtocolException when the rule supplied an ErrorDescription,
                                // otherwise an OpenCommException classified as incorrect input.
                                P_Flush();
                                string errorMessage = "Error in method " + P_Method.Id +
                                    ": Unable to decode string with rule " + P_RootSequence.Rule +
                                    "!\n" + args.Result + "\n[" + (args.ValueVariable == null ? "" : args.ValueVariable.FullName) + "]";
                                OnLog(new MethodLogEventArgs(errorMessage));
                                if (args.ErrorDescription != null)
                                {
                                    throw new CIProtocolException(args.ErrorDescription);
                                }
                                throw new OpenCommException(errorMessage, DriverErrorClassification.IncorrectInputOrUserBehavior);
                            case RuleResult.Ok:
                                break;
                        }
                        // Here only ast items advance the counter by one. For other items, the
                        // current item and the item count come from the sequence.
                        P_CurrentItem++;
                    }
                    else
                    {
                        P_CurrentItem = P_RootSequence.GetCurrentItem(P_CurrentItem);
                        P_ItemCount = P_RootSequence.GetItemCount(P_ItemCount);
                    }
                }
                // Checked before Proceed. After a cancel the loop ends early, but the EOF and Data
                // events below still fire.
                if (cancel) break;
                P_RootSequence.Proceed();
            }
            OnEOF(new MethodProcessEventArgs());
            // Passes the reply of the last exchange, since every exchange overwrites
            // P_ReceivedData.
            OnData(new DataEventArgs(P_ReceivedData));
        }

        public override int Cancel()
        {
            cancel = true;
            // Sets the flag before calling Stop and returns Stop's result unchanged.
            return Stop();
        }

        private void InitializeProgressCount()
        {
            // Uses the configured progress count if one is specified, otherwise the number of
            // items in the method.
            if (P_Method.ProgressCountSpecified)
                P_ItemCount = P_Method.ProgressCount;
            else
                P_ItemCount = P_Method.Items1.Length;
        }
        #endregion Overriden methods

        #region ICommunicationMethodAdapter Members
        public SendReceiveInterfaceMode SendReceiveMode { get; set; }

        public string MethodName
        {
            get { return P_Method.Id; }
        }

        public string RuleName
        {
            get { return P_RootSequence.Rule; }
        }

        /// <summary>
        /// Aliases P_Command, so commands written by the workflow are the same value that
        /// P_Protocol sets from the encoding rule.
        /// </summary>
        public string Command
        {
            get { return P_Command; }
            set { P_Command = value; }
        }

        /// <summary>
        /// Aliases P_ReceivedData, so the reply stored by the workflow is what OnData reports at
        /// the end.
        /// </summary>
        public string ReceivedData
        {
            get { return P_ReceivedData; }
            set { P_ReceivedData = value; }
        }

        public void Flush()
        {
            P_Flush();
        }

        public void BeforeEncode()
        {
            P_BeforeEncode();
        }

        public System.Collections.Queue Encoder
        {
            get { return P_Encoder; }
        }

        public System.Collections.Queue Decoder
        {
            get { return P_Decoder; }
        }

        public void FireSend(MethodSimpleEventArgs args)
        {
            OnSend(args);
        }

        public void FireSendReceive(MethodSendReceiveEventArgs args)
        {
            OnSendReceive(args);
        }

        public void AfterDecoded()
        {
            P_AfterDecoded();
        }

        /// <summary>
        /// These explicit implementations expose base-class settings only through the interface and
        /// leave the class's own members unchanged.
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

        int ICommunicationMethodAdapter.ReceivedTimeout
        {
            get { return base.ReceivedTimeout; }
            // Writable so that CheckForSyntaxError can change the base receive timeout around a
            // flush.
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
            get { return P_StringSent; }
        }

        public AutoResetEvent CharReceived
        {
            get { return P_CharReceived; }
        }

        public void FireLog(MethodLogEventArgs args)
        {
            OnLog(args);
        }

        public void FireError(MethodErrorEventArgs args)
        {
            OnError(args);
        }
        #endregion ICommunicationMethodAdapter Members
    }
}
