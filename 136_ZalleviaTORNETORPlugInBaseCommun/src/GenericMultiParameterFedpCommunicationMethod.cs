using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages;

namespace Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol
{
    /// <summary>
    /// Represents a generic FEDP communication method
    /// </summary>
    public class GenericMultiParameterFedpCommunicationMethod : GenericCommunicationMethod
    {

        #region Definitions

        /// <summary>
        /// Gets/sets the binary command.
        /// </summary>
        private byte[] BinaryCommand { get; set; }


        /// <summary>
        /// Gets/sets the binary response.
        /// </summary>
        private byte[] BinaryResponse { get; set; }

        /// <summary>
        /// Length of the header
        /// </summary>
        private const int HeaderLength = 14;


        /// <summary>
        /// defines the working mode of the protocol oder function
        /// </summary>
        enum ProtocolMode
        {
            /// <summary>
            /// normal
            /// </summary>
            Normal,

            /// <summary>
            /// export
            /// </summary>
            Export,

            /// <summary>
            /// import
            /// </summary>
            Import
        }

    	#endregion Definitions


        #region constructor

        /// <summary>
        /// Initializes a new instance of the GenericMultiParameterFedpCommunicationMethod class.
        /// </summary>
        /// <param name="method">The communication methods</param>
        /// <param name="ruleSet">The ruleset for the protocol</param>
        /// <param name="globals">The field variables</param>
        /// <param name="addresses">The communication objects</param>
        /// <param name="calcFactory">Method to create calculation instances</param>
        public GenericMultiParameterFedpCommunicationMethod(InternalCommunicationMethod method, Type ruleSet, VariableCollection globals, ICommunicationObjects addresses, CalculatorFactory calcFactory)
			: base(method, ruleSet, globals, addresses, calcFactory)
        {

        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets/sets the Mode
        /// </summary>
    	private ProtocolMode Mode { get; set; }

        /// <summary>
        /// Gets/sets the exportenties
        /// </summary>
        private List<ExportEntry> ExportEntries { get; set;}


        /// <summary>
        /// Gets/sets the data.
        /// </summary>
        public byte[] Data { get; set; }


        #endregion Properties


        #region Methods

        /// <summary>
        /// method to call for exporting parameter
        /// </summary>
        /// <returns>The parameter to export</returns>
        public List<ExportEntry> Export()
        {
            // A fresh list per call, so entries from an earlier export never leak into this one.
            ExportEntries = new List<ExportEntry>();
            P_Protocol(ProtocolMode.Export);
            return ExportEntries;
        }


        /// <summary>
        /// Function to import parameter
        /// </summary>
        /// <param name="entries">The values to Import</param>
        public void Import(List<ExportEntry> entries)
        {
            // The caller's list is used as the lookup source for every simulated read; it is not
            // copied.
            ExportEntries = entries;
            P_Protocol(ProtocolMode.Import);
        }


        /// <summary>
        /// Runs the protocol and reports timeouts and errors.
        /// </summary>
        protected override void P_MethodMain()
        {
            try
            {
                P_Protocol();
            }
            catch (Exception e)
            {
                // Raising the events may itself be interrupted; that interruption is swallowed so
                // the method ends quietly.
                try
                {
                    // Timeouts are reported through OnTimeout, thread interrupts are swallowed,
                    // and every other failure goes to OnError.
                    var toev = e as OpenCommTimeoutException;
                    if (toev != null)
                        this.OnTimeout(
                            new MethodErrorEventArgs(
                                new ErrorDescription("P_MethodMain of " + this.P_Method.Id, e.Message, 0,
                                                     toev.Classification, DriverErrorSeverity.Error)));
                    else if (!(e is ThreadInterruptedException))
                    {
                        // A FedpException already carries a device error description, so it is
                        // forwarded as is.
                        if (e is FedpException)
                        {
                            var fedpException = e as FedpException;
                            OnError(new MethodErrorEventArgs(fedpException.ErrorDescription));
                        }
                        else
                        {
                            OpenCommException oce = e as OpenCommException;

                            this.OnError(
                                new MethodErrorEventArgs(
                                    new ErrorDescription("P_MethodMain of " + this.P_Method.Id + "(" + e.Source + ")",
                                                         e.Message + "\n" + e.StackTrace, 0,
                                                         oce != null ? oce.Classification : DriverErrorClassification.Other)));
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
            }
        }


        /// <summary>
        /// Runs the protocol in normal mode.
        /// </summary>
        protected override void P_Protocol()
        {
            P_Protocol(ProtocolMode.Normal);
        }


        /// <summary>
        /// Sends the binary command and receives the binary response.
        /// </summary>
        protected override void P_SendReceive()
        {
            // Starts true so the loop runs at least once; it exits as soon as one attempt finishes
            // without a timeout.
            bool TimeoutOccurred = true;

            this.P_BeforeEncode();

            int number_of_retry = RetryCount;
            // With RetryCount 3 the command is sent at most three times; with RetryCount 0 or less
            // it is never sent and the method throws a timeout.
            while (TimeoutOccurred && number_of_retry-- > 0)
            {
                TimeoutOccurred = false;

                // The whole command is queued again on every retry.
                foreach (byte b in BinaryCommand)
                {
                    P_Encoder.Enqueue((char)(b));
                }

                this.OnSend(new MethodSimpleEventArgs());

                // A failed transmission is not retried; it aborts at once.
                if (!P_StringSent.WaitOne(SentTimeout, false))
                {
                    // Data not transmitted from the PC...
                    throw new OpenCommTimeoutException("P_SendReceive: Timeout occured waiting for transmission end", DriverErrorClassification.Undefined);
                }

                // Waits for the first character only if nothing is already buffered.
                if (P_Decoder.Count == 0)
                {
                    if (!P_CharReceived.WaitOne(ReceivedTimeout, false))
                        TimeoutOccurred = true;
                }

                // next is all to eat the answer
                bool header = false;
                // The first 14 bytes are the header; its DataLength says how many bytes follow.
                uint bytescount = HeaderLength;
                uint datalength = 0;
                var header_byte = new List<byte>();
                MemoryStream memoryStreamResponse = new MemoryStream(32);

                while (!TimeoutOccurred)
                {
                    if (P_Decoder.Count > 0) 
                    {
                        if (!header) // parse header manual
                        {
                            char c = (char)P_Decoder.Dequeue();
                            header_byte.Add((byte)c);
                            memoryStreamResponse.WriteByte((byte) c); 

                            if (--bytescount == 0)
                            {
                                header = true;
                                // U: H: ResponseType, ReqRes, 4bit Reserved, 4bit Version, 2bit Reserved, 10bit Platform, 
                                //       U:H: Progress, 4bit MsgType, 4bit Reserved, 8bit Error
                                //       U:D: 16bit ErrorCode
                                //    D: Paras_Used, Paras_Used_Status
                                // D: 16bit DataLength

                                var mheader = new MessageHeader();
                                mheader.Parse(header_byte.ToArray());

                                datalength = mheader.DataLength;

                                // A header with no data ends the response right after the header.
                                if (datalength == 0)
                                    break;
                            }
                        }
                        else // now we have the length to know which data shall follow
                        {
                            char c = (char)P_Decoder.Dequeue();
                            memoryStreamResponse.WriteByte((byte)c); 

                            // Stops after exactly DataLength data bytes, so trailing bytes stay in
                            // the decoder.
                            if (--datalength == 0)
                                break;
                        }
                    }
                    else if (!P_CharReceived.WaitOne(StreamReceiveTimeout, false))
                    {
                        TimeoutOccurred = true;
                        // Parsed part of a message...
                        break;
                    }
                }

                BinaryResponse = memoryStreamResponse.ToArray();
                
                // Drops leftover bytes of a broken reply so the next retry starts on a clean
                // buffer.
                if (TimeoutOccurred)
                {
                    while (P_Decoder.Count > 0) P_Decoder.Dequeue();
                }
            }

            if (TimeoutOccurred)
                throw new OpenCommTimeoutException(
                    "P_SendReceive: Timeout occured after " + RetryCount + " retries due to character timeout",
                    DriverErrorClassification.Undefined);

            // Reached only after a complete response has been stored in BinaryResponse.
            this.P_AfterDecoded();
        }


        /// <summary>
        /// Runs the protocol in the given mode.
        /// </summary>
        /// <param name="mode">The protocolmode</param>
        void P_Protocol(ProtocolMode mode)
        {
            // Kept for the duration of the run; the mode chooses what happens to each flushed
            // batch.
            Mode = mode;

            int index;      // current item counter (index)
            var pendingItems = new List<CommunicationItem>();
            string currentRule = string.Empty;
            InternalCommunicationItemType currentItemType = InternalCommunicationItemType.Undefined;

            InitializeProgressCount();

            // The root sequence is walked from its first entry, and P_CurrentItem counts batches
            // for the progress display.
            P_RootSequence.Reset();               // Start with the first
            P_CurrentItem = 1;                    // Item not yet completed

            while (true)
            {
                // Test the current root sequence without accepting it...
                bool available = P_RootSequence.Entry(true);
                // Read before flushing, so the final pass still flushes whatever is pending before
                // leaving the loop.
                bool lastEntry = P_RootSequence.DoneOnce;

                // Flush pending items before going into the next rule,
                // moving to the end of root sequence or returning immediately to top.
                // Again: Rules cannot be mixed within one communiction call.
                if ((!lastEntry && available) && (P_RootSequence.Rule == currentRule))
                {
                    // Already inside a communcation (rule) block.
                    // Expand the message set...
                }
                else
                {
                    // Flush pending messages belonging to the of a previous communication (rule) block
                    if (pendingItems != null && currentItemType == InternalCommunicationItemType.Ctc)
                    {
                        // Send and receive pending messages and increment the display index
                        switch (mode)
                        {
                            case ProtocolMode.Normal:
                                TransmitRequest(pendingItems);
                                DecodeResponses(pendingItems, currentRule);
                                break;

                            // Export only records the write messages; nothing is sent to the
                            // device.
                            case ProtocolMode.Export:
                                CollectExportEntries(pendingItems);
                                break;

                            // Import fills the read messages from saved entries, then decodes them
                            // as if the device had answered.
                            case ProtocolMode.Import:
                                ImportObjectData(pendingItems);
                                DecodeResponses(pendingItems, currentRule);
                                break;

                            default:
                                throw new NotSupportedException(string.Format("Invalid protocol mode {0}", mode));
                        }

                        P_CurrentItem++;
                    }

                    // Always (also after the last message has been decoded...)
                    currentRule = P_RootSequence.Rule;
                    currentItemType = P_RootSequence.ItemType;
                    pendingItems = new List<CommunicationItem>();
                }

                // The flush above already ran for this final entry, so nothing new is encoded.
                if (lastEntry) break;       // There was the last one, so quit immediately


                if (available)
                {
                    // The required values of external variable(s) can be completely
                    //      evaluated, therefore they can be accessed (get its values) now.

                    // Calculate the envolved variables
                    if (!(P_RootSequence.ValueVariable is SimpleVar) && P_RootSequence.ValueVariable != null)
                    {
                        P_RootSequence.ValueVariable.Recalc();
                    }

                    if (!(P_RootSequence.Argument0 is SimpleVar) && P_RootSequence.Argument0 != null)
                    {
                        P_RootSequence.Argument0.Recalc();
                    }

                    // And now you can access its values and store them together
                    //      with their itemsize into a CommunicationItem item (struct)
                    var newItem = new CommunicationItem(P_RootSequence.Address,
                                                  P_RootSequence.ValueVariable,
                                                  P_RootSequence.Argument0)
                                      {
                                          AfterExecute =
                                              P_RootSequence.Argument1 != null &&
                                              P_RootSequence.Argument1 is FunctionCalc
                                                  ? (FunctionCalc) P_RootSequence.Argument1
                                                  : null
                                      };

                    // Maybe there is a target variable for the response...
                    if (P_RootSequence.Argument2 != null)
                    {
                        if (!(P_RootSequence.Argument2 is SimpleVar))
                        {
                            P_RootSequence.Argument2.Recalc();
                        }

                        newItem.Target = P_RootSequence.Argument2;
                    }

                    // Add a message to the list, collecting all messages of this CTC routine
                    pendingItems.Add(newItem);

                    // Encoding sets RuleSetArgs.Message, which the merge check below depends on.
                    EncodeRequest(newItem, currentRule);

                    // A non-mergeable message is processed at once together with anything already
                    // pending, and the batch state is reset.
                    if (newItem.RuleSetArgs != null && newItem.RuleSetArgs.Message != null && !(newItem.RuleSetArgs.Message is IMergeable)) // the message can not merged
                    {
                        //send the message immediately but only if not to flush the last entry
                        if (currentItemType == InternalCommunicationItemType.Ctc)
                        {
                            // If the message is send immediatly, send and receive pending messages and increment the display index
                            switch (mode)
                            {
                                case ProtocolMode.Normal:
                                    TransmitRequest(pendingItems);
                                    DecodeResponses(pendingItems, currentRule);
                                    break;

                                case ProtocolMode.Export:
                                    CollectExportEntries(pendingItems);
                                    break;

                                case ProtocolMode.Import:
                                    ImportObjectData(pendingItems);
                                    DecodeResponses(pendingItems, currentRule);
                                    break;

                                default:
                                    throw new NotSupportedException(string.Format("Invalid protocol mode {0}", mode));
                            }

                            P_CurrentItem++;
                        }
                        else
                        {
                            // Outside a CTC block nothing is sent; only the progress counters are
                            // taken from the sequence.
                            P_CurrentItem = P_RootSequence.GetCurrentItem(P_CurrentItem);
                            P_ItemCount = P_RootSequence.GetItemCount(P_ItemCount);
                        }

                        // Always (also after the last message has been decoded...)
                        currentRule = string.Empty;
                        currentItemType = InternalCommunicationItemType.Undefined;
                        // Null marks that no batch is open; the next entry starts a new one
                        // because its rule differs from the empty string.
                        pendingItems = null;
                    }
                }

                P_RootSequence.Proceed();
            }

            // Finally signal the end of the data
            this.OnEOF(new MethodProcessEventArgs());

            // The following event may be called more than once. Be sure the receiver can handle this case !
            this.OnData(new DataEventArgs(this.P_ReceivedData));
        }


        /// <summary>
        /// Initializes the number of items used for the progress display.
        /// </summary>
        void InitializeProgressCount()
        {
            // Obtain pre-calculated progress info if available..
            if (P_Method.ProgressCountSpecified)
            {
                // Uses the precalculated total when present, otherwise one step per item of the
                // method.
                P_ItemCount = P_Method.ProgressCount;
            }
            else
            {
                // Legacy without plugin field information
                P_ItemCount = P_Method.Items1.Length;
            }
        }


        /// <summary>
        /// Encodes the request of a communication item.
        /// </summary>
        /// <param name="item">CommunicationItem</param>
        /// <param name="rule">Used ruleset</param>
        void EncodeRequest(CommunicationItem item, string rule)
        {
            // Constructor for ruleset encode, decode and postprocess
            FedpRuleArgs arguments = new FedpRuleArgs(item.Variable, item.Address, item.SubIndex, string.Empty);
            // Hands over data from an earlier file upload, if any, to the rule.
            arguments.Data = Data;
            item.RuleSetArgs = arguments;

            RuleResult result = StartRule(P_RuleSet, rule, arguments);

            switch (result)
            {
                // An undefined rule is only logged, and the item stays pending with whatever
                // message it has.
                case RuleResult.RuleUndefined:
                    OnLog(new MethodLogEventArgs("Error in method " + P_Method.Id + ": Unable to encode string with rule " + rule + "!" + "\n" + arguments.Result));
                    return;

                case RuleResult.Error:
                    throw new OpenCommException("Error in method " + P_Method.Id + ": Unable to encode string with rule " + rule + "!" + "\n" + arguments.Result, DriverErrorClassification.Other);
            }
        }


        /// <summary>
        /// Decodes the responses of the communication items.
        /// </summary>
        /// <param name="items">List of communication items</param>
        /// <param name="rule">Used ruleset</param>
        /// <exception cref="FedpException">Throws a FedpException if a Fedp error occurs.</exception>
        void DecodeResponses(IList<CommunicationItem> items, string rule)
        {
            // Decodes in order; the first error stops the rest of the batch.
            foreach (CommunicationItem item in items)
            {
                RuleResult result = StartRule(P_RuleSet, rule, item.RuleSetArgs);
                switch (result)
                {
                    case RuleResult.RuleUndefined:
                        string msg = "Error in method " + P_Method.Id + ": Unable to decode string with rule " + rule + "!" + "\n" + item.RuleSetArgs.Result;
                        if (item.RuleSetArgs.ValueVariable != null)
                        {
                            msg += "\n[" + item.RuleSetArgs.ValueVariable.FullName + "]";
                        }
                        OnLog(new MethodLogEventArgs(msg));
                        break;

                    case RuleResult.Error:
                        // A device error described by the rule is raised as FedpException so its
                        // classification is kept.
                        if (item.RuleSetArgs.ErrorDescription != null)
                        {
                            OnLog(new MethodLogEventArgs(item.RuleSetArgs.ErrorDescription.Description));
                            throw new FedpException(item.RuleSetArgs.ErrorDescription);
                        }

                        msg = "Error in method " + P_Method.Id + ": Unable to decode string with rule " + rule + "!" + "\n" + item.RuleSetArgs.Result;
                        if (item.RuleSetArgs.ValueVariable != null)
                        {
                            msg += "\n[" + item.RuleSetArgs.ValueVariable.FullName + "]";
                        }
                        OnLog(new MethodLogEventArgs(msg));
                        throw new OpenCommException(msg, DriverErrorClassification.Fatal);

                    case RuleResult.Success:
                        if (item.AfterExecute != null)
                        {
                            item.AfterExecute.Recalc();

                            // The post-process result is written to the declared output variable.
                            if (item.Target != null)
                            {
                                // assign the post-process result to the desired "address", declared in method as "outindex"
                                // Attention: this assignment may cause an exception, because no spaces etc. are allowed in the value formatting
                                // (normally they are replaced by #SPACE#). - Also no simple recalcuation is possible as long as the (target) variable is bound
                                // by P_RootSequence.Proceed.

                                // To bind the value, which is calculated inside the calculator item.AfterExecute, you have to
                                // retrieve it as a FixVar. As it is calculated as long as it (variable, FixVar) is used (it does not cache values...)
                                // it retrieves the pre-calculated num, hex, ... value...
                                item.Target.Value = item.AfterExecute.Value;
                            }
                        }

                        // Check for file upload...
                        if (item.RuleSetArgs.Message is IFileUploadMessage)
                        {
                            // Keeps the uploaded file bytes so later requests in this run can use
                            // them.
                            Data = ((IFileUploadMessage)item.RuleSetArgs.Message).FileData;
                        }

                        break;
                }
            }
        }


        /// <summary>
        /// Merges and transmits the messages of the communication items.
        /// </summary>
        /// <param name="items">List of communication items.</param>
        void TransmitRequest(IList<CommunicationItem> items)
        {
            // Items are merged into the first message while Merge accepts them; a refusal sends
            // the collected message and starts a new one.
            Message message = null;

            for (int i = 0; i < items.Count; i++)
            {
                if (message == null)
                {
                    message = items[i].RuleSetArgs.Message;
                }
                else
                {
                    if (!(message is IMergeable) || !((IMergeable)message).Merge(items[i].RuleSetArgs.Message))
                    {
                        SendReceiveMultiParameterMessage(message);

                        message = items[i].RuleSetArgs.Message;
                    }
                    else
                    {
                        // Merged items share one message object, so each item's decode sees the
                        // combined response.
                        items[i].RuleSetArgs.Message = message;
                    }
                }
            }

            // Sends the last open message; an empty list sends nothing.
            if (message != null)
            {
                SendReceiveMultiParameterMessage(message);
            }
        }


        /// <summary>
        /// Collect export entries.
        /// </summary>
        /// <param name="items">List of communication items.</param>
        void CollectExportEntries(IList<CommunicationItem> items)
        {
            for (int i = 0; i < items.Count; ++i)
            {
                Message message = items[i].RuleSetArgs.Message;

                switch (message.ServiceId)
                {
                    case ServiceId.WriteSingleParameter:
                        var writeSingleParameterMessage = (WriteSingleParameterMessage) message;

                        ExportEntries.Add(new ExportEntry(writeSingleParameterMessage));
                        break;

                    case ServiceId.WriteMultiParameter:
                        var writeMultiParameterMessage = (WriteMultiParameterMessage) message;

                        // Export entries hold one object each, so multi-object writes are refused.
                        if (writeMultiParameterMessage.ObjectCount != 1) throw new Exception("Illegal ObjectCount");

                        ExportEntries.Add(new ExportEntry(writeMultiParameterMessage));
                        break;

                    default:
                        throw new Exception(string.Format("Illegal ServiceId {0} at export", message.ServiceId));
                }
            }
        }


        /// <summary>
        /// Import object data.
        /// </summary>
        /// <param name="items">List of communication items.</param>
        void ImportObjectData(IList<CommunicationItem> items)
        {
            for (int i = 0; i < items.Count; ++i)
            {
                Message message = items[i].RuleSetArgs.Message;

                switch (message.ServiceId)
                {
                    case ServiceId.ReadSingleParameter:
                        var readSingleParameterMessage = (ReadSingleParameterMessage) message;

                        ExportEntry exportEntry =
                            GetExportEntry(readSingleParameterMessage.ObjectIndex, readSingleParameterMessage.ObjectSubindex);

                        // A missing object is logged and read as an empty value instead of
                        // stopping the import.
                        if (exportEntry == null)
                        {
                            OnLog(
                                new MethodLogEventArgs(
                                    string.Format("Required object {0}:{1} not part of parameter file.",
                                                  readSingleParameterMessage.ObjectIndex,
                                                  readSingleParameterMessage.ObjectSubindex)));

                            exportEntry =
                                new ExportEntry(readSingleParameterMessage.ObjectIndex,
                                                readSingleParameterMessage.ObjectSubindex,
                                                readSingleParameterMessage.DataType, new Parameter());
                        }

                        readSingleParameterMessage.ImportObjectData(exportEntry.DataType, exportEntry.ObjectData);
                        break;

                    case ServiceId.ReadMultiParameter:
                        var readMultiParameterMessage = (ReadMultiParameterMessage) message;

                        // Each import lookup resolves exactly one object.
                        if (readMultiParameterMessage.ObjectCount != 1) throw new Exception("Illegal ObjectCount");

                        ReadParameterFragment readParameterFragment = readMultiParameterMessage.GetSingleReadParameterFragment();

                        exportEntry = GetExportEntry(readParameterFragment.ObjectIndex, readParameterFragment.ObjectSubindex);

                        if (exportEntry == null)
                        {
                            OnLog(
                                new MethodLogEventArgs(
                                    string.Format("Required object {0}:{1} not part of parameter file.",
                                                  readParameterFragment.ObjectIndex,
                                                  readParameterFragment.ObjectSubindex)));

                            exportEntry =
                                new ExportEntry(readParameterFragment.ObjectIndex,
                                                readParameterFragment.ObjectSubindex,
                                                readParameterFragment.DataType, new Parameter());
                        }

                        readMultiParameterMessage.ImportObjectData(exportEntry.ObjectIndex, exportEntry.ObjectSubindex,
                                                                   exportEntry.DataType, exportEntry.ObjectData);
                        break;

                    default:
                        throw new Exception(string.Format("Illegal ServiceId {0} at export", message.ServiceId));
                }
            }
        }


        /// <summary>
        /// Get export entry.
        /// </summary>
        /// <param name="objectIndex">Object index.</param>
        /// <param name="objectSubindex">Object subindex</param>
        /// <returns>The export entry.</returns>
        ExportEntry GetExportEntry(int objectIndex, int objectSubindex)
        {
            // On duplicate index and subindex pairs the first entry in the list wins.
            return ExportEntries.Find(e => e.ObjectIndex == objectIndex && e.ObjectSubindex == objectSubindex);
        }


        /// <summary>
        /// Send a message and receive the answer.
        /// Puts the sent data into BinaryCommand and
        /// the received data into BinaryResponse.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SendReceiveMultiParameterMessage(Message message)
        {
            // Builds the request, fills BinaryResponse through P_SendReceive, then lets the
            // message parse it.
            BinaryCommand = message.CreateRequest();
            P_SendReceive();
            message.ParseResponse(BinaryResponse);
        }


        /// <summary>
        /// Starts a rule of the rule set.
        /// </summary>
        /// <param name="ruleSet">Peer specific protocol set</param>
        /// <param name="rule">Rule to execute FCTs encode,decode or postcondition logic.</param>
        /// <param name="argument">Variables to encode, decode or the results of the postcondition.</param>
        /// <returns>The result.</returns>
        RuleResult StartRule(Type ruleSet, string rule, RuleSetArgs argument)
        {
            // Support for rules with a default implementation:
            if (rule != null)
            {
                // Rule sets derived directly from RuleSet get built-in Push, Pop, Count,
                // Reflection and Pause; other names are looked up by reflection.
                if (ruleSet.BaseType.Equals(typeof(RuleSet)))
                {
                    switch (rule)
                    {
                        case "Push":
                            return RuleSet.Push(argument);

                        case "Pop":
                            return RuleSet.Pop(argument);

                        case "Count":
                            return RuleSet.Count(argument);

                        case "Reflection":
                            return RuleSet.Reflection(argument);

                        case "Pause":
                            return RuleSet.Pause(argument);
                    }
                }

                // Start rule by reflection
                try
                {
                    object LastResult = ruleSet.InvokeMember(
                        rule,
                        System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public |
                        System.Reflection.BindingFlags.InvokeMethod,
                        null, null, new object[] { argument }, System.Globalization.CultureInfo.InvariantCulture);

                    // The rule method must return RuleResult; a null return would fail here with a
                    // null reference.
                    if (LastResult.GetType() != typeof(RuleResult)) throw new OpenCommException(ruleSet.Name + "." + rule + " implementation returns an invalid type!");

                    return (RuleResult)LastResult;
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException)
                {
                    // Exceptions thrown inside the rule are turned into an Error result with the
                    // message in argument.Result.
                    if (targetInvocationException.InnerException != null)
                        argument.Result = ruleSet.Name + "." + rule + " could not be started!\r\n" + targetInvocationException.InnerException.Message;
                    else argument.Result = ruleSet.Name + "." + rule + " could not be started!";
                    return RuleResult.Error;
                }
                catch (MissingMethodException)
                {
                    argument.Result = ruleSet.Name + "." + rule + " implementation not found!";
                    return RuleResult.Error;
                }
            }
            else
            {
                // An item with neither rule, address nor variable does nothing and counts as
                // success.
                if (argument.Address == null && argument.ValueVariable == null) return RuleResult.Success;

                argument.Result = "Can not invoke an item without a rule!";
                return RuleResult.Error;
            }
        }
        #endregion
    }
}
