/*
 * Encodes the "Set closed loop set" request: a UInt32 Id followed by a Single TransitionTime, both
 * fixed by the constructor. GetContentBytes writes them in that order, matching RequestParameters.
 * ParseMessageContent reads only a UInt16 return code from the reply. The size constants add up to
 * MessageContentLength.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class SetClosedLoopSetMessage : Message, ISetClosedLoopSetMessage
    {
        /// <summary>
        /// Field sizes in bytes: Id 4, TransitionTime 4 (an IEEE 754 single), return code 2.
        /// </summary>
        protected const uint IdSize = sizeof(UInt32);
        protected const uint TransitionTimeSize = sizeof(Single);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(UInt32),
                                                        typeof(Single)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public UInt32 Id { get; }

        public Single TransitionTime { get; }

        public SetClosedLoopSetMessage(UInt32 id, Single transitionTime, IMessenger messenger)
            : base(messenger)
        {
            this.Id = id;
            this.TransitionTime = transitionTime;
        }

        public override String MethodName => "Set closed loop set";

        /// <summary>
        /// 4 + 4 = 8 bytes; if a field is added to GetContentBytes, its size has to be added here
        /// as well.
        /// </summary>
        public override uint MessageContentLength => SetClosedLoopSetMessage.IdSize
                                                   + SetClosedLoopSetMessage.TransitionTimeSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Writes Id to bytes 0–3 and TransitionTime to bytes 4–7, both little-endian. Swapping
            // the lines would change the wire layout but not the length.
            writer.Write(this.Id);
            writer.Write(this.TransitionTime);
        }

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Only the first two reply bytes are read.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
