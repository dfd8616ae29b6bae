/*
 * Carries a buffer size read from a device, with its return code and error text. The constructor
 * starts it as Invalid, with size 0 and an empty message, so an unfilled result shows Invalid
 * rather than the enum's zero value.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class BufferSizeEssentialResult : IBufferSizeEssentialResult
    {
        public BufferSizeEssentialResult()
        {
            ReturnCode = MethodReturnCode.Invalid;
            BufferSize = 0;

            ErrorMessage = String.Empty;
        }

        public MethodReturnCode ReturnCode { get; set; }
        public String ErrorMessage { get; set; }
        public UInt32 BufferSize { get; set; }
    }
}
