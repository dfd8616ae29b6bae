/*
 * Builds the "Start Position Set" request from seven motion values fixed at construction and reads
 * a UInt16 return code from the reply. GetContentBytes serialises the values in a wire order that
 * places TargetV last, after the four limits, rather than third as in the constructor and the
 * property list. IsMethodDefinitionValid checks an interpreted method definition against that same
 * wire order, position by position, by value type and physical-quantity symbol.
 * MessageContentLength sums the per-field size constants, giving 32 bytes of request content.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;

using Zallevia.Tool.Sdk.Messenger.Interfaces;

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

using System;
using System.Linq;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StartPositionSetMessage : Message, IStartPositionSetMessage
    {
        /// <summary>
        /// Byte sizes of each field: BaseX 4, TargetX 8, TargetV and the four limits 4 each, return
        /// code 2.
        /// </summary>
        protected const uint BaseXSize = sizeof(UInt32);
        protected const uint TargetXSize = sizeof(Int64);
        protected const uint TargetVSize = sizeof(Single);
        protected const uint LimitVSize = sizeof(Single);
        protected const uint LimitASize = sizeof(Single);
        protected const uint LimitDSize = sizeof(Single);
        protected const uint LimitJSize = sizeof(Single);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        /// <summary>
        /// Lists types only. Since five entries are Single, this list cannot tell TargetV apart
        /// from the limits; their on-wire order is set by GetContentBytes.
        /// </summary>
        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(UInt32),
                                                        typeof(Int64),
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Single),
                                                        typeof(Single)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public UInt32 BaseX { get; }
        public Int64 TargetX { get; }
        public Single TargetV { get; }

        public Single LimitV { get; }
        public Single LimitA { get; }

        public Single LimitD { get; }
        public Single LimitJ { get; }

        public StartPositionSetMessage(UInt32 baseX, Int64 targetX, Single targetV, Single limitV, Single limitA,
                                       Single limitD, Single limitJ, IMessenger messenger)
            : base(messenger)
        {
            this.BaseX = baseX;
            this.TargetX = targetX;
            this.TargetV = targetV;

            this.LimitV = limitV;
            this.LimitA = limitA;
            this.LimitD = limitD;
            this.LimitJ = limitJ;
        }

        public override String MethodName => "Start Position Set";

        /// <summary>
        /// 4 + 8 + 4 + 4 + 4 + 4 + 4 = 32 bytes. The terms appear in write order, with TargetVSize
        /// last.
        /// </summary>
        public override uint MessageContentLength => StartPositionSetMessage.BaseXSize
                                                   + StartPositionSetMessage.TargetXSize
                                                   + StartPositionSetMessage.LimitVSize
                                                   + StartPositionSetMessage.LimitASize
                                                   + StartPositionSetMessage.LimitDSize
                                                   + StartPositionSetMessage.LimitJSize
                                                   + StartPositionSetMessage.TargetVSize;

        /// <summary>
        /// Layout, all little-endian: bytes 0–3 BaseX, 4–11 TargetX, 12–15 LimitV, 16–19 LimitA,
        /// 20–23 LimitD, 24–27 LimitJ, 28–31 TargetV.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(this.BaseX);
            writer.Write(this.TargetX);
            writer.Write(this.LimitV);
            writer.Write(this.LimitA);
            writer.Write(this.LimitD);
            writer.Write(this.LimitJ);
            writer.Write(this.TargetV);
        }

        /// <summary>
        /// Accepts a definition only if it has exactly seven input parameters whose types and
        /// symbols match the write order of GetContentBytes. Returns false at the first mismatch or
        /// null entry.
        /// </summary>
        protected override Boolean IsMethodDefinitionValid(IMethodDefinition methodDefinition)
        {
            if (methodDefinition.InputParameters.Count() != 7)
            {
                return false;
            }

            // Position 0 corresponds to BaseX, which the definition supplies as an enum entry
            // although it is sent as a UInt32.
            if (methodDefinition.InputParameters.ElementAt(0) == null || methodDefinition.InputParameters.ElementAt(0).ValueType != typeof(EnumEntry))
            {
                return false;
            }

            // Position 1 is TargetX: an Int64 with symbol "x".
            if (methodDefinition.InputParameters.ElementAt(1) == null || methodDefinition.InputParameters.ElementAt(1).ValueType != typeof(Int64) ||
                methodDefinition.InputParameters.ElementAt(1).PhysicalQuantity.XmlSymbol != "x")
            {
                return false;
            }

            // Position 2 is LimitV, a Single with symbol "v".
            if (methodDefinition.InputParameters.ElementAt(2) == null || methodDefinition.InputParameters.ElementAt(2).ValueType != typeof(Single) ||
                methodDefinition.InputParameters.ElementAt(2).PhysicalQuantity.XmlSymbol != "v")
            {
                return false;
            }

            // Positions 3 and 4 (LimitA and LimitD in write order) both require symbol "a".
            if (methodDefinition.InputParameters.ElementAt(3) == null || methodDefinition.InputParameters.ElementAt(3).ValueType != typeof(Single) ||
                methodDefinition.InputParameters.ElementAt(3).PhysicalQuantity.XmlSymbol != "a")
            {
                return false;
            }

            if (methodDefinition.InputParameters.ElementAt(4) == null || methodDefinition.InputParameters.ElementAt(4).ValueType != typeof(Single) ||
                methodDefinition.InputParameters.ElementAt(4).PhysicalQuantity.XmlSymbol != "a")
            {
                return false;
            }

            // Position 5 is LimitJ with symbol "j".
            if (methodDefinition.InputParameters.ElementAt(5) == null || methodDefinition.InputParameters.ElementAt(5).ValueType != typeof(Single) ||
                methodDefinition.InputParameters.ElementAt(5).PhysicalQuantity.XmlSymbol != "j")
            {
                return false;
            }

            // Position 6 is TargetV, the last value written, and like LimitV it carries symbol
            // "v".
            if (methodDefinition.InputParameters.ElementAt(6) == null || methodDefinition.InputParameters.ElementAt(6).ValueType != typeof(Single) ||
                methodDefinition.InputParameters.ElementAt(6).PhysicalQuantity.XmlSymbol != "v")
            {
                return false;
            }

            return true;
        }

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Reads only the return code from the first two reply bytes.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
