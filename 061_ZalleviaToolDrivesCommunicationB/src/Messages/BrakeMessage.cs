/*
 * Sends a brake selector and a brake command, both 32-bit, and reads a 16-bit return code back.
 * GetContentBytes writes the selector and then the command, so the request body is eight bytes;
 * MessageContentLength derives this from the two size constants. The first two bytes of the reply
 * become ReturnCode.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class BrakeMessage : Message,
        IBrakeMessage
    {
        protected const UInt32 BrakeSelectorSize = 4;
        protected const UInt32 BrakeCommandSize = 4;
        protected const UInt32 ReturnCodeSize = 2;

        public BrakeMessage(UInt32 brakeSelector, UInt32 brakeCommand, IMessenger messenger)
            : base(messenger)
        {
            BrakeSelector = brakeSelector;
            BrakeCommand = brakeCommand;
        }

        public override Boolean BlockTransferCompatible => false;

        public UInt32 BrakeSelector { get; }

        public UInt32 BrakeCommand { get; }

        public override String MethodName => "Brake";

        /// <summary>
        /// 4 + 4 = 8 bytes, which must stay equal to what GetContentBytes writes.
        /// </summary>
        public override UInt32 MessageContentLength => BrakeSelectorSize + BrakeCommandSize;

        public override Type[] RequestParameters => new[] { typeof(UInt32), typeof(UInt32) };//selector and command

        public override Type[] ResponseParameters => new[] { typeof(UInt16) }; //return code

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // The selector must be written before the command, in the same order as
            // RequestParameters.
            writer.Write(BrakeSelector);
            writer.Write(BrakeCommand);
        }

        public override UInt32 BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                // Needs at least two reply bytes; extra bytes are ignored.
                var returnCodeID = reader.ReadUInt16();
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
            }
        }
    }
}
