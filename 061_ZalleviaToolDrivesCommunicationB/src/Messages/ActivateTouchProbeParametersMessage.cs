/*
 * Sends one operation mode to activate touch probe parameters and reads a return code back.
 * GetContentBytes writes the mode as two little-endian bytes, which matches MessageContentLength.
 * ParseMessageContent takes the first two reply bytes as ReturnCode and leaves any further bytes
 * unread.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class ActivateTouchProbeParametersMessage : Message,
        IActivateTouchProbeParametersMessage
    {
        public UInt16 OperationMode { get; }

        public ActivateTouchProbeParametersMessage(UInt16 operationMode, IMessenger messenger)
            : base(messenger)
        {
            OperationMode = operationMode;
        }

        public override Boolean BlockTransferCompatible => false;

        public override String MethodName => "Touch probe parameters activation";

        /// <summary>
        /// Two bytes, matching the one UInt16 written in GetContentBytes; if OperationMode changes
        /// type, this value has to change with it.
        /// </summary>
        public override UInt32 MessageContentLength => 2;

        public override Type[] RequestParameters => new[] { typeof(UInt16) }; //input Operation mode
        public override Type[] ResponseParameters => new[] { typeof(UInt16) }; //return code

        public override UInt32 BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                // A reply shorter than two bytes makes ReadUInt16 throw EndOfStreamException.
                var returnCodeID = reader.ReadUInt16();
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
            }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(OperationMode);
        }
    }
}
