/*
 * Starts autotuning with a 32-bit mode value and reads back a 16-bit return code. The mode is
 * written as four little-endian bytes, matching MessageContentLength. IsMethodDefinitionValid
 * accepts only method definitions whose single input parameter holds an EnumEntry value.
 * ParseMessageContent reads only the return code from the reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class AutotuningMessage : Message,
        IAutotuningMessage
    {
        protected const UInt32 AutotuningModeSize = 4;
        protected const UInt32 ReturnCodeSize = 2;

        public AutotuningMessage(UInt32 autotuningMode, IMessenger messenger)
            : base(messenger)
        {
            AutotuningMode = autotuningMode;
        }

        public override Boolean BlockTransferCompatible => false;

        public UInt32 AutotuningMode { get; }

        public override String MethodName => "Start Autotuning";

        public override UInt32 MessageContentLength => AutotuningModeSize;

        public override Type[] RequestParameters => new[] { typeof(UInt32) };

        public override Type[] ResponseParameters => new[] { typeof(UInt16) }; //return code

        public override UInt32 BlockCount => 1;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(AutotuningMode);
        }

        /// <summary>
        /// Returns false for zero or several input parameters, for a null first parameter, or for
        /// any ValueType other than EnumEntry; a definition with one UInt32 input, for example, is
        /// rejected. Count and ElementAt each enumerate InputParameters, so the sequence is walked
        /// more than once.
        /// </summary>
        protected override Boolean IsMethodDefinitionValid(IMethodDefinition methodDefinition)
        {
            if (methodDefinition.InputParameters.Count() != 1)
            {
                return false;
            }

            if (methodDefinition.InputParameters.ElementAt(0) == null ||
                methodDefinition.InputParameters.ElementAt(0).ValueType != typeof(Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry))
            {
                return false;
            }

            return true;
        }

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                var returnCodeID = reader.ReadUInt16();
                // The reply needs at least two bytes, and an undefined code is still cast without
                // error.
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
            }
        }
    }
}
