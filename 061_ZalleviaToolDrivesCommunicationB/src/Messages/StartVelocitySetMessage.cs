/*
 * Builds the "Start Velocity Set" request from a target velocity, three limits and a stroke-limit
 * block, all fixed by the constructor, and reads a UInt16 return code from the reply.
 * GetContentBytes writes the seven values in the same order as the constructor arguments and
 * RequestParameters. MessageContentLength sums the matching size constants. Because one field is a
 * Boolean, the content length is odd: 33 bytes.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StartVelocitySetMessage : Message, IStartVelocitySetMessage
    {
        protected const uint TargetVSize = sizeof(Single);
        protected const uint LimitASize = sizeof(Single);
        protected const uint LimitDSize = sizeof(Single);
        protected const uint LimitJSize = sizeof(Single);
        /// <summary>
        /// sizeof(Boolean) is 1 in C#, and BinaryWriter.Write(Boolean) also writes one byte, so the
        /// two agree.
        /// </summary>
        protected const uint LimitStrokeActiveSize = sizeof(Boolean);
        /// <summary>
        /// The stroke limits are Int64 values of 8 bytes each.
        /// </summary>
        protected const uint LimitStrokeNegativeSize = sizeof(Int64);
        protected const uint LimitStrokePositiveSize = sizeof(Int64);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        /// <summary>
        /// The order here matches GetContentBytes: four Singles, then the Boolean, then the
        /// negative and positive stroke limits.
        /// </summary>
        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Boolean),
                                                        typeof(Int64),
                                                        typeof(Int64)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public StartVelocitySetMessage(Single targetV, Single limitA, Single limitD, Single limitJ,
                                       Boolean limitStrokeActive, Int64 limitStrokeNegative,
                                       Int64 limitStrokePositive, IMessenger messenger)
            : base(messenger)
        {
            this.TargetV = targetV;
            this.LimitA = limitA;
            this.LimitD = limitD;
            this.LimitJ = limitJ;
            this.LimitStrokeActive = limitStrokeActive;
            this.LimitStrokeNegative = limitStrokeNegative;
            this.LimitStrokePositive = limitStrokePositive;
        }

        public Single TargetV { get; }

        public Single LimitA { get; }

        public Single LimitD { get; }

        public Single LimitJ { get; }

        /// <summary>
        /// Sent whatever its value; both stroke limits are written even when it is false.
        /// </summary>
        public Boolean LimitStrokeActive { get; }

        public Int64 LimitStrokeNegative { get; }

        public Int64 LimitStrokePositive { get; }

        public override String MethodName => "Start Velocity Set";

        /// <summary>
        /// 4 + 4 + 4 + 4 + 1 + 8 + 8 = 33 bytes.
        /// </summary>
        public override uint MessageContentLength => StartVelocitySetMessage.TargetVSize
                                                   + StartVelocitySetMessage.LimitASize
                                                   + StartVelocitySetMessage.LimitDSize
                                                   + StartVelocitySetMessage.LimitJSize
                                                   + StartVelocitySetMessage.LimitStrokeActiveSize
                                                   + StartVelocitySetMessage.LimitStrokeNegativeSize
                                                   + StartVelocitySetMessage.LimitStrokePositiveSize;

        public override uint BlockCount => 1;

        /// <summary>
        /// Layout, all little-endian: bytes 0–15 hold the four Singles (TargetV, LimitA, LimitD,
        /// LimitJ), byte 16 LimitStrokeActive, bytes 17–24 LimitStrokeNegative and bytes 25–32
        /// LimitStrokePositive. The Int64 fields start at odd offsets.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(this.TargetV);
            writer.Write(this.LimitA);
            writer.Write(this.LimitD);
            writer.Write(this.LimitJ);
            // Written as a single byte, 1 for true and 0 for false.
            writer.Write(this.LimitStrokeActive);
            writer.Write(this.LimitStrokeNegative);
            writer.Write(this.LimitStrokePositive);
        }

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Only the return code is read from the reply.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
