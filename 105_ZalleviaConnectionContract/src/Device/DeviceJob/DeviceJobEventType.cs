// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Describes action types of an device job.
    /// </summary>
    public enum DeviceJobEventType
    {
        /// <summary>
        /// A job was added
        /// </summary>
        Added,

        /// <summary>
        /// A job was removed
        /// </summary>
        Removed,

        /// <summary>
        /// A job was changed
        /// </summary>
        Changed,

        /// <summary>
        /// All jobs were removed
        /// </summary>
        Cleared
    }
}
