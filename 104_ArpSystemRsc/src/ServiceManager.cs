/*
 * Connects to a control over plain TCP or TLS, optionally logs in with a password, and then hands
 * out remote service interfaces through a remoting adapter. The adapter is created in the
 * constructor, and every later call goes through it. Connect picks the channel from
 * ConnectionInfo.Encrypt. For TLS it opens its own TcpClient to the resolved IP address and wraps
 * the stream in a channel that checks the server certificate against built-in root certificates.
 * For TCP the remoting library's channel is used. Login runs last, because it needs the already
 * connected adapter to reach the security service.
 */
namespace Arp.System.Rsc
{
   using global::System;
   using global::System.Net.Sockets;
   using global::System.Threading;
   using Syritia.CommonRemoting.Security;
   using Syritia.CommonRemoting.Security.Services;
   using Arp.System.Rsc.Properties;
   using Syritia.CommonRemoting;

   public class ServiceManager : IDisposable
   {
      /// <summary>
      /// SPECIFY wo to connect
      /// </summary>
      private ConnectionInfo connectionInfo = null;
      /// <summary>
      /// Authentication information
      /// </summary>
      private SecurityInfo securityInfo;
      /// <summary>
      /// Connection to PLCnext Control
      /// </summary>
      private TcpClient tcpClient = null;
      /// <summary>
      /// Communication channel
      /// </summary>
      private ICommunicationChannel channel = null;
      /// <summary>
      /// Remoting adapter
      /// </summary>
      private IRemotingAdapter remotingAdapter = null;
      /// <summary>
      /// Authentication service
      /// </summary>
      private IPasswordAuthenticationService authenticationService = null;
      /// <summary>
      /// Root trusted certificate
      /// </summary>
      private byte[] certificates = null;
      /// <summary>
      /// The adapter is created here and not replaced elsewhere in this class, which is why
      /// Disconnect, GetService and the authentication methods use it without null checks.
      /// </summary>
      public ServiceManager()
      {
         var remotingFactory = new RemotingAdapterFactory();
         this.remotingAdapter = remotingFactory.CreateRemotingAdapter();
      }
      /// <summary>
      /// Dispose connections
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
      }
      protected void Dispose(bool dispose)
      {
         // Only the remoting connection is ended here; with dispose false nothing happens.
         if (dispose && this.remotingAdapter != null)
         {
            this.remotingAdapter.Disconnect();
         }
      }
      /// <summary>
      /// Gets a value indicating whether is connected or not
      /// </summary>
      public bool IsConnected { get { return this.remotingAdapter != null && this.remotingAdapter.IsConnected; } }
      /// <summary>
      /// Connect to PLCnext Control
      /// </summary>
      /// <param name="connectionInfo">Connection parameter</param>
      public void Connect(ConnectionInfo connectionInfo)
      {
         // SecurityInfo.Empty has an empty user name, so no login is attempted. Its target host
         // name is empty rather than null, and certificate validation stays on.
         this.Connect(connectionInfo, SecurityInfo.Empty);
      }
      public void Connect(ConnectionInfo connectionInfo, SecurityInfo securityInfo)
      {
         this.connectionInfo = connectionInfo;
         this.securityInfo = securityInfo;
         if (this.connectionInfo.Encrypt)
         {
            if (securityInfo.TargetHostName == null)
            {
               this.certificates = GetTestCas();
            }
            else
            {
               this.certificates = Resources.RenbeToRootCas;
            }
            this.certificates = Resources.ZalleviaRootCas;
            // The connect uses the IP address resolved in ConnectionInfo and its connect timeout.
            // A refused or timed-out connect throws before any channel exists.
            this.tcpClient = CreateClient(this.connectionInfo, true);
            // The channel rejects a server certificate that fails the chain or name check, which
            // aborts the handshake. With an empty target host name, as in SecurityInfo.Empty, the
            // name check accepts any certificate name.
            this.channel = new Security.TlsCommunicationChannel(this.tcpClient.GetStream(), this.securityInfo.TargetHostName, this.certificates, this.securityInfo.ValidateCertificate);
            this.remotingAdapter.Connect(this.channel, offlineConnection: true);
         }
         else
         {
            // disable encryption communication
            var settings = new TcpCommunicationSettings(this.connectionInfo.Host, this.connectionInfo.Port, false)
            {
               ConnectTimeout = connectionInfo.ConnectTimeout,
               SendTimeout = connectionInfo.SendTimeout,
               ReceiveTimeout = connectionInfo.ReceiveTimeout
            };
            // This channel takes the host name, port and all three timeouts from ConnectionInfo
            // instead of a TcpClient created here.
            this.channel = new Syritia.CommonRemoting.Internal.TcpCommunicationChannel(settings);
            this.remotingAdapter.Connect(this.channel, offlineConnection: true);
         }
         // Token and timeout start at their defaults and are filled by CreateSession through ref.
         SecurityToken authenticationToken = default(SecurityToken);
         int authenticationTimeout = default(int);
         if (!this.securityInfo.IsEmpty)
         {
            // The service comes from the Security provider, not the default Arp one. It can only
            // be fetched after the adapter is connected above.
            this.authenticationService = this.GetService<IPasswordAuthenticationService>("Security");
            var result = this.authenticationService.CreateSession(this.securityInfo.Credentials.UserName, this.securityInfo.Credentials.SecurePassword, ref authenticationToken, ref authenticationTimeout);
            if (result != AuthenticationError.None)
            {
               // A failed login throws while the adapter is already connected. RscServiceManager
               // disposes the manager in this case.
               throw new InvalidOperationException($"Authentication failed while connecting to target with error '{result}'");
            }
            this.remotingAdapter.Authenticate(authenticationToken);
         }
      }
      /// <summary>
      /// Disconnect from PLCnext Control
      /// </summary>
      public void Disconnect()
      {
         this.remotingAdapter.Disconnect();
      }
      /// <summary>
      /// Get service interface of global or Arp service
      /// </summary>
      /// <typeparam name="T">Type of service interface</typeparam>
      /// <param name="serviceProviderName">Service provider name (instance) - default = "Arp", i.e. default Rsc instance</param>
      /// <returns>Instance of service interface or null</returns>
      public T GetService<T>(string serviceProviderName = "Arp") where T : class
      {
         return this.remotingAdapter.GetService<T>(serviceProviderName);
      }
      public void Authenticate(SecurityToken authenticationToken)
      {
         this.remotingAdapter.Authenticate(authenticationToken);
      }
      public void ChangeAuthentication(SecurityToken authenticationToken)
      {
         this.remotingAdapter.ChangeAuthentication(authenticationToken);
      }
      public void ClearAuthentication()
      {
         this.remotingAdapter.ClearAuthentication();
      }
      /// <summary>
      /// Create TcpClient and - if <paramref name="connect"/> is TRUE  connect
      /// </summary>
      /// <param name="connectionInfo">Connection settings (host name)</param>
      /// <param name="connect">if TRUE - connect after object creation</param>
      /// <returns></returns>
      private static TcpClient CreateClient(ConnectionInfo connectionInfo, bool connect)
      {
         // Send and receive timeouts are set before connecting, so they already hold for the
         // stream the TLS channel later uses.
         var client = new TcpClient();
         client.SendTimeout = connectionInfo.SendTimeout;
         client.ReceiveTimeout = connectionInfo.ReceiveTimeout;
         Exception exception = null;
         if (connect && !TryConnect(client, connectionInfo, out exception))
         {
            // A fallback message covers a failure that reported no exception of its own.
            if (exception == null)
            {
               exception = new ArgumentException(string.Format("Could not connect to '{0}'", connectionInfo.ToString()));
            }
            throw exception;
         }
         return client;
      }
      /// <summary>
      /// Connect client to service
      /// </summary>
      /// <param name="tcpClient">Tcp client</param>
      /// <param name="connectionInfo">Host within the connection settings is used to connect</param>
      /// <param name="exception">Exception if not successful</param>
      /// <returns>TRUE - connected successful, FALSE - connection failed</returns>
      private static bool TryConnect(TcpClient tcpClient, ConnectionInfo connectionInfo, out Exception exception)
      {
         exception = null;
         // BeginConnect with a wait handle bounds the time spent connecting, which a blocking
         // Connect call does not allow.
         var async = tcpClient.BeginConnect(connectionInfo.IpAddress, connectionInfo.Port, null, null);
         WaitHandle waitHandle = async.AsyncWaitHandle;
         int timeout = connectionInfo.ConnectTimeout;
         // A connect timeout of 0 means waiting without limit. For example, ConnectTimeout 3000
         // waits up to three seconds, while 0 waits until the connect completes or fails.
         if (timeout == 0)
         {
            timeout = Timeout.Infinite;
         }
         try
         {
            if (waitHandle.WaitOne(timeout, false))
            {
               // EndConnect throws if the attempt was refused or failed. The catch below turns
               // that into the out exception and closes the client.
               tcpClient.EndConnect(async);
               return true;
            }
            else
            {
               // On timeout the client is closed to abandon the pending connect, and an exception
               // naming the target URL is handed back.
               tcpClient.Close();
               exception = new ArgumentException(string.Format("Could not connect to '{0}', timeout expires", connectionInfo.ToString()));
            }
         }
         catch (Exception connectException)
         {
            tcpClient.Close();
            exception = connectException;
         }
         finally
         {
            // The wait handle is released on every path, including success.
            waitHandle.Close();
         }
         return false;
      }
      /// <summary>
      /// Create combined certification authorities
      /// </summary>
      /// <returns>Combined certificates</returns>
      private static byte[] GetTestCas()
      {
         // Joins three resource blobs into one buffer. With lengths 10, 20 and 30 the copies land
         // at offsets 0, 10 and 30 in a 60-byte array. The validator's parser reads several
         // certificates from one buffer, so plain concatenation is enough.
         var rootCertificates = new byte[Resources.PLCnext_Test_CA.Length + Resources.RenbeToRootCas.Length + Resources.PLCnext_test_certificate1.Length];
         int position = 0;
         Buffer.BlockCopy(Resources.PLCnext_Test_CA, 0, rootCertificates, position, Resources.PLCnext_Test_CA.Length);
         position += Resources.PLCnext_Test_CA.Length;
         Buffer.BlockCopy(Resources.RenbeToRootCas, 0, rootCertificates, position, Resources.RenbeToRootCas.Length);
         position += Resources.RenbeToRootCas.Length;
         Buffer.BlockCopy(Resources.PLCnext_test_certificate1, 0, rootCertificates, position, Resources.PLCnext_test_certificate1.Length);
         return rootCertificates;
      }
   }
}
