namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Describes the job manipulation result type.
    /// </summary>
    public enum DeviceJobManipulationResultType
    {
        /// <summary>
        /// Manipulation performed without any error or warning
        /// </summary>
        Ok,

        /// <summary>
        /// Job to scheduler not found
        /// </summary>
        NotFound,

        /// <summary>
        /// Job manipulation not allowed.
        /// </summary>
        NotAllowed,

        /// <summary>
        /// Scheduling collision
        /// </summary>
        Collision,

        /// <summary>
        /// Internal exception happens
        /// </summary>
        InternalException,

        /// <summary>
        /// Internal warning happens
        /// </summary>
        InternalWarning,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Error,
        CancelationNotAllowed,
        NotSupportedException,
    }
}
