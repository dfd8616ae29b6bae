/*
 * Defines the logout request, which carries no content at all: the request parameter list is
 * empty, MessageContentLength is zero and GetContentBytes writes nothing. The reply is expected to
 * hold a single ushort, which ParseMessageContent stores as the method return code. Block transfer
 * is not supported, and the message always uses one block. Concrete subclasses pass the messenger
 * to the base Message through the constructor.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.IO;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class LogoutMessage : Message, ILogoutMessage
    {
        #region Properties

        /// <inheritdoc />
        public override bool BlockTransferCompatible { get => false; }

        /// <inheritdoc />
        public override Type[] RequestParameters { get => new Type[] { }; }

        /// <inheritdoc />
        public override Type[] ResponseParameters { get => new[] { typeof(ushort) }; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">Messenger implementation</param>
        public LogoutMessage(IMessenger messenger) : base(messenger)
        {
        }

        #endregion Constructors

        #region Overrides

        /// <inheritdoc />
        public override string MethodName => "Login message";

        /// <inheritdoc />
        public override uint MessageContentLength => 0;

        #endregion Overrides

        #region Length calculation

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
        {
        }

        /// <inheritdoc />
        public override uint BlockCount => 1u;

        /// <inheritdoc />
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var stream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.UTF8);

                // ReadUInt16 throws EndOfStreamException when the reply has fewer than two bytes,
                // and any bytes after the first two are ignored.
                var val = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)val;
            }
        }

        #endregion Length calculation
    }
}
