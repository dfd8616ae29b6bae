using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Reads an array parameter in windows, using StartIndex and MaxCount. After parsing, Count
    /// tells how many values actually arrived.
    /// </summary>
    public interface IReadParameterArrayMessage : IMessage
    {
        /// <summary>
        /// Identifies which array is read. It is also the key type used in
        /// ReadArrayParametersFromDeviceAsync.
        /// </summary>
        ParameterArrayIdentifier ParameterArrayIdentifier { get; set; }
        /// <summary>
        /// Start index to read
        /// </summary>
        ushort StartIndex { set; }
        /// <summary>
        /// Maximum possible values to read
        /// </summary>
        ushort MaxCount { set; }
        /// <summary>
        /// The actual count read from the response
        /// </summary>
        ushort Count { get; set; }
        /// <summary>
        /// Property to receive the single values from the response.
        /// </summary>
        List<object> Values { get; }
    }
}
