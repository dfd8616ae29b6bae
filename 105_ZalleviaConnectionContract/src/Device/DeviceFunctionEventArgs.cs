using System;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// This kind of event arguments are risen by <see cref="IDevice2.DeviceFunctionAdded"/> or
    /// <see cref="IDevice2.DeviceFunctionRemoved"/> events.
    /// </summary>
    public class DeviceFunctionEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeviceFunctionEventArgs"/> without
        /// setting a function.
        /// </summary>
        public DeviceFunctionEventArgs()
        {            
        }

        /// <summary>
        /// Creates a new instance of <see cref="DeviceFunctionEventArgs"/> by setting
        /// a function.
        /// </summary>
        /// <param name="function">Function</param>
        public DeviceFunctionEventArgs(IDeviceFunction function)
        {
            // Function may be null when the parameterless constructor is used. The property is
            // settable and virtual, so handlers or subclasses can replace it after construction;
            // the value read by a handler is not guaranteed to match the one passed here.
            this.Function = function;
        }

        /// <summary>
        /// Gets the function of the event.
        /// </summary>
        public virtual IDeviceFunction Function { get; set; }
    }
}
