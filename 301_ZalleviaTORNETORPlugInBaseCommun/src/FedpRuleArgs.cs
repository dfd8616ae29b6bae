using Zallevia.EditorSDK.Data;

using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>
    /// A RuleSetArgs class to get edited values.
    /// </summary>
    public class FedpRuleArgs : RuleSetArgs
    {
        /// <summary>
        /// Message.
        /// </summary>
        public Message Message { get; set; }

        /// <summary>
        /// Service ID.
        /// </summary>
        public ServiceId ServiceId { get; set; }

        /// <summary>
        /// Message data.
        /// </summary>
        public byte[ ] Data { get; set; }

        /// <summary>
        /// Creates a new FedpRuleArgs instance.
        /// </summary>
        /// <param name="valueVariable">The associated value variable.</param>
        /// <param name="address">The internal value address.</param>
        /// <param name="subIndex">The sub index of the internal address.</param>
        /// <param name="dataString">The data associated with the variable.</param>
        public FedpRuleArgs( Variable valueVariable, Para address, byte subIndex, string dataString )
            : base( valueVariable, address, dataString )
        {
            // The sub index is taken as a byte, so callers holding a wider value must narrow it
            // before constructing; it is set once and cannot change afterwards, unlike Message,
            // ServiceId, Data and ErrorDescription, which stay null or default until a caller
            // assigns them after construction.
            SubIndex = subIndex;
        }

        /// <summary>
        /// The sub index of the internal address of the variable as byte.
        /// </summary>
        public byte SubIndex { get; private set; }

        /// <summary>
        /// Error description associated with this message.
        /// </summary>
        public FedpErrorDescription ErrorDescription { get; set; }
    }
}
