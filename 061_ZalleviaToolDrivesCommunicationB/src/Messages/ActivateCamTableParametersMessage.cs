/*
 * Sends an operation mode to activate cam table parameters and reads back a return code. The
 * request body is four bytes: the operation mode, then a second UInt16 that is always written as
 * zero. The first two bytes of the reply become ReturnCode.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class ActivateCamTableParametersMessage : Message,
        IActivateCamTableParametersMessage
    {
        public UInt16 OperationMode { get; }

        public ActivateCamTableParametersMessage(UInt16 operationMode, IMessenger messenger)
            : base(messenger)
        {
            OperationMode = operationMode;
        }

        public override Boolean BlockTransferCompatible => false;

        public override String MethodName => "Cam parameters activation";

        /// <summary>
        /// Four bytes, equal to the two UInt16 values that GetContentBytes writes.
        /// </summary>
        public override UInt32 MessageContentLength => 4;

        public override Type[] RequestParameters => new[] { typeof(UInt16), typeof(UInt16) }; //input Operation mode and Cam Object Index
        public override Type[] ResponseParameters => new[] { typeof(UInt16) }; //return code

        public override UInt32 BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                var returnCodeID = reader.ReadUInt16();
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
            }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(OperationMode);
            // The second field is fixed at 0; no constructor argument feeds it.
            writer.Write((UInt16)0);
        }
    }
}
