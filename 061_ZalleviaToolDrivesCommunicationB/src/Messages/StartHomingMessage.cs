/*
 * Sends the "Home" request with one Int32 Method value chosen at construction and decodes a reply
 * holding only a return code. GetContentBytes writes that value as four little-endian bytes, which
 * is the length MessageContentLength reports through MethodSize.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;

using System;

using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StartHomingMessage : Message, IStartHomingMessage
    {
        /// <summary>
        /// sizeof(UInt32) and sizeof(Int32) are both 4, so this equals the size of the signed
        /// Method written below.
        /// </summary>
        protected const uint MethodSize = sizeof(UInt32);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(Int32)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public Int32 Method { get; }

        public StartHomingMessage(Int32 method, IMessenger messenger)
            : base(messenger)
        {
            this.Method = method;
        }

        public override String MethodName => "Home";

        public override uint MessageContentLength => StartHomingMessage.MethodSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // BinaryWriter writes the signed value in two's complement, so -1 goes out as FF FF FF
            // FF.
            writer.Write(this.Method);
        }

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Reply bytes 0–1 become ReturnCode. A shorter reply throws EndOfStreamException.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
