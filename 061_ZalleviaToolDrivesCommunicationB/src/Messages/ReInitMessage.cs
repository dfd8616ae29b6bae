using System;
using System.IO;
using System.Text;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Message that reinits
    /// </summary>
    public abstract class ReInitMessage : Message, IReInitMessage
    {
        /// <summary>
        /// Implements IMessage.BlockTransferCompatible <see cref="IMessage"/>
        /// </summary>
        public override bool BlockTransferCompatible
        {
            get
            {
                // ReInit is sent on its own and cannot be batched.
                return false;
            }
        }

        /// <summary>
        /// Implements IMessage.RequestParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] RequestParameters
        {
            get
            {
                // The request carries no content; MessageContentLength is 0 and GetContentBytes
                // writes nothing.
                Type[] requestParameterTypes = { };
                return requestParameterTypes;
            }
        }

        /// <summary>
        /// Implements IMessage.ResponseParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] ResponseParameters
        {
            get
            {
                Type[] responseParameterTypes = { typeof(UInt16) };
                return responseParameterTypes;
            }
        }

        /// <summary>
        /// Constructor of ReInitMessage <see cref="ReInitMessage"/>
        /// </summary>
        /// <param name="messenger">Bridge between SDK and inner Tool world</param>
        public ReInitMessage(IMessenger messenger)
            : base(messenger)
        {
        }

        /// <summary>
        /// Implements IMessage.MethodName <see cref="IMessage"/>
        /// </summary>
        public override string MethodName
        {
            get { return "ReInit"; }
        }

        /// <summary>
        /// Implements IMessage.MessageContentLength <see cref="IMessage"/>
        /// </summary>
        public override uint MessageContentLength { get { return 0; } }

        /// <summary>
        /// Implements IMessage.BlockCount <see cref="IMessage"/>
        /// </summary>
        public override uint BlockCount { get { return 1; } }

        /// <summary>
        /// Implements IMessage.ParseMessageContent <see cref="IMessage"/>
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream contentStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader contentReader = new BinaryReader(contentStream, Encoding.UTF8);
                // The response holds only the 16-bit return code; an empty response makes
                // ReadUInt16 throw EndOfStreamException.
                UInt16 returnCode = contentReader.ReadUInt16();
                this.ReturnCode = (MethodReturnCode)returnCode;
            }
        }

        /// <summary>
        /// Implements IMessage.GetContentBytes <see cref="IMessage"/>
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
        }
    }
}
