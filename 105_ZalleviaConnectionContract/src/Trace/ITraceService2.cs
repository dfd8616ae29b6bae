using System;

namespace Zallevia.Connection.Contract.Trace
{
    /// <summary>
    /// Provides trace recording of device signals.
    /// </summary>
    public interface ITraceService2 : ITraceService
    {
        /// <summary>
        /// Gets the device id.
        /// </summary>
        Guid DeviceId { get; }

        /// <summary>
        /// Gets the uri of the trace configuration.
        /// </summary>
        string TraceConfigurationUri { get; }
    }
}
