using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// The CDS device instance.
    /// </summary>
    public interface ICdsDeviceObject4 : ICdsDeviceObject3
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is simulation mode.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is simulation mode; otherwise, <c>false</c>.
        /// </value>
        bool SimulationMode { get; set; }

        /// <summary>
        /// Occurs when the [simulation mode value] changed.
        /// </summary>
        IEventSource<ICdsDeviceObject4, bool> SimulationModeChanged { get; }
    }
}
