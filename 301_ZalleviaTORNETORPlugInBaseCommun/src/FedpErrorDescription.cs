namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>
    /// General error information for the FEDP protocol.
    /// </summary>
    public class FedpErrorDescription : ErrorDescription
    {
        /// <summary>
        /// Constructs a FedpErrorDescription.
        /// </summary>
        /// <param name="function">The function name.</param>
        /// <param name="description">The description.</param>
        /// <param name="errorId">The error ID.</param>
        /// <param name="serviceId">The service ID.</param>
        public FedpErrorDescription( string function, string description, int errorId, ServiceId serviceId )
            : base( function, description, errorId, DriverErrorClassification.ExternalError, DriverErrorSeverity.Normal )
        {
            // Classification and severity are fixed here, so every FEDP error reaches the base as
            // an external error of normal severity; only the service ID varies per instance and
            // stays unchanged after construction.
            ServiceId = serviceId;
        }

        /// <summary>
        /// Service ID.
        /// </summary>
        public ServiceId ServiceId { get; private set; }
    }
}
