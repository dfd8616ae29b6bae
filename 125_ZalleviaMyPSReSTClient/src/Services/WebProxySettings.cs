namespace Zallevia.MyPS.ReSTClient.Services
{
    using System.Security;

    /// <summary>
    /// Web Proxy Settings class.
    /// </summary>
    public class WebProxySettings : IWebProxySettings
    {
        /// <summary>
        /// Gets or sets the behavior.
        /// </summary>
        /// <value>The behavior.</value>
        public uint Behavior { get; set; }

        /// <summary>
        /// Gets or sets the domain.
        /// </summary>
        /// <value>The domain.</value>
        public string Domain { get; set; } = null;

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The user.</value>
        public string User { get; set; } = null;

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public SecureString Password { get; set; } = null;
    }
}
