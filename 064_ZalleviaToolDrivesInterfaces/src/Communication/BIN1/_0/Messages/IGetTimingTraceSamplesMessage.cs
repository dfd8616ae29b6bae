/*
 * Message contract for reading timing trace samples, with a uint Count where the data trace
 * message uses ushort.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IGetTimingTraceSamplesMessage : IMessage
    {
        ushort StartIndex { set; }
        uint Count { get; set; }
        ushort MaxCount { set; }
        uint ValueLength { get; set; }
        List<object> Values { get; }
        uint ResponseMessageLength { get; }
    }
}
