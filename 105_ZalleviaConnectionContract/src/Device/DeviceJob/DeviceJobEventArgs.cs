using System;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Device job event args
    /// </summary>
    public class DeviceJobEventArgs : EventArgs
    {
        /// <summary>
        /// Action type
        /// </summary>
        public virtual DeviceJobEventType Action { get; set; }

        /// <summary>
        /// Job id
        /// </summary>
        public virtual Guid Job { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public virtual int Index { get; set; }
    }
}
