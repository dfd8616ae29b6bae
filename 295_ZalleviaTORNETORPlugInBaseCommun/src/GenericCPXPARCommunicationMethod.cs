/*
 * Sends one command over queued character streams and collects its reply, using either end-sign
 * framing for serial lines or length-prefixed framing for Ethernet. P_SendReceive queues Prefix,
 * the command and SendEndSign on P_Encoder, waits for P_StringSent, then drains P_Decoder as
 * P_CharReceived signals new characters. A character timeout flushes the decoder and starts
 * another attempt until Retries runs out, after which it throws. P_BeforeEncode and P_AfterDecoded
 * bracket the exchange, and OnSend and OnSendReceive raise events around it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class GenericCPXPARCommunicationMethod : GenericPARCommunicationMethod
    {
        #region Constructor
        /// <summary>
        /// Passes every argument to the base class and defaults to no prefix and serial framing.
        /// </summary>
        public GenericCPXPARCommunicationMethod(InternalCommunicationMethod method, Type ruleSet, VariableCollection globals, ICommunicationObjects addresses, CalculatorFactory calcFactory)
            : base(method, ruleSet, globals, addresses, calcFactory)
        {
            Prefix = String.Empty;
            SendReceiveMode = SendReceiveInterfaceMode.RS232;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Prepended to every sent command and stripped from a reply that starts with it; with the
        /// empty default nothing is added or removed.
        /// </summary>
        public string Prefix { get; set; }
        public SendReceiveInterfaceMode SendReceiveMode { get; set; }

        /// <summary>
        /// CIProtocol and ASCIIProtocol share the values of Ethernet and RS232, so the switch in
        /// P_SendReceive handles them through those two cases.
        /// </summary>
        public enum SendReceiveInterfaceMode
        {
            RS232,
            Ethernet,
            // The names the plug-ins use: CI frames over Ethernet, ASCII telegrams over a serial line.
            CIProtocol = Ethernet,
            ASCIIProtocol = RS232
        }
        #endregion

        protected override void P_SendReceive()
        {
            P_ReceivedData = "";
            char ch = (char)0;
            bool fSend = true;

            P_BeforeEncode();

            // Retries is decremented on each check, so with Retries at 3 the exchange runs at most
            // three times; with Retries at 0 the body never runs, fSend stays true and the timeout
            // exception below is thrown at once.
            while (fSend && Retries-- > 0)
            {
                fSend = false;
                string strSendData = Prefix + P_Command;
                foreach (char ch2 in strSendData)
                {
                    P_Encoder.Enqueue(ch2);
                }
                P_Encoder.Enqueue(SendEndSign);
                OnSend(new MethodSimpleEventArgs());
                // wait until everything is sent
                if (!P_StringSent.WaitOne(this.SentTimeout, false))
                {
                    throw new OpenCommTimeoutException("P_SendReceive: Timeout occured waiting for transmission end", 
                        DriverErrorClassification.ERROR_CLASSIFICATION_COMMUNICATION);
                }

                // wait again for a new byte, this loop can exit in case of the timeout
                if ((P_Decoder.Count == 0) && !P_CharReceived.WaitOne(this.ReceivedTimeout, false))
                {
                    // With fSend set, both framing loops below are skipped, so this attempt ends
                    // with a flush.
                    fSend = true;
                }

                // ch lives outside the retry loop and still holds the last character of an earlier
                // attempt; a leftover end sign is replaced here.
                if (ch == RecvEndSign)
                    ch = ' ';

                StringBuilder strRecvBuffer = new StringBuilder(32);
                uint ethLengthCnt = 7;
                uint noOfCharsInPacket = 0;
                bool ethLengthDone = false;
                StringBuilder strEth = new StringBuilder(7);
                switch (SendReceiveMode)
                {
                    case SendReceiveInterfaceMode.RS232: 
                        while (!fSend)
                        {
                            if (P_Decoder.Count > 0)
                            {
                                // Characters are buffered until RecvEndSign, which is not kept;
                                // the reply is then accepted and the loop left.
                                ch = (char)P_Decoder.Dequeue();
                                if (ch != RecvEndSign)
                                    strRecvBuffer.Append(ch);
                                else
                                {
                                    if (strRecvBuffer.ToString().StartsWith(Prefix))
                                        strRecvBuffer.Remove(0, Prefix.Length);
                                    P_ReceivedData = strRecvBuffer.ToString();
                                    break;
                                }
                            }
                            else if (!P_CharReceived.WaitOne(this.StreamReceiveTimeout, false))
                                fSend = true;
                        }
                        break;
                    case SendReceiveInterfaceMode.Ethernet: 
                        while (!fSend)
                        {
                            if (P_Decoder.Count > 0)
                            {
                                if (!ethLengthDone)
                                {
                                    // The first seven characters form a header collected in
                                    // strEth; continue skips the timeout wait while the queue
                                    // still holds characters.
                                    ch = (char)P_Decoder.Dequeue();
                                    strEth.Append(ch);
                                    if (--ethLengthCnt != 0)
                                        continue;
                                    // header is received, its last byte holds the length of the packet
                                    ethLengthDone = true;
                                    // Example: if the seventh header character has value 5, the
                                    // next five characters are the payload. The byte cast keeps
                                    // only the low eight bits, so at most 255 payload characters
                                    // can be announced.
                                    noOfCharsInPacket =(byte) ch;
                                }
                                else
                                {
                                    if (noOfCharsInPacket > 0)
                                    {
                                        ch = (char)P_Decoder.Dequeue();
                                        strRecvBuffer.Append(ch);
                                        // The counter is decremented after each append, so payload
                                        // reading stops once the announced number of characters has
                                        // been buffered.
                                        --noOfCharsInPacket;
                                        continue;
                                    }
                                    // all characters of the packet are received
                                    if (strRecvBuffer.ToString().StartsWith(Prefix))
                                        strRecvBuffer.Remove(0, Prefix.Length);
                                    P_ReceivedData = strRecvBuffer.ToString();
                                    // Completion needs one more character in the queue after the
                                    // payload; it is removed and discarded so it cannot start the
                                    // next reply.
                                    P_Decoder.Dequeue();
                                    break;
                                }
                            }
                            else if (!P_CharReceived.WaitOne(this.StreamReceiveTimeout, false))
                            {
                                fSend = true;
                                break;
                            }
                        }
                        break;
                }

                // if timeout occured in the loop above: flush decoding queue to make room for retries
                if (fSend)
                {
                    // Characters of a late or partial reply are dropped so the retried exchange
                    // does not read them as its own.
                    while (P_Decoder.Count > 0)
                        P_Decoder.Dequeue();
                }
            }
            if (fSend)
            {
                // The message reports RetryCount, not the decremented Retries.
                throw new OpenCommTimeoutException("P_SendReceive: Timeout occured after " + this.RetryCount + 
                    " retries due to character timeout", DriverErrorClassification.ERROR_CLASSIFICATION_COMMUNICATION);
            }
            // Reached only after a complete reply; the event gets the command without Prefix and
            // the reply with Prefix stripped.
            OnSendReceive(new MethodSendReceiveEventArgs(P_Command, P_ReceivedData));
            P_AfterDecoded();
        }


    }
}
