using System;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Represents standard device job schedulers
    /// </summary>
    public struct DeviceJobSchedulerId
    {
        /// <summary>
        /// The default <see cref="IDeviceJobScheduler"/>
        /// </summary>
        public static readonly Guid Default = new Guid("40E68DA7-039F-40DD-8D7B-810369C7EC2A");
    }
}
