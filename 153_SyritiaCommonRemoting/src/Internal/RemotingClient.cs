/*
 * RemotingClient owns one TCP connection and a RemotingStream built on top of it, and sends
 * command objects through that stream to resolve service provider handles and service handles and
 * to fetch service info. Connect must succeed before any lookup is made. Each public lookup
 * validates its arguments, takes the shared sync object, checks IsConnected and then runs one or
 * more commands, passing them the stream and the same sync object that the stream received.
 * Disconnect sends a disconnect command when it can, then drops both the client and the stream.
 * Handle lookups branch on the negotiated remoting version: version 4 or lower takes two round
 * trips, later versions take one.
 */
namespace Syritia.CommonRemoting.Internal
{
  using Syritia.CommonRemoting.Internal.Commands;
  using System;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using Arp.Base.Rsc.Commons;

  /// <summary>
  /// Wrapper for a <see cref="TcpClient"/> instance.
  /// </summary>
  internal class RemotingClient
  {
    private TcpClient tcpClient;
    private RemotingStream remotingStream;
    private object syncRoot = new object(); // needed for nested remoting calls from another thread!

    /// <summary>
    /// Initializes a new instance of the <see cref="RemotingClient"/> class.
    /// </summary>
    public RemotingClient()
    {
    }

    /// <summary>
    /// Gets a boolean value indicating whether the underlying <see cref="TcpClient"/> is connected.
    /// </summary>
    public bool IsConnected
    {
      get
      {
        // All three conditions must hold; TcpClient.Connected reports the state as of the last
        // socket operation, so a peer that silently vanished can still read as connected here.
        return this.tcpClient != null
            && this.tcpClient.Connected
            && this.remotingStream != null;
      }
    }

    /// <summary>
    /// Gets the common remoting synchronization object (needed for nested remoting calls from another thread).
    /// </summary>
    public object SyncRoot
    {
      get { return this.syncRoot; }
    }

    /// <summary>
    /// Gets the underlying <see cref="RemotingStream"/> instance.
    /// </summary>
    public RemotingStream Stream
    {
      get { return this.remotingStream; }
    }

    /// <summary>
    /// Connects to the URL passed.
    /// Reconnects if already connected
    /// </summary>
    /// <param name="ipAddress">IP address of the host where to connect to</param>
    /// <param name="port">IP port to connect to</param>
    internal void Connect(IPAddress ipAddress, int port)
    {
      lock (this.SyncRoot)
      {
        // Disconnect first
        if (this.tcpClient != null)
        {
          // Disconnect locks the same object again; Monitor locks are reentrant for the owning
          // thread, so this nested call does not block.
          this.Disconnect();
        }

        this.tcpClient = new TcpClient();
        this.tcpClient.Connect(ipAddress, port);
        // TcpClient.Connect normally throws on failure, so this check is a second guard before the
        // socket is used.
        if (!this.tcpClient.Connected)
        {
          throw new InvalidOperationException(string.Format("Cannot connect to tcp://{0}:{1}", ipAddress, port));
        }

        this.tcpClient.Client.SetSocketOption(
            SocketOptionLevel.Tcp,
            SocketOptionName.Debug,
            true);

        // The stream receives the same sync object this class locks on, so the stream and this
        // client coordinate on one lock.
        this.remotingStream = new RemotingStream(this.tcpClient.GetStream(), this.syncRoot, false);
        try
        {
          // If the remoting handshake fails, Disconnect closes the half-open socket; 'throw;' then
          // rethrows the original exception with its stack trace intact.
          this.remotingStream.ConnectRemoting();
        }
        catch
        {
          this.Disconnect();
          throw;
        }
      }
    }

    /// <summary>
    /// Disconnects the underlying <see cref="TcpClient"/> instance.
    /// </summary>
    internal void Disconnect()
    {
      lock (this.SyncRoot)
      {
        if (this.tcpClient != null)
        {
          // A disconnect command is only attempted on a live socket with a stream. Any error from
          // it is swallowed so that Close and the resets below always run.
          if (this.tcpClient.Connected && this.remotingStream != null)
          {
            try
            {
              DisconnectCommand cmd = new DisconnectCommand();
              cmd.Execute(this.remotingStream, this.SyncRoot);
            }
            catch (Exception) { }
          }
          this.tcpClient.Close();
          // Clearing both fields makes IsConnected false and lets the next Connect skip the
          // disconnect step.
          this.tcpClient = null;
          this.remotingStream = null;
        }
      }
    }

    internal void GetServiceProviderHandle(string serviceProviderName, out short serviceProviderHandle)
    {
      // The out value is assigned first, so it already holds 0 if a check below throws.
      serviceProviderHandle = 0; // failed
      // An empty name is also reported as ArgumentNullException.
      if (string.IsNullOrEmpty(serviceProviderName)) { throw new ArgumentNullException(); }
      // The connection state is checked inside the lock, so no other thread can disconnect between
      // this check and the lookup.
      lock (this.SyncRoot)
      {
        if (!IsConnected)
        {
          throw new InvalidOperationException("ServiceBokerProxy is not connected");
        }
        // This resolves to the private single-argument overload, not to this method, so there is
        // no recursion.
        serviceProviderHandle = GetServiceProviderHandle(serviceProviderName);
      }
    }

