namespace Arp.System.Rsc
{
   using global::System;
   using global::System.Net;
   using global::System.Globalization;
   using Syritia.CommonRemoting;
   /// <summary>
   /// Container for connection parameter to PLCnext Control
   /// </summary>
   public class ConnectionInfo
   {
      /// <summary>
      /// Host how it was specified in constructor
      /// </summary>
      private readonly string host;
      /// <summary>
      /// Port (can be empty --> default of target is used)
      /// </summary>
      private readonly int port;
      /// <summary>
      /// Connection should be with TLS (TRUE) or with TCP (FALSE)
      /// </summary>
      private readonly bool encrypt;
      /// <summary>
      /// IP address of target (or - if localhost - 127.0.0.1)
      /// </summary>
      private readonly IPAddress ipAddress;
      /// <summary>
      /// Connect timeout
      /// </summary>
      private readonly int connectTimeout;
      /// <summary>
      /// Send timeout
      /// </summary>
      private readonly int sendTimeout;
      //// <summary>
      /// Receive tihmeout
      ///</summary>
      private readonly int receiveTimeout;
      /// <summary>
      /// Old ctor - don't use it any more
      /// </summary>
      /// <param name="host">Host</param>
      /// <param name="port">Port</param>
      /// <param name="timeout">Timeout</param>
      [Obsolete("Do not use this ctor any more, use the new ctor to specify all properties", false)]
      public ConnectionInfo(string host, int port, int timeout)
         : this(host, port, true, connectTimeout: timeout, sendTimeout: timeout, receiveTimeout: timeout)
      {
      }
      /// <summary>
      /// Create connection information from parameter
      /// </summary>
      /// <param name="host">Host</param>
      /// <param name="port">Port (empty is invalid)</param>
      /// <param name="encrypt">Connect encrypted (TLS, TRUE) or not (TCP, FALSE)</param>
      /// <param name="connectTimeout">Connect timeout in milliseconds</param>
      /// <param name="sendTimeout">Send timeout in milliseconds</param>
      /// <param name="receiveTimeout">Receive timeout in milliseconds</param>
      public ConnectionInfo(string host, int port, bool encrypt = true, int connectTimeout = 3000, int sendTimeout = 20000, int receiveTimeout = 20000)
      {
         this.host = host;
         this.port = port;
         this.encrypt = encrypt;
         this.connectTimeout = connectTimeout;
         this.sendTimeout = sendTimeout;
         this.receiveTimeout = receiveTimeout;
         if (!IPAddress.TryParse(this.host, out ipAddress))
         {
            ipAddress = DnsResolver.GetAddress(this.host);
         }
      }
      /// <summary>
      /// Create connection information from string
      /// </summary>
      /// <param name="url">URL syntax host[:port]</param>
      /// <param name="timeout">Timeout in milliseconds</param>
      /// <returns>Connection information</returns>
      public static ConnectionInfo Create(string url, int timeout = 1000)
      {
         Uri uri = new Uri(url);
         if (uri.Scheme.ToLowerInvariant() != "tcp" && uri.Scheme.ToLowerInvariant() != "tls")
         {
            throw new NotImplementedException(string.Format("{0} connections are not implemented yet", uri.Scheme));
         }

         bool encrypt = uri.Scheme.ToLowerInvariant() == "tls";
         return new ConnectionInfo(uri.Host, uri.Port, encrypt, connectTimeout: timeout, sendTimeout: timeout, receiveTimeout: timeout);
      }
      /// <summary>
      /// Gets host name or IP address 
      /// <remarks>
      /// Can be host name or IP address how it was given in constuctor
      /// </remarks>
      /// </summary>
      public string Host { get { return this.host; } }
      /// <summary>
      /// Gets port or empty - for empty port default of target will be used
      /// </summary>
      public int Port { get { return this.port; } }
      /// <summary>
      /// Gets if connection should be encrypted (TRUE) or not (FALSE)
      /// </summary>
      public bool Encrypt { get { return this.encrypt; } }
      /// <summary>
      /// Gets IP address from host name 
      /// </summary>
      public IPAddress IpAddress { get { return this.ipAddress; } }
      /// <summary>
      /// Gets if local host is target
      /// </summary>
      public bool IsLocalHost { get { return IPAddress.IsLoopback(this.IpAddress); } }
      public int ConnectTimeout => connectTimeout;
      public int SendTimeout => sendTimeout;
      public int ReceiveTimeout => receiveTimeout;
      /// <summary>
      /// Timeout how long wait in communication which blocks the call
      /// </summary>
      [Obsolete("Do not use this property any more, use one of the more specifiy timeout properties", true)]
      public int Timeout { get { return connectTimeout; } }
      /// <summary>
      ///  Gets the string representation of this instance, a URL.
      /// </summary>
      /// <returns>string</returns>
      public override string ToString()
      {
         string scheme = this.Encrypt ? "tls" : "tcp";
         return string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}", scheme, this.Host, this.Port);
      }
   }
}
