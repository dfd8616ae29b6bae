using System;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.IO;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Queries the device buffer size; the request has no content and the response is a return code
    /// followed by the size.
    /// </summary>
    public abstract class GetBufferSizeMessage : Message, IGetBufferSizeMessage
    {
        #region properties

        public override bool BlockTransferCompatible { get { return false; } }
        public override Type[] RequestParameters { get { return new Type[0]; } }
        public override Type[] ResponseParameters { get { return new[] { typeof(ushort), typeof(uint) }; } }

        /// <summary>Gets BufferSize of a device from the response received.</summary>
        /// <returns>BufferSize value.</returns>
        public uint BufferSize { get; private set; }

        #endregion

        /// <summary>
        /// Creates a GetBufferSizeMessage
        /// </summary>
        public GetBufferSizeMessage(IMessenger messenger) : base(messenger) {}

        /// <summary>
        /// Overriden method to clarify, which message this object is.
        /// </summary>
        public override string MethodName => "Get buffer size";

        /// <summary>
        /// Fixed size of 0 for this Command, because no message content is sent to the device.
        /// </summary>
        public override uint MessageContentLength => 0;

        public override uint BlockCount { get { return 1; } }

        /// <summary>
        /// Uses the given byte array to build the buffer size.
        /// </summary>
        /// <param name="messageContentResponse">The byte array containing the BufferSize.</param>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var memoryStream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(memoryStream, Encoding.UTF8);
                // The return code is read first; BufferSize is read even when the code signals an
                // error.
                var returnCode = reader.ReadUInt16();

                ReturnCode = (MethodReturnCode) returnCode;
                // A response shorter than 6 bytes throws EndOfStreamException and leaves
                // BufferSize unchanged.
                BufferSize = reader.ReadUInt32();
            }
        }

        /// <summary>
        /// No bytes are written, matching MessageContentLength of 0.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer) {}
    }
}
