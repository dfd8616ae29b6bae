/*
 * Describes a stop-trace request that carries no payload and expects one 16-bit return code in
 * reply. MessageContentLength is 0 and GetContentBytes writes nothing, so the declared length
 * matches the written bytes. ParseMessageContent reads the return code from the start of the
 * reply.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StopTraceMessage : Message, IStopTraceMessage
    {
        public override bool BlockTransferCompatible => false;


        public override Type[] RequestParameters
        {
            get
            {
                return new Type[]
                {
                };

            }
        }
        public override Type[] ResponseParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16)
                };
            }
        }

        public StopTraceMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override string MethodName
        {
            get { return "Stop trace message"; }
        }

        public override uint MessageContentLength
        {
            get { return 0; }
        }

        public override UInt32 BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Reads the little-endian UInt16 at the start of the reply and casts it to
        /// MethodReturnCode. An enum cast does no range check, so a code with no named member is
        /// kept as its raw number.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;
            }
        }

        /// <summary>
        /// This is empty because the request has no parameters. Anything written here would also
        /// need MessageContentLength raised above 0.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
        }
    }
}
