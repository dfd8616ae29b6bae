namespace Zallevia.ToolSuite.Rest.Models.Component
{
    /// <summary>
    /// Model describing a component state and an additional message string.
    /// </summary>
    public class ComponentStateMessage
    {

        /// <summary>
        /// Gets or sets the state of the component.
        /// </summary>
        /// <value>One string of the defined states:<br/>
        /// CONNECTED<br/>
        /// DISCONNECTED<br/>
        /// CONNECTING<br/>
        /// DISCONNECTING<br/>
        /// UNDEFINED
        /// </value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the connection quality.
        /// </summary>
        /// <value>
        /// A floating point number between 0.0 and 1.0.
        /// </value>
        public string ConnectionQuality { get; set; }

        /// <summary>
        /// Additional message about the state of the component.<br/>
        /// Example if the previous connection failed to create.
        /// </summary>
        /// <value>A string containing the message.</value>
        public string Message { get; set; }
    }
}
