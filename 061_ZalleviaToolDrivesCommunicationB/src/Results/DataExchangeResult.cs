/*
 * Carries the outcome of a data exchange: return code, slot, offset, a length and the data bytes.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class DataExchangeResult : IDataExchangeResult
    {
        /// <summary>
        /// DataLength is stored as given and is not checked against Data.Length.
        /// </summary>
        public DataExchangeResult(MethodReturnCode returnCode, UInt16 slot, UInt32 offset, Int32 dataLength, Byte[] data)
        {
            ReturnCode = returnCode;
            Slot = slot;
            Offset = offset;
            DataLength = dataLength;
            Data = data;
        }

        /// <summary>
        /// Leaves every property at its default: ReturnCode is the enum's zero value, the numbers
        /// are 0 and Data is null.
        /// </summary>
        public DataExchangeResult()
        {
        }

        public MethodReturnCode ReturnCode { get; set; }
        public UInt16 Slot { get; set; }
        public UInt32 Offset { get; set; }
        public Int32 DataLength { get; set; }
        public Byte[] Data { get; set; }
    }
}
