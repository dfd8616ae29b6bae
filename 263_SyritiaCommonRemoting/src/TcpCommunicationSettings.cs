using System.Globalization;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// TCP-specific communication settings.
    /// </summary>
    public class TcpCommunicationSettings : CommonRemotingCommunicationSettings
    {
        /// <summary>
        /// Initializes communication settings for the specified host name and port.
        /// </summary>
        /// <param name="host">A host name or IP address.</param>
        /// <param name="port">A port number.</param>
        public TcpCommunicationSettings(string host = "", int port = 41100)
        {
            Host = host;
            Port = port;
            // "Any" is the default server name whenever the certificate-checking constructor is
            // not used.
            ServerName = "Any";
        }

        /// <summary>
        /// Initializes communication settings for the specified host name and port.
        /// </summary>
        /// <param name="host">A host name or IP address.</param>
        /// <param name="port">A port number.</param>
        public TcpCommunicationSettings(string host, int port, bool encrypt)
        {
            Host = host;
            Port = port;
            // Encryption is enabled here without a validation callback or a specific server name.
            Encrypt = encrypt;
            ServerName = "Any";
        }

        /// <summary>
        /// Initializes communication settings for the specified host name and port.
        /// </summary>
        /// <param name="host">A host name or IP address.</param>
        /// <param name="port"></param>
        /// <param name="serverName">Name of the server which has to identify itself via ceritficate</param>
        /// <param name="certificateValidationCallback">Validates the remote certificate</param>
        public TcpCommunicationSettings(string host, int port, string serverName, RemoteCertificateValidationCallback certificateValidationCallback)
        {
            Host = host;
            Port = port;
            // Supplying a server name and a validation callback always turns encryption on.
            Encrypt = true;
            ServerName = serverName;
            CertificateValidationCallback = certificateValidationCallback;
        }

        /// <summary>
        /// Gets or sets a TCP host name or IP address expressed as a string.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets a port number.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// defines if the communication between server and client is encrypted or not
        /// </summary>
        public bool Encrypt { get; set; }

        /// <summary>
        /// Gets or sets the name of the server identified via certificate.
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets a callback, which validates a remote certificate while it is used during authentication.
        /// </summary>
        public RemoteCertificateValidationCallback CertificateValidationCallback { get; set; }

        /// <summary>
        /// Returns a connection string in a form:
        /// tcp://&lt;host&gt;:&lt;port&gt;.
        /// </summary>
        /// <returns>
        /// A connection string.
        /// </returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "tcp://{0}:{1}", Host, Port);
        }
    }
}
