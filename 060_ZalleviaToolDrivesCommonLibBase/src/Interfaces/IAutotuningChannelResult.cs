using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// Interface of an AutoTunigChannelResult
    /// </summary>
    public interface IAutotuningChannelResult : IDisposable
    {
        /// <summary>
        /// Channel Id of the Band
        /// </summary>
        EnumEntry ChannelId { get; }

        /// <summary>
        /// Error State
        /// </summary>
        byte Error { get; set; }

        /// <summary>
        /// Raw Values
        /// </summary>
        List<float> RawValues { get;  set; }

        /// <summary>
        /// Name of the Trace Channel - Gets its Name from the driveobject
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Unit of the Trace Channel
        /// </summary>
        string Unit { get; set; }

        /// <summary>
        /// the channeltype of the result
        /// </summary>
        AutotuningChannelType ChannelType { get; set; }

        /// <summary>
        /// Gets the List of Physical Values
        /// </summary>
        IEnumerable<IDataValue> Values { get; }

        /// <summary>
        /// Calculates the Physical Values
        /// </summary>
        void Initialise();
    }
}
