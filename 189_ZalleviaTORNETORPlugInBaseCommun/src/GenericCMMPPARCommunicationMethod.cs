/*
 * Extends the generic PAR communication method with a length-counted receive path that runs only
 * when SendReceiveMode is Ethernet, and every other mode defers to the base class. In that path
 * each attempt enqueues an optional prefix from PrefixGenerator, then the command and SendEndSign,
 * onto P_Encoder, and waits for P_StringSent. It then reads the reply from P_Decoder, with
 * P_CharReceived signalling that characters have arrived. A reply is a seven-character header
 * whose last character gives the body length, then the body, then one extra character. A character
 * timeout empties the decoder and retries, while a send timeout throws at once.
 */
using System;
using System.Text;
using System.Collections.Concurrent;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Generic PAR communication method.
    /// </summary>
    public class GenericCMMPPARCommunicationMethod : GenericPARCommunicationMethod
    {
        /// <summary>
        /// Initializes a new instance of the GenericCMMPPARCommunicationMethod
        /// class.
        /// </summary>
        /// <param name="method">Underlying communication method.</param>
        /// <param name="ruleSet">Formatter rule set.</param>
        /// <param name="globals">Controller globals collection.</param>
        /// <param name="addresses">Predefined addresses collection.</param>
        /// <param name="calcFactory">Controller specific calculation
        /// factory.</param>
        public GenericCMMPPARCommunicationMethod(
            InternalCommunicationMethod method,
            Type ruleSet,
            VariableCollection globals,
            ICommunicationObjects addresses,
            CalculatorFactory calcFactory)
            : base(method, ruleSet, globals, addresses, calcFactory)
        {
            // RS232 is the default, so the counted Ethernet path runs only after a caller sets
            // SendReceiveMode to Ethernet.
            SendReceiveMode = SendReceiveInterfaceMode.RS232;
        }

        /// <summary>
        /// Gets or sets prefix generator
        /// </summary>
        public IPrefixGenerator PrefixGenerator { get; set; }

        /// <summary>
        /// For CMMP-AS-C3/-C2, An-interface and ethernet is using byte counter for  checking string end
        /// Used when PrefixGenerator not null
        /// </summary>
        public SendReceiveInterfaceMode SendReceiveMode { get; set; }

        /// <summary>
        /// Performs send and receive operations.
        /// </summary>
        /// <exception cref="OpenCommTimeoutException">
        /// Received data timeout occured.
        /// </exception>
        protected override void P_SendReceive()
        {
            if (SendReceiveMode == SendReceiveInterfaceMode.Ethernet)
            {
                // Cleared first, so an exchange that ends in an exception leaves no reply from an
                // earlier call.
                P_ReceivedData = string.Empty;

                bool timeoutOccured = true;
                
                // The loop condition decrements before testing, so the exchange runs Retries times
                // in total: with Retries = 3 it runs three times, and with 0 or 1 it runs once.
                int retry = Retries;
                // Called once for all attempts, and each retry re-encodes the same P_Command.
                P_BeforeEncode();

                do
                {
                    timeoutOccured = false;

                    // A new prefix is generated on every attempt, and its length is later used to
                    // skip that many leading characters of the reply body.
                    string prefix=PrefixGenerator!=null? PrefixGenerator.GeneratePrefix():string.Empty;

                    foreach (char character in prefix)
                    {
                        P_Encoder.Enqueue(character);
                    }

                    foreach (char character in P_Command)
                    {
                        P_Encoder.Enqueue(character);
                    }

                    P_Encoder.Enqueue(SendEndSign);
                    OnSend(new MethodSimpleEventArgs());

                    // A missing transmission-end signal is not retried; it throws immediately,
                    // whatever retries remain.
                    if (false == P_StringSent.WaitOne(
                        SentTimeout,
                        false))
                    {
                        throw new OpenCommTimeoutException(
                            "P_SendReceive: Timeout occured waiting for transmission end",
                            DriverErrorClassification.Recoverable);
                    }

                    // The first wait uses ReceivedTimeout and is skipped when characters are
                    // already queued, while later gaps between characters use
                    // StreamReceiveTimeout.
                    if (P_Decoder.Count == 0 &&
                        false == P_CharReceived.WaitOne(
                            ReceivedTimeout,
                            false))
                    {
                        timeoutOccured = true;
                    }

                    bool atLength = false;
                    // Header length: the seventh character is taken as the body length, and only
                    // its low byte is kept, so the count is at most 255.
                    uint checkStringEnd=7;
                    uint byteCounter=0;
                    StringBuilder firstNumDecodedStringBuilder = new StringBuilder(7);
                    StringBuilder decodedData = new StringBuilder(32);
                    while (!timeoutOccured)
                    {
                        if (P_Decoder.Count > 0)
                        {
                            if (!atLength)
                            {
                                char numDecoded=(char)P_Decoder.Dequeue();
                                firstNumDecodedStringBuilder.Append(numDecoded);
                                if (--checkStringEnd == 0)
                                {
                                    atLength = true;
                                    // Example: a seventh character with code 12 means the next
                                    // twelve characters make up the body.
                                    byteCounter = (byte)numDecoded;
                                }                                
                            }
                            else
                            {
                                char decoded = (char)P_Decoder.Dequeue();
                                decodedData.Append(decoded);                                
                                if (--byteCounter == 0)
                                {
                                    // Drops prefix.Length leading characters and the body's last
                                    // character. Example: a prefix of 4 and a body of 10 keep body
                                    // characters 4 to 8, five in all. A body shorter than
                                    // prefix.Length + 1 makes ToString throw
                                    // ArgumentOutOfRangeException.
                                    P_ReceivedData = decodedData.ToString(prefix.Length, decodedData.Length - prefix.Length - 1);
                                    // One more character after the counted body is discarded so it
                                    // isn't read as the start of the next reply; it is waited for
                                    // when it has not arrived yet.
                                    while (P_Decoder.Count == 0 && P_CharReceived.WaitOne(StreamReceiveTimeout, false))
                                    {
                                    }
                                    if (P_Decoder.Count > 0)
                                    {
                                        P_Decoder.Dequeue();
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A gap longer than StreamReceiveTimeout counts as a timeout for this
                            // attempt, even after the header has been read.
                            if (false == P_CharReceived.WaitOne(StreamReceiveTimeout, false))
                            {
                                timeoutOccured = true;
                                break;
                            }
                        }
                    }

                    if (timeoutOccured)
                    {
                        // Partial replies are discarded so the next attempt starts reading at a
                        // fresh header rather than in the middle of a reply.
                        while (P_Decoder.Count > 0)
                        {
                            P_Decoder.Dequeue();
                        }
                    }
                }
                while (timeoutOccured && --retry > 0);

                // Reached only when the last attempt also timed out, so neither the OnSendReceive
                // event nor P_AfterDecoded runs.
                if (timeoutOccured)
                {
                    throw new OpenCommTimeoutException(
                        "P_SendReceive: Timeout occured after " +
                        RetryCount.ToString(CultureInfo.InvariantCulture) +
                        " ControllerSelectionDialog due to character timeout",
                        DriverErrorClassification.Recoverable);
                }

                // Raised only on success, after P_ReceivedData holds the trimmed body;
                // P_AfterDecoded then runs once.
                OnSendReceive(new MethodSendReceiveEventArgs(P_Command, P_ReceivedData));
                
                P_AfterDecoded();
            }
            else
            {
                base.P_SendReceive();
            }
        }
    }
}
