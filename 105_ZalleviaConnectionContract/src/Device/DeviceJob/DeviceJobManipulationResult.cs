using System;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Device job manipulation result
    /// </summary>
    [Serializable]
    public struct DeviceJobManipulationResult
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeviceJobManipulationResult"/>
        /// </summary>
        /// <param name="result">Result type</param>
        /// <param name="conclusion">Conclusion</param>
        /// <param name="jobId">Job id</param>
        public DeviceJobManipulationResult(
            DeviceJobManipulationResultType result,
            string conclusion,
            Guid jobId)
        {
            // No validation is done. A default instance has Result Ok, because Ok is the zero
            // value, together with a null Conclusion and Guid.Empty as JobId, so a zeroed struct
            // looks like a success.
            this.Result = result;
            this.Conclusion = conclusion;
            // JobId is stored as given and may be Guid.Empty.
            this.JobId = jobId;
        }

        /// <summary>
        /// Result type
        /// </summary>
        public DeviceJobManipulationResultType Result { get; }

        /// <summary>
        /// Conclusion
        /// </summary>
        public string Conclusion { get; }

        /// <summary>
        /// Job id
        /// </summary>
        public Guid JobId { get; }
    }
}
