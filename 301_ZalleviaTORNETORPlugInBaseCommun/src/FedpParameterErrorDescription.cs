namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>
    /// General parameter error information for the FEDP protocol.
    /// </summary>
    public class FedpParameterErrorDescription : FedpErrorDescription
    {
        /// <summary>
        /// Constructs a FedpParameterErrorDescription.
        /// </summary>
        /// <param name="function">The function name.</param>
        /// <param name="description">The description.</param>
        /// <param name="errorId">The error ID.</param>
        /// <param name="serviceId">The service ID.</param>
        /// <param name="index">Parameter index.</param>
        /// <param name="subIndex">Parameter subindex.</param>
        /// <param name="parameterName">Parameter name.</param>
        public FedpParameterErrorDescription( string function, string description, int errorId, ServiceId serviceId, int index, int subIndex, string parameterName )
            : base( function, description, errorId, serviceId )
        {
            // Index, subindex and name are stored as given with no range or null check, so a
            // caller may pass a negative index or a null name and they are kept as is.
            Index = index;
            // Subindex is kept as an int here, while FedpRuleArgs holds it as a byte, so a value
            // above 255 fits this description but not the rule arguments.
            SubIndex = subIndex;
            ParameterName = parameterName;
        }

        /// <summary>
        /// Parameter index.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Parameter subindex.
        /// </summary>
        public int SubIndex { get; private set; }

        /// <summary>
        /// Parameter name.
        /// </summary>
        public string ParameterName { get; private set; }
    }
}
