/*
 * Works out how much fits into one binary message of the device buffer. Each method subtracts the
 * shared header length and an overhead fixed for the message type from BufferSize, then counts
 * parameters, divides by a value length or returns the remaining bytes. BufferSize comes from the
 * constructor and can be replaced with SetBufferSize, which changes every later result.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    /// <summary>
    ///     default implementation of <see cref="IBufferSizeCalculator" />
    /// </summary>
    public class BufferSizeCalculator : IBufferSizeCalculator
    {
        private uint _bufferSize;

        /// <summary>
        ///     The buffer size in bytes, specified in the device profile.
        /// </summary>
        public uint BufferSize => _bufferSize;

        public BufferSizeCalculator(uint bufferSize)
        {
            _bufferSize = bufferSize;
        }

        public void SetBufferSize(uint bufferSize)
        {
            _bufferSize = bufferSize;
        }

        public int SeparateDataTransferMessage(IEnumerable<IToolParameter> parameters)
        {
            int nrOfParallelMessages = 0;

            // Held as int so the remaining space can fall below zero as parameters are subtracted.
            int remainingSize = (int) (BufferSize - Message.MessageHeaderLength);

            foreach (IToolParameter parameter in parameters)
            {
                remainingSize -= (int) ReadParameterMessage.FixLengthPerOutputParameter;
                remainingSize -=
                    (int)
                    CommunicationHelper.GetValueLengthByDatatype(parameter.ParameterIdentifier.Type,
                        parameter.ParameterIdentifier.EnumDefinition, parameter.ParameterIdentifier.UnionDefinition);

                // A parameter is counted only while the running total of fixed and value lengths
                // still fits. Example: 20 bytes left after the header and 8 bytes per parameter
                // give 12, 4 and then -4, so 2 are counted.
                if (remainingSize >= 0)
                {
                    nrOfParallelMessages++;
                }
            }

            return nrOfParallelMessages;
        }

        public uint GetWriteFilePartSize()
        {
            // Bytes of file data one write message can carry after the header and the
            // per-instruction overhead; the read variant below uses the read message's overhead
            // instead.
            return BufferSize - Message.MessageHeaderLength - WriteFileMessage.FixLengthPerWriteInstruction;
        }

        public uint GetReadFilePartSize()
        {
            return BufferSize - Message.MessageHeaderLength - ReadFileMessage.FixLengthPerReadInstruction;
        }

        public ushort GetMaxNumberOfBytesPerMessage(IToolParameter parameter)
        {
            // Only string parameters are accepted, and the whole space after the header and the
            // array-read overhead is available for their bytes.
            if (parameter.ValueType != typeof(string))
            {
                throw new ArgumentException(Translation.BufferSizeCalculatorParameterWrongDatatypeText);
            }
            return (ushort)(BufferSize - Message.MessageHeaderLength - ReadParameterArrayMessage.FixLengthPerOutputParameter);
        }

        public ushort GetMaxNumberOfArrayValuesPerMessage(ParameterArrayIdentifier parameter, Type messageType)
        {
            if (parameter.Type == typeof(string))
            {
                throw new ArgumentException(Translation.BufferSizeCalculatorParameterWrongDatatypeText);
            }
            int size = (int)(BufferSize - Message.MessageHeaderLength);
            if (messageType == typeof (ReadParameterArrayMessage))
            {
                size -= (int) ReadParameterArrayMessage.FixLengthPerOutputParameter;
            }
            else if (messageType == typeof (WriteParameterArrayMessage))
            {
                size -= (int) WriteParameterArrayMessage.FixLengthPerOutputParameter;
            }
            else
            {
                throw new ArgumentException(Translation.BufferSizeCalculatorInvalidMessageTypeText);
            }
            // Integer division drops any partial value: 50 bytes left and 4-byte values give 12
            // values per message.
            return (ushort)(size / CommunicationHelper.GetValueLengthByDatatype(parameter.Type, parameter.EnumDefinition,
                parameter.UnionDefinition));
        }

        public ushort GetMaxNumberOfTraceValuesPerMessage()
        {
            // Does not depend on BufferSize.
            return UInt16.MaxValue;
        }

        public ushort GetMaxNumberOfDiagnosisMessages(Type messageType)
        {
            int bufferSize = (int)(BufferSize - Message.MessageHeaderLength);
            if (messageType == typeof(ReadDiagnosisCurrentMessage))
            {
                // Current-diagnosis replies carry a fixed response part that is subtracted before
                // dividing, while history replies divide the whole space after the header.
                // Example: 100 bytes left, a 10-byte response part and 9 bytes per entry give 10
                // entries.
                bufferSize -= (int) ReadDiagnosisCurrentMessage.FixLengthResponseTelegram;
                return (ushort) (bufferSize/ReadDiagnosisCurrentMessage.FixLengthPerDiagnosisMessage);
            }
            if (messageType == typeof(ReadDiagnosisHistoryMessage))
            {
                return (ushort)(bufferSize / ReadDiagnosisHistoryMessage.FixLengthPerDiagnosisMessage);
            }
            // Any other message type gets no limit.
            return UInt16.MaxValue;
        }
    }
}