    internal void GetServiceHandles(string serviceName, string serviceProviderName, out short serviceHandle, out short serviceProviderHandle)
    {
      serviceProviderHandle = 0; // failed
      serviceHandle = 0; // failed
      if (string.IsNullOrEmpty(serviceName)) { throw new ArgumentNullException(); }
      if (string.IsNullOrEmpty(serviceProviderName)) { throw new ArgumentNullException(); }
      lock (this.SyncRoot)
      {
        if (!IsConnected)
        {
          throw new InvalidOperationException("ServiceBokerProxy is not connected");
        }
        // Up to version 4, the provider is resolved first and its handle is then passed to a
        // second command, which may replace it. Later versions resolve both handles with a single
        // command.
        if (this.remotingStream.RemotingVersion <= RemotingVersion.Version4)
        {
          serviceProviderHandle = GetServiceProviderHandle(serviceProviderName);
          serviceHandle = GetServiceHandle(ref serviceProviderHandle, serviceName);
        }
        else
        {
          GetServiceHandlesInternal(
              serviceName,
              serviceProviderName,
              out serviceHandle,
              out serviceProviderHandle);
        }
      }
    }

    internal IpcServiceInfo GetServiceInfo(string serviceName, Int16 serviceProviderHandle)
    {
      if (string.IsNullOrEmpty(serviceName)) { throw new ArgumentNullException(); }
      // A provider handle of 0 is treated as missing, matching the 0 that the handle lookups leave
      // on failure.
      if (serviceProviderHandle == 0) { throw new ArgumentNullException(); }
      lock (this.SyncRoot)
      {
        if (!IsConnected)
        {
          throw new InvalidOperationException("ServiceBokerProxy is not connected");
        }
        IpcServiceInfo serviceInfo;
        // This calls the private out-parameter overload; an empty result becomes null for the
        // caller.
        return (this.GetServiceInfo(serviceName, serviceProviderHandle, out serviceInfo))
            ? serviceInfo
            : null;
      }
    }

    /// <summary>
    /// Looks up by provider name rather than by handle, using the version-5 command; unlike
    /// GetServiceHandles, it does no version check of its own.
    /// </summary>
    internal IpcServiceInfo GetServiceInfo(string serviceName, string serviceProviderName)
    {
      if (string.IsNullOrEmpty(serviceName)) { throw new ArgumentNullException(); }
      if (string.IsNullOrEmpty(serviceProviderName)) { throw new ArgumentNullException(); }
      lock (this.SyncRoot)
      {
        if (!IsConnected)
        {
          throw new InvalidOperationException("ServiceBokerProxy is not connected");
        }
        IpcServiceInfo serviceInfo;
        return this.GetServiceInfo(serviceName, serviceProviderName, out serviceInfo)
            ? serviceInfo
            : null;
      }
    }

    private short GetServiceProviderHandle(string serviceProviderName)
    {
      GetServiceProviderCommand cmd = new GetServiceProviderCommand(serviceProviderName);
      cmd.Execute(this.remotingStream, this.syncRoot);
      return cmd.ServiceProviderHandle;
    }

    /// <summary>
    /// The provider handle is passed by ref because the server may return a different one. For
    /// example, if 5 is passed in and the command reports 7, the caller's variable becomes 7; if
    /// the command reports 0, the variable stays 5.
    /// </summary>
    private short GetServiceHandle(ref short serviceProviderHandle, string serviceTypeName)
    {
      GetServiceExtCommand cmd = new GetServiceExtCommand(serviceProviderHandle, serviceTypeName);
      cmd.Execute(this.remotingStream, this.syncRoot);
      if (cmd.ServiceProviderHandle != 0)
      {
        serviceProviderHandle = cmd.ServiceProviderHandle;
      }
      return cmd.ServiceHandle;
    }

    private void GetServiceHandlesInternal(string serviceName, string serviceProviderName, out short serviceHandle, out short serviceProviderHandle)
    {
      GetServiceHandlesCommand cmd = new GetServiceHandlesCommand(serviceProviderName, serviceName);
      cmd.Execute(this.remotingStream, this.syncRoot);
      // Both handles come from the one command's reply; a 0 is passed through to the caller
      // unchanged.
      serviceProviderHandle = cmd.ServiceProviderHandle;
      serviceHandle = cmd.ServiceHandle;
    }

    private bool GetServiceInfo(string serviceName, Int16 serviceProviderHandle, out IpcServiceInfo serviceInfo)
    {
      // Assigned before Execute so the out parameter is definitely assigned even if the command
      // throws.
      serviceInfo = null;
      IpcGetServiceInfoCommand cmd = new IpcGetServiceInfoCommand(serviceProviderHandle, serviceName);
      cmd.Execute(this.remotingStream, this.syncRoot);
      serviceInfo = cmd.ServiceInfo;
      // Returns true only when the command produced non-empty info; the public overload turns
      // false into null.
      return !serviceInfo.IsEmpty;
    }

    private bool GetServiceInfo(string serviceName, string serviceProviderName, out IpcServiceInfo serviceInfo)
    {
      serviceInfo = null;
      IpcGetServiceInfo5Command cmd = new IpcGetServiceInfo5Command(serviceProviderName, serviceName);
      cmd.Execute(this.remotingStream, this.syncRoot);
      serviceInfo = cmd.ServiceInfo;
      return !serviceInfo.IsEmpty;
    }
  }
}
