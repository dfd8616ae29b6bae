/*
 * Builds the request that opens a device file slot for reading and checks the device's reply. The
 * caller sets Slot, which GetContentBytes writes as a single little-endian UInt16, and the method
 * address is fixed by the constructor. ParseMessageContent stores the return code and then
 * requires the echoed slot to equal the requested one. On a mismatch it sends an error report when
 * a reporter is attached and throws ArgumentException.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer.Timing;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Opens a file slot of the device for reading.
    /// </summary>
    [EssentialAddressesForMessage()]
    public abstract class ReadFileStartMessage : Message
    {
        protected const uint SlotSize = sizeof(UInt16);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        #region Headers

        public string HeaderKey
        {
            get => Translation.ReadFileStartMessageHeaderText;
        }

        public string HeaderLogKey
        {
            get => "File read";
        }

        #endregion //Headers

        #region Elements of request Parameters

        public UInt16 Slot { get; set; }

        #endregion // Elements of request Parameters

        #region MethodParameters

        public override bool BlockTransferCompatible => false;

        public override string MethodName => "File read start";

        /// <summary>
        /// Two bytes: the slot alone, matching the single write in GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => SlotSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
        }

        public override Type[] RequestParameters => new[] { typeof(UInt16) };

        public override MethodAddress MethodAddress { get; }

        public override uint BlockCount => 1;

        /// <summary>
        /// Reply layout: return code, then the echoed slot, both UInt16, four bytes in all.
        /// </summary>
        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16) };
        #endregion //MethodParameters

        #region Response Parsing
        /// <summary>
        /// MethodAddress is get-only, so this constructor is the one place it is set.
        /// </summary>
        public ReadFileStartMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            using (BinaryReader streamReader = new BinaryReader(stream, Encoding.UTF8))
            {
                // Stored first so that it appears in the mismatch texts and stays set even if the
                // check throws.
                UInt16 returnCode = streamReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                // A reply shorter than four bytes makes one of the two reads throw
                // EndOfStreamException before any comparison is made.
                UInt16 responseSlot = streamReader.ReadUInt16();
                if (Slot != responseSlot)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileStartMessageWrongSlotText, Slot, responseSlot, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong slot as open. Is was requested to open Slot: {0}, but the answer told Slot: {1} was opened. Return Code is: {2}", Slot, responseSlot, ReturnCode);
                    // No report is sent when CommunicationErrorReport is null, but the exception
                    // is still thrown.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileStartMessageWrongSlotExceptionText);
                }
            }
        }
        #endregion //Response Parsing
    }
}
