/*
 * Message contract used by GetTraceDataAsync to fetch trace sample values for one parameter and
 * one channel.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IGetDataTraceSamplesMessage : IMessage
    {
        ParameterIdentifier ParameterIdentifier { get; set; }
        /// <summary>
        /// ChannelNumber, StartIndex and MaxCount are write-only: callers set them but cannot read
        /// them back here.
        /// </summary>
        ushort ChannelNumber { set; }
        ushort StartIndex { set; }
        ushort Count { get; set; }
        ushort MaxCount { set; }
        uint ValueLength { get; set; }
        /// <summary>
        /// Values are untyped objects, unlike the float list of the autotuning samples message.
        /// </summary>
        List<object> Values { get; }
        uint ResponseMessageLength { get; }
        PhysicalQuantity PhysicalQuantityPosition { get; }
    }
}
