/*
 * Drives one command exchange with a controller module through an ICommunicationMethodAdapter.
 * SendCommand transmits the command, then PollResponse sends "BR2" repeatedly and parses each
 * reply until the command state reports ready, an error or a timeout. P_SendReceive is the
 * low-level exchange. It queues the prefixed command and the end sign on the adapter's encoder,
 * waits on the sent and received events, and builds the reply from the decoder, either as an
 * Ethernet frame with a 7-character header or as RS232 text up to the receive end sign. Format or
 * timing failures trigger a cancel command and up to three resends. Every exchange overwrites the
 * adapter's Command and ReceivedData, which are shared state.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class CommunicationWorkflow
    {
        private const int BusyDelay = 1000; // Milliseconds
        /// <summary>
        /// 60000 * 5 = 300000 ms, used only when the args ask for IncreaseTimeout.
        /// </summary>
        private const int IncreasedPollingTimeout = PollingTimeout * 5; // Milliseconds
        /// <summary>
        /// Compared with args.RetryCount, which lives in the args and is never reset here, so it
        /// counts across the recursive resends. Counts 0, 1 and 2 each allow a resend; at 3 the
        /// exception is rethrown.
        /// </summary>
        private const int MaxRetryCount = 3;
        private const int PollingTimeout = 60000; // Milliseconds
        private const int RetryDelay = 1000; // Milliseconds

        /// <summary>
        /// Matches a payload that ends in ",B" plus two digits, optionally followed by "\r\n&gt;",
        /// e.g. "123,B01". Such a busy answer is treated as really busy even after the first wait.
        /// </summary>
        private readonly Regex busyRegex =
            new Regex(@",B\d{2}(\r\n>)?$",
                      RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);

        public CommunicationWorkflow(ICommunicationMethodAdapter communicationMethodAdapter, int modulePosition)
        {
            Adapter = communicationMethodAdapter;
            ModulePosition = modulePosition;
        }

        private ICommunicationMethodAdapter Adapter { get; set; }
        private int ModulePosition { get; set; }

        /// <summary>
        /// Retry is cleared on each call, so only CheckCommandSucceeded during this attempt can
        /// request a resend. RetryCount is kept so that the limit spans all attempts.
        /// </summary>
        public void SendCommand(CIRuleSetArgs args, string command)
        {
            args.Retry = false;
            args.Command = command;

            Adapter.Command = command;
            try
            {
                // With noRetry true, P_SendReceive makes a single attempt for the command itself;
                // the polls use its retry loop instead.
                P_SendReceive(true); // Send the command
                if (args.NoPolling)
                {
                    // Without polling, leftover input is flushed and no reply is interpreted, so
                    // args.DataString stays as the caller left it.
                    Adapter.Flush();
                    return;
                }
                PollResponse(args);
            }
            catch (AnswerFormatException e)
            {
                // Unpolled commands propagate the error at once, with no cancel and no resend.
                if (args.NoPolling)
                    throw;
                if (args.RetryDisabled)
                {
                    Adapter.Flush();
                    throw;
                }
                if (args.RetryCount < MaxRetryCount)
                {
                    args.RetryCount++;
                    Adapter.FireLog(new MethodLogEventArgs(e.Message));
                    Adapter.Flush();
                    // The cancel runs on a copy that carries the retry count but takes fresh
                    // polling flags. Its own increments and Retry state therefore never touch the
                    // original args.
                    SendCommand(new CIRuleSetArgs(args), CreateCancelCommand());
                    Thread.Sleep(RetryDelay);
                    // Resends with the same args, whose RetryCount has already been incremented.
                    SendCommand(args, args.Command);
                    return;
                }
                else
                {
                    throw;
                }
            }
            catch (OpenCommTimeoutException e)
            {
                if (args.NoPolling)
                    throw;
                if (args.RetryDisabled)
                {
                    Adapter.Flush();
                    throw;
                }
                if (args.RetryCount < MaxRetryCount)
                {
                    args.RetryCount++;
                    Adapter.FireLog(new MethodLogEventArgs(e.Message));
                    Adapter.Flush();
                    SendCommand(new CIRuleSetArgs(args), CreateCancelCommand());
                    // After a polling timeout the command is only cancelled, not resent, and
                    // SendCommand returns without an exception.
                    if (!(e is PollingTimeoutException))
                    {
                        Thread.Sleep(RetryDelay);
                        SendCommand(args, args.Command);
                    }
                    return;
                }
                else
                {
                    throw;
                }
            }
            // Retry is only set here when CheckCommandSucceeded found a retryable controller error.
            if (args.Retry && args.RetryCount < MaxRetryCount)
            {
                args.RetryCount++;
                Thread.Sleep(RetryDelay);
                SendCommand(args, args.Command);
            }
        }

        /// <summary>
        /// Parses whatever the latest exchange left in Adapter.ReceivedData. A format problem is
        /// logged and rethrown as AnswerFormatException so that SendCommand's retry handling
        /// catches it.
        /// </summary>
        public CommunicationRequestAnswer ExtractAnswer()
        {
            try
            {
                return new CommunicationRequestAnswer(Adapter.ReceivedData);
            }
            catch (ArgumentException e)
            {
                string message = "Received data '" + Adapter.ReceivedData + "' has wrong format";
                Adapter.FireLog(new MethodLogEventArgs("Error: " + message));
                throw new AnswerFormatException(message, e);
            }
        }

        /// <summary>
        /// Polls until CheckCommandSucceeded returns true for request attribute "0". Attribute
        /// "128" keeps polling, while "129", "130", "131" and any other value throw
        /// OpenCommException. On success the payload is stored in args.DataString for the decoding
        /// rule.
        /// </summary>
        protected void PollResponse(CIRuleSetArgs args)
        {
            //Create a DateTime variable to mark the beginning of the polling.
            DateTime pollingStart = DateTime.Now;

            CommunicationRequestAnswer answer = null;

            //Polling loop: We start by assuming we have to go through this loop at least once.
            bool pollingLoop = true;
            while (pollingLoop)
            {
                Adapter.Command = "BR2";
                P_SendReceive(false); // Poll Command

                // May send the poll again, which replaces ReceivedData before it is parsed below.
                CheckForSyntaxError();

                answer = ExtractAnswer();
                // Busy counts as ready when IgnoreBusy is set, or when the first wait is over and
                // the payload does not end in the busy pattern. For example, with FirstWaiting
                // false, "123,B01" stays busy but "123,Bx" becomes "R".
                if (answer.CommandState == "B" && (args.IgnoreBusy || (!args.FirstWaiting && !busyRegex.IsMatch(answer.Payload))))
                {
                    answer.CommandState = "R"; // The answer has the format "123,B.." . If we ask too early we normally get a busy "B" as response, but it's ready.
                }
                switch (answer.RequestAttribute)
                {
                    case "0":
                        pollingLoop = !CheckCommandSucceeded(args, answer);
                        break;
                    case "129":
                        throw new OpenCommException("Error in method " + Adapter.MethodName + "\n 129: Command is not supported", DriverErrorClassification.ConfigurationOrSpecificationError);
                    case "130":
                        throw new OpenCommException("Error in method " + Adapter.MethodName + "\n 130: Job processing aborted.", DriverErrorClassification.ConfigurationOrSpecificationError);
                    case "131":
                        throw new OpenCommException("Error in method " + Adapter.MethodName + "\n 131: No Answer(CPX Timeout)", DriverErrorClassification.ConfigurationOrSpecificationError);
                    case "128":
                        // An in-progress answer: no state check, just another poll after the
                        // timeout test.
                        break;
                    default:
                        throw new OpenCommException("Error in method " + Adapter.MethodName + "\n An undefined error occurred. The request attribute is: " + answer.RequestAttribute, DriverErrorClassification.ConfigurationOrSpecificationError);
                }

                //Measure the elapsed time and throw a timeout-error in case of reaching a given limit.
                TimeSpan elapsedTime = DateTime.Now - pollingStart;
                // Elapsed time is measured from the start of polling and checked after each reply.
                // Without IncreaseTimeout the limit is 60000 ms; with it, polling continues until
                // 300000 ms.
                if (elapsedTime.TotalMilliseconds > PollingTimeout)
                {
                    if (!args.IncreaseTimeout || elapsedTime.TotalMilliseconds > IncreasedPollingTimeout)
                    {
                        // PollingTimeoutException derives from OpenCommTimeoutException, so
                        // SendCommand's timeout catch handles it and skips the resend.
                        throw new PollingTimeoutException("P_Protocol: Timeout occured while waiting for controller ready signal (BR2=0,x,R...)", DriverErrorClassification.NoErrorOccured);
                    }
                }
            }
            args.DataString = answer.Payload;
        }

        /// <summary>
        /// Returns true only for state "R". "B" sends a status command and "E" handles the
        /// controller error; every other state returns false, so polling continues.
        /// </summary>
        private bool CheckCommandSucceeded(CIRuleSetArgs args, CommunicationRequestAnswer answer)
        {
            switch (answer.CommandState)
            {
                case "R": // Ready, Command executed successfully
                    return true;
                case "B": // Controller busy
                    if (args.WaitBeforeSendStatusCommand && args.FirstWaiting)
                    {
                        // The delay happens at most once per args, because FirstWaiting is
                        // cleared. Clearing it also enables the busy-as-ready check in
                        // PollResponse.
                        Thread.Sleep(BusyDelay);
                        args.FirstWaiting = false;
                    }
                    // Send status command
                    Adapter.Command = CreateStatusCommand();
                    // The status command "BT2=<module>,S" gets a single attempt, and its reply is
                    // overwritten by the next poll.
                    P_SendReceive(true);
                    break;
                case "E": // An error occurred
                    // Captured before the cancel below, whose own exchange overwrites
                    // Adapter.ReceivedData and Command. The exception at the end then still shows
                    // the original error reply.
                    string method = Adapter.MethodName;
                    string receivedData = Adapter.ReceivedData;
                    var errorDescription = CommandExecutionErrorDescription.CreateErrorDescription(
                        Adapter.RuleName, DriverErrorClassification.ConfigurationOrSpecificationError, DriverErrorSeverity.Warning, args.Command, Adapter.ReceivedData);
                    if (errorDescription.ErrorCode == "10.05")
                    {
                        // The Retry setter ANDs with !RetryDisabled, so this has no effect when
                        // retries are disabled. Error codes "10.05" and "11.04" are the only ones
                        // that request a retry.
                        args.Retry = true;
                    }
                    if (errorDescription.ErrorCode == "11.04")
                    {
                        args.Retry = true;
                    }
                    if (errorDescription.ErrorCode != "10.07")
                    {
                        // Every error code except "10.07" cancels the job first. "10.07" throws at
                        // once without a cancel or an error event.
                        SendCommand(new CIRuleSetArgs(args), CreateCancelCommand());
                    }
                    else
                    {
                        throw new OpenCommException("\n\nError in method:  " + Adapter.MethodName +
                                                    "\nReceived data:    " + Adapter.ReceivedData.Replace("\r\n>", "") + "\n\n",
                                                    DriverErrorClassification.ConfigurationOrSpecificationError);
                    }
                    if (!args.Retry)
                    {
                        Adapter.FireError(new MethodErrorEventArgs(errorDescription));
                        throw new OpenCommException("\n\nError in method:  " + method +
                                                    "\nReceived data:    " + receivedData.Replace("\r\n>", "") + "\n\n",
                                                    DriverErrorClassification.ConfigurationOrSpecificationError);
                    }
                    // With a retry requested, false is returned and polling continues. The resend
                    // happens in SendCommand only after PollResponse has returned.
                    break;
            }
            return false;
        }

        /// <summary>
        /// With noRetry true, exactly one attempt is made. Otherwise up to Adapter.RetryCount
        /// attempts are made while character timeouts occur. If that count is 0 or less, no attempt
        /// runs and the timeout exception is thrown.
        /// </summary>
        protected void P_SendReceive(bool noRetry)
        {
            // Cleared first so a failed exchange never leaves the previous reply behind.
            Adapter.ReceivedData = "";
            char c = '\0';
            bool timeout = true;
            Adapter.BeforeEncode();
            int retryCount = Adapter.RetryCount;
            int sendCount = 1;
            while (timeout && retryCount > 0)
            {
                timeout = false;
                string strToSend = Adapter.Prefix + Adapter.Command;
                foreach (char c2 in strToSend)
                {
                    Adapter.Encoder.Enqueue(c2);
                }
                Adapter.Encoder.Enqueue(Adapter.SendEndSign);
                Adapter.FireSend(new MethodSimpleEventArgs());
                // A missing transmission-end signal throws immediately, without using the retry
                // loop.
                if (!Adapter.StringSent.WaitOne(Adapter.SentTimeout, false))
                {
                    throw new OpenCommTimeoutException("P_SendReceive: Timeout occured waiting for transmission end", DriverErrorClassification.NoErrorOccured);
                }
                // Waits for the first character only when nothing is queued yet; already queued
                // characters are read straight away.
                if (Adapter.Decoder.Count == 0 && !Adapter.CharReceived.WaitOne(Adapter.ReceivedTimeout, false))
                {
                    timeout = true;
                }
                if (c == Adapter.RecvEndSign)
                {
                    c = ' ';
                }
                var sb = new System.Text.StringBuilder(32);
                if (Adapter.SendReceiveMode == SendReceiveInterfaceMode.Ethernet) // Use ethernet mode
                {
                    bool inPayload = false;
                    uint payLoadLength = 7; // Header length
                    uint count = 0;
                    var header = new System.Text.StringBuilder(7);
                    while (!timeout)
                    {
                        if (Adapter.Decoder.Count > 0)
                        {
                            if (!inPayload) // The header contains exactly 7 characters, the last one holds the payload length.
                            {
                                c = (char)Adapter.Decoder.Dequeue();
                                header.Append(c);
                                if ((--payLoadLength) == 0)
                                {
                                    inPayload = true;
                                    // The header's seventh character gives the payload length. The
                                    // byte cast keeps its low 8 bits, so a frame carries at most
                                    // 255 payload characters. Example: a code of 5 reads five
                                    // payload characters, then discards one trailing character.
                                    count = (byte)c;
                                }
                            }
                            else // Payload mode, receive as many characters as the length counter says.
                            {
                                c = (char)Adapter.Decoder.Dequeue();
                                sb.Append(c);
                                if ((--count) == 0)
                                {
                                    // Strips the prefix when the reply starts with it; with the
                                    // default empty prefix this removes nothing.
                                    if (sb.ToString().StartsWith(Adapter.Prefix))
                                        sb.Remove(0, Adapter.Prefix.Length);
                                    Adapter.ReceivedData = sb.ToString();
                                    Adapter.Decoder.Dequeue(); // Discard the trailing character
                                    break;
                                }
                            }
                        }
                        else // Decoder.Count == 0 -> More data needed!
                        {
                            // StreamReceiveTimeout limits the gap between characters once a reply
                            // has started, unlike ReceivedTimeout, which applies only to the first
                            // character.
                            if (!Adapter.CharReceived.WaitOne(Adapter.StreamReceiveTimeout, false))
                            {
                                timeout = true;
                                break;
                            }
                        }
                    }
                }
                else // RS232 mode
                {
                    // Find the end of this command, which may be several 
                    // lines of text, if so we have to loop until all found
                    while (!timeout)
                    {
                        if (Adapter.Decoder.Count > 0)
                        {
                            // Characters are collected up to the receive end sign, which is not
                            // stored. Anything after it stays queued until the drain on timeout or
                            // a later read.
                            c = (char)Adapter.Decoder.Dequeue();
                            if (c != Adapter.RecvEndSign)
                            {
                                sb.Append(c);
                            }
                            else
                            {
                                if (sb.ToString().StartsWith(Adapter.Prefix))
                                    sb.Remove(0, Adapter.Prefix.Length);
                                Adapter.ReceivedData = sb.ToString();
                                break;
                            }
                        }
                        else // Decoder.Count == 0 -> More data needed!
                        {
                            if (!Adapter.CharReceived.WaitOne(Adapter.StreamReceiveTimeout, false))
                            {
                                // No break here: the while condition ends the loop on the next
                                // check.
                                timeout = true;
                            }
                        }
                    }
                }
                if (timeout)
                {
                    Adapter.FireLog(new MethodLogEventArgs("Warning: Timeout during SendReceive! Send data [" +
                        sendCount + "]: |" + Adapter.Command + "| "));
                    // Drains partial input so the next attempt does not mix old characters into
                    // its reply.
                    while (Adapter.Decoder.Count > 0)
                    {
                        Adapter.Decoder.Dequeue();
                    }
                }
                // A single-attempt call stops here, even after a timeout, and then reaches the
                // throw below.
                if (noRetry)
                    break;
                retryCount--;
                sendCount++;
            }
            if (timeout)
            {
                throw new OpenCommTimeoutException("P_SendReceive: Timeout occured after " + Adapter.RetryCount + " retries due to character timeout", DriverErrorClassification.NoErrorOccured);
            }
            // Reached only after a complete reply: the send/receive event, the after-decode hook
            // and the trace each see the final Command and ReceivedData.
            Adapter.FireSendReceive(new MethodSendReceiveEventArgs(Adapter.Command, Adapter.ReceivedData));
            Adapter.AfterDecoded();
            ShowSentReceivedDataInTrace();
        }

        /// <summary>
        /// Looks up the TracerDLL.TracerMainForm type by its assembly-qualified name and returns
        /// silently when Type.GetType cannot resolve it. Otherwise it invokes that type's first
        /// method named AddTracerItem with "command|reply".
        /// </summary>
        private void ShowSentReceivedDataInTrace()
        {
            const string C_TRACER_ASSEMBLY_NAME = "TracerDLL";
            const string C_TRACER_FORM_NAME = "TracerDLL.TracerMainForm";

            // Trace Data for Modules
            var tracerType = Type.GetType(Assembly.CreateQualifiedName(C_TRACER_ASSEMBLY_NAME, C_TRACER_FORM_NAME));
            if (tracerType == null)
                return;
            var tracerAssembly = Assembly.GetAssembly(tracerType);
            if (tracerAssembly != null)
            {
                var types = tracerAssembly.GetTypes();
                var typeIndex = 0;
                for (var i = 0; i < types.Length; i++)
                    if (types[i].FullName == tracerType.FullName)
                    {
                        typeIndex = i;
                        break;
                    }

                var getMethod = types[typeIndex].GetMethods();
                if (getMethod != null)
                    for (var i = 0; i < getMethod.Length; i++)
                        if (getMethod[i].Name == "AddTracerItem")
                        {
                            try
                            {
                                object[] parameters = new object[1];
                                parameters[0] = Adapter.Command + "|" + Adapter.ReceivedData;
                                // Invoked with a null target, so only a static AddTracerItem can
                                // succeed. Any failure is shown in a modal message box rather than
                                // thrown.
                                getMethod[i].Invoke(null, parameters);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.ToString(), "Error");
                            }
                            break;
                        }

            }
        }

        protected string CreateCancelCommand()
        {
            return CreateCommand("C");
        }

        protected string CreateStatusCommand()
        {
            return CreateCommand("S");
        }

        protected string CreateCommand(string command)
        {
            // Example: with ModulePosition 3, CreateCancelCommand gives "BT2=3,C" and
            // CreateStatusCommand gives "BT2=3,S".
            return "BT2=" + ModulePosition + "," + command;
        }

        protected void CheckForSyntaxError()
        {
            // The match is case-insensitive, because the reply is upper-cased before the search.
            if (Adapter.ReceivedData.ToUpper().IndexOf("SYNTAX ERROR") != -1)
            {
                var timeOutBackup = Adapter.ReceivedTimeout;

                Thread.Sleep(15);
                // The receive timeout is set to 1 only for the flush, and the previous value is
                // restored right after. The poll is then sent again so ReceivedData holds a proper
                // answer.
                Adapter.ReceivedTimeout = 1;
                Adapter.Flush();
                Adapter.ReceivedTimeout = timeOutBackup;

                Adapter.Command = "BR2";
                P_SendReceive(false);
            }
        }
    }
}
