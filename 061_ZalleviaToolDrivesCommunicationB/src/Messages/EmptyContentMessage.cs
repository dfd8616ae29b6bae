using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Exceptions;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Abstract base class for BIN 1.0 messages with empty content and one method return code response.
    /// </summary>
    public abstract class EmptyContentMessage : Message, IEmptyContentMessage
    {
        /// <summary>
        /// Together these build the method address; the message itself carries no content.
        /// </summary>
        private readonly ushort _axisId;
        private readonly uint _id;
        private readonly ushort _indexer;

        public override bool BlockTransferCompatible { get { return false; } }
        public override Type[] RequestParameters { get { return new Type[0]; } }
        /// <summary>
        /// The only response value is the 2-byte method return code.
        /// </summary>
        public override Type[] ResponseParameters { get { return new[] { typeof(ushort) }; } }

        /// <summary>
        /// Creates an EmptyContentMessage with the given axis ID, id and indexer
        /// </summary>
        /// <param name="messenger">The messenger for communication</param>
        /// <param name="axisId">The axis ID value.</param>
        /// <param name="id">The id value.</param>
        /// <param name="indexer">The indexer value.</param>
        public EmptyContentMessage(IMessenger messenger, ushort axisId, uint id, ushort indexer) : base(messenger)
        {
            _axisId = axisId;
            _id = id;
            _indexer = indexer;
        }

        /// <summary>
        /// Every subclass reports this fixed name regardless of its address.
        /// </summary>
        public override string MethodName => "Acknowledge diagnosis message";

        /// <summary>
        /// Returns 0, because content length is zero.
        /// </summary>
        public override uint MessageContentLength => 0;

        /// <summary>
        /// Writes nothing, because the message content is empty.
        /// </summary>
        /// <param name="writer">Not used.</param>
        protected override void GetContentBytes(BinaryWriter writer) {}

        public override MethodAddress MethodAddress
        {
            get
            {
                // The address is built fresh on each access from the values given at construction.
                var identifier = new MethodIdentifier(_axisId, _id, _indexer);
                return identifier.MethodAddress;
            }
        }
        public override uint BlockCount { get { return 1; } }

        /// <summary>
        /// Uses the given byte array to build the method return code response.
        /// </summary>
        /// <param name="messageContentResponse">The byte array containing the ReturnCode.</param>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var memoryStream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(memoryStream, Encoding.UTF8);
                // Bytes after the 2-byte return code are ignored; a response shorter than 2 bytes
                // throws EndOfStreamException from the reader.
                var returnCode = reader.ReadUInt16();

                // Any 16-bit value is cast, including values with no named MethodReturnCode
                // member.
                ReturnCode = (MethodReturnCode) returnCode;
            }
        }
    }
}
