/*
 * Message contract used by GetAutotuningDataAsync to fetch float sample values for one autotuning
 * measurement channel.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IGetAutotuningSamplesMessage : IMessage
    {
        EnumEntry AutotuningMeasurementChannel { get;}
        /// <summary>
        /// Write-only here, like MaxCount: callers can set it but cannot read it back through this
        /// interface.
        /// </summary>
        ushort StartIndex { set;}
        ushort Count { get; set;}
        ushort MaxCount { set;}
        uint ValueLength { get; set;}
        List<float> Values { get; }
        uint ResponseMessageLength { get; }
    }
}
