namespace Zallevia.MyPS.ReSTClient
{
    using Zallevia.MyPS.ReSTClient.Services;

    /// <summary>
    /// Services Base interface.
    /// </summary>
    public interface IServiceBase
    {
        /// <summary>
        /// Gets or sets the connection timeout.
        /// </summary>
        /// <value>The connection timeout.</value>
        uint Timeout { get; set; }

        /// <summary>
        /// Gets or sets the http web proxy settings. By default system settings are used.
        /// </summary>
        /// <value>
        /// The http web proxy settings.
        /// </value>
        IWebProxySettings WebProxySettings { get; set; }

        /// <summary>
        /// Gets or sets the name of the connection group.
        /// </summary>
        /// <value>
        /// The name of the connection group.
        /// </value>
        string ConnectionGroupName { get; set; }
    }
}
