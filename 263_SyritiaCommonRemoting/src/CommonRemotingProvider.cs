using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Security;
using Syritia.CommonRemoting.Internal;
using Syritia.CommonRemoting.Internal.Commands;
using Syritia.CommonRemoting.Security;
using Arp.Base.Rsc.Commons.Services;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// Connects to a device over a channel, negotiates the remoting version and hands out service
    /// proxies; connection state is guarded by syncRoot.
    /// </summary>
    public class CommonRemotingProvider : IRemotingAdapter, IServiceProvider, IDisposable
    {
        #region consts

        private const string eclrServiceProviderName = "Eclr";
        /// <summary>
        /// Provider handle passed to proxies for services found through the pre-Remoting4 lookup,
        /// which has no provider handle of its own.
        /// </summary>
        private const int defaultServiceProviderHandle = 1;
        #endregion
        #region members

        private object syncRoot;
        private TransportSink transport;
        private RemotingVersion currentRemotingVersion;
        private RemotingCompabilityModes compabilityMask;
        /// <summary>
        /// Cache of provider name to handle, filled only with handles above zero and cleared on
        /// every disconnect.
        /// </summary>
        private Dictionary<string, int> serviceProviderHandles;
        #endregion
        #region constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonRemotingProvider"/> class.
        /// </summary>
        public CommonRemotingProvider(RemotingVersion remotingVersion = RemotingVersion.None)
            : this(RemotingCompabilityModes.Default, remotingVersion)
        {
        }

        internal CommonRemotingProvider(RemotingCompabilityModes compabilityMode, RemotingVersion remotingVersion)
        {
            this.compabilityMask = compabilityMode;
            this.currentRemotingVersion = remotingVersion;
            this.serviceProviderHandles = new Dictionary<string, int>();
            this.syncRoot = new object();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Disconnect();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region properties

        /// <summary>
        /// Gets the security layer of this remoting provider.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This remoting provider will only have a security layer upon connection.
        /// </para>
        /// </remarks>
        public ISecurityLayer SecurityLayer
        {
            get
            {
                if (this.transport != null)
                {
                    return this.transport.SecurityLayer;
                }
                return null;
            }
        }

        /// <summary>
        /// A value that determines if this remoting provider is connected to the device.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                lock (this.syncRoot)
                {
                    if (this.transport != null)
                    {
                        return this.transport.IsConnected;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// A value that determines if this remoting provider is authenticated to ADS remoting service.
        /// </summary>
        public bool IsAuthenticated
        {
            // Reads transport without the lock, unlike IsConnected.
            get
            {
                if (this.transport != null && this.transport.IsConnected)
                {
                    return this.transport.RemotingStream.IsAuthenticated;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the current remoting version.
        /// </summary>
        /// <value>The current remoting version.</value>
        public RemotingVersion CurrentRemotingVersion
        {
            get
            {
                return this.currentRemotingVersion;
            }
        }
        #endregion

        #region connect / disconnect

        /// <summary>
        /// Connects this remoting provider to the specified localhost.
        /// </summary>
        /// <param name="settings"></param>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot connect.</exception>
        public void Connect(TcpCommunicationSettings settings)
        {
            this.Connect(settings, true);
        }

        /// <summary>
        /// Connects this remoting provider to the specified localhost with the specified port.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="throwException"><c>true</c>, if the provider should throw an exception on failure.</param>
        /// <remarks>
        /// This method is obsolete. Use the TryConnect method instead.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Connect(TcpCommunicationSettings settings, bool throwException)
        {
            TcpCommunicationChannel channel = new TcpCommunicationChannel(settings);
            return this.Connect(
                    channel,
                    channel.BufferStream,
                    throwException,
                    settings.Encrypt,
                    settings.ServerName,
                    settings.CertificateValidationCallback);
        }

        /// <summary>
        /// Connects this remoting provider using a binding settings for any kind of communication.
        /// </summary>
        /// <param name="settings"></param>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot connect.</exception>
        public void Connect(BindingCommunicationSettings settings)
        {
            this.Connect(settings, true);
        }

        /// <summary>
        /// Connects this remoting provider using a binding settings for any kind of communication.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="throwException"><c>true</c>, if the provider should throw an exception on failure.</param>
        /// <exception cref="CommonRemotingBindingNotFoundException">Thrown if the binding name could not be found.</exception>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot connect.</exception>
        /// <remarks>
        /// This method is obsolete. Use the TryConnect method instead.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Connect(BindingCommunicationSettings settings, bool throwException)
        {
            BindingCommunicationChannel channel = new BindingCommunicationChannel(settings);
            return this.Connect(channel, channel.BufferStream, throwException);
        }

        /// <summary>
        /// Connects this remoting provider with a custom communication channel.
        /// </summary>
        /// <param name="communicationChannel"><see cref="ICommunicationChannel"/> for communication.</param>
        /// <param name="bufferStream">Optional flag to bufferd the stream for buffer the stream for writing purpose</param>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot connect.</exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Connect(ICommunicationChannel communicationChannel, bool bufferStream)
        {
            this.Connect(communicationChannel, bufferStream, true);
        }

        /// <summary>
        /// Connects this remoting provider with a custom communication channel.
        /// </summary>
        /// <param name="communicationChannel"><see cref="ICommunicationChannel"/> for communication.</param>
        /// <param name="bufferStream">Optional flag to bufferd the stream for buffer the stream for writing purpose</param>
        /// <param name="throwException"><c>true</c>, if the provider should throw an exception on failure.</param>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot connect.</exception>
        /// <remarks>
        /// This method is obsolete. Use the TryConnect method instead.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Connect(ICommunicationChannel communicationChannel, bool bufferStream, bool throwException)
        {
            return this.Connect(communicationChannel, bufferStream, throwException, false, String.Empty, null);
        }

        /// <summary>
        /// Disconnects this remoting provider.
        /// </summary>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot close the connection.</exception>
        public void Disconnect()
        {
            this.Disconnect(true);
        }

        /// <summary>
        /// Disconnects this remoting provider.
        /// </summary>
        /// <exception cref="CommonRemotingException">Thrown if the remoting provider cannot close the connection.</exception>
        public void Disconnect(bool disconnectRemote)
        {
            // DisconnectRemote runs before the transport is torn down because it needs the open
            // stream to send its command.
            lock (this.syncRoot)
            {
                if (this.transport != null)
                {
                    if (disconnectRemote)
                    {
                        this.DisconnectRemote();
                    }

                    this.transport.Disconnect();
                    this.transport.Dispose();
                    this.transport = null;
                }
                // Runs even when there was no transport, so the negotiated version always falls
                // back to Unknown after this call.
                this.ClearConnectionData();
            }
        }
        #endregion

        #region get service

        /// <summary>
        /// Returns the service of the specified type. The TypeName must match exactly the well defined
        /// name of the service.
        /// </summary>
        /// <param name="serviceType">The type of service requested.</param>
        /// <returns>A proxy for the requested service.</returns>
        /// <exception cref="CommonRemotingException">Thrown if the requested service cannot be obtained.</exception>
        public object GetService(Type serviceType)
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");

            // From Remoting4 on, lookups go through the provider named on the type's attribute, so
            // the type must carry RscServiceAttribute or RemotingServiceAttribute or an
            // InvalidOperationException follows.
            if (this.currentRemotingVersion >= RemotingVersion.Version4)
            {
                string serviceProviderName = CommonRemotingProvider.GetServiceProviderName(serviceType);
                return this.GetService(serviceProviderName, serviceType);
            }

            lock (syncRoot)
            {
                if (transport == null)
                {
                    throw new InvalidOperationException("GetService() cannot be used on an unconnected SyritiaRemotingAdapter. Call Connect() first.");
                }

                // Tries the full type name first, then each alternative name; the first nonzero
                // service handle wins and null means none matched.
                foreach (string serviceTypeName in CommonRemotingProvider.GetServiceTypeNames(serviceType))
                {
                    // try to find out the service
                    GetServiceCommand command = new GetServiceCommand(serviceTypeName);
                    command.Execute(this.transport.RemotingStream, null);

                    short serviceHandle = command.ServiceHandle;
                    if (serviceHandle != 0)
                    {
                        return RemotingProxy.CreateProxy(serviceType, this.transport, this.currentRemotingVersion, serviceHandle, CommonRemotingProvider.defaultServiceProviderHandle);
                    }
                }
                return null;
            }
        }

        public object GetService(int serviceProviderHandle, Type serviceType)
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");

            lock (this.syncRoot)
            {
                if (this.transport == null)
                {
                    throw new InvalidOperationException("GetService() cannot be used on an unconnected SyritiaRemotingAdapter. Call Connect() first.");
                }

                foreach (string serviceTypeName in CommonRemotingProvider.GetServiceTypeNames(serviceType))
                {
                    // try to find out the service
                    GetServiceExtCommand command = new GetServiceExtCommand((short)serviceProviderHandle, serviceTypeName);
                    command.Execute(this.transport.RemotingStream, null);

                    short serviceHandle = command.ServiceHandle;
                    // A nonzero provider handle in the reply replaces the requested one, and later
                    // candidate names are then asked with the replaced value.
                    if (command.ServiceProviderHandle != 0)
                    {
                        serviceProviderHandle = command.ServiceProviderHandle;
                    }

                    if (serviceHandle != 0)
                    {
                        return RemotingProxy.CreateProxy(serviceType, this.transport, this.currentRemotingVersion, serviceHandle, (short)serviceProviderHandle);
                    }
                }
                return null;
            }
        }

        public object GetService(string serviceProviderName, Type serviceType)
        {
            if (serviceProviderName == null)
            {
                throw new ArgumentNullException("serviceProviderName");
            }
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }

            // Before Remoting3 only the "Eclr" provider exists, so any other name yields null
            // rather than an error.
            if (this.currentRemotingVersion < RemotingVersion.Version3)
            {
                if (serviceProviderName != CommonRemotingProvider.eclrServiceProviderName)
                {
                    // not supported
                    return null;
                }
                return this.GetService(serviceType);
            }

            lock (this.syncRoot)
            {
                // Remoting3 and Remoting4 resolve the provider to a handle first; later versions
                // send the provider name with each lookup.
                if (this.currentRemotingVersion <= RemotingVersion.Version4)
                {
                    int serviceProviderHandle = this.GetServiceProvider(serviceProviderName);
                    // Zero or negative means the provider is unknown.
                    if (serviceProviderHandle <= 0)
                    {
                        return null;
                    }
                    return this.GetService(serviceProviderHandle, serviceType);
                }

                return this.GetServiceInternal(serviceProviderName, serviceType);
            }
        }
        #endregion

        #region get service ext

        /// <summary>
        /// Returns the service of the specified type. The TypeName must match exactly the well defined
        /// name of the service.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <returns>A proxy for the requested service.</returns>
        /// <exception cref="CommonRemotingException">Thrown if the requested service cannot be obtained.</exception>
        public virtual T GetService<T>() where T : class
        {
            return this.GetService<T>(false);
        }

        /// <summary>
        /// Returns the service of the specified type using the service provider identified by
        /// the specified service provider handle.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <param name="serviceProviderHandle">The handle identifying the service provider.</param>
        /// <returns>A proxy for the requested service.</returns>
        /// <exception cref="CommonRemotingException">Thrown if the requested service cannot be obtained.</exception>
        public virtual T GetService<T>(int serviceProviderHandle) where T : class
        {
            return this.GetService<T>(serviceProviderHandle, false);
        }

        /// <summary>
        /// Returns the service of the specified type using using the specified service provider.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <param name="serviceProvider">The name identifying the service provider.</param>
        /// <returns>A proxy for the requested service.</returns>
        /// <exception cref="CommonRemotingException">Thrown if the requested service cannot be obtained.</exception>
        public virtual T GetService<T>(string serviceProvider) where T : class
        {
            return this.GetService<T>(serviceProvider, false);
        }

        /// <summary>
        /// Returns the service of the specified type. 
        /// 
        /// If the requested service cannot be found:
        ///   - the method throws an exception if "throwException" is set to 'true'
        ///   - the method returns null if "throwException" is set to 'false'  
        /// 
        /// The TypeName must match exactly the well defined name of the service.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <param name="throwException">Determines if an exception should be thrown if the requested service cannot be found.</param>
        /// <returns>A proxy for the requested service or null if the service cannot be found.</returns>
        /// <exception cref="CommonRemotingException">
        /// Thrown if the requested service cannot be obtained and "throwException" is set to true
        /// </exception>
        public virtual T GetService<T>(bool throwException) where T : class
        {
            T service = this.GetService(typeof(T)) as T;
            if (service == null && throwException)
            {
                throw new CommonRemotingServiceNotFoundException(typeof(T).FullName, this.GetType().FullName);
            }
            return service;
        }

        /// <summary>
        /// Returns the service of the specified type using the service provider identified by
        /// the specified service provider handle.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <param name="serviceProviderHandle">The handle identifying the service provider.</param>
        /// <param name="throwException">Determines if an exception should be thrown if the requested service cannot be found.</param>
        /// <returns>A proxy for the requested service or null if the service cannot be found.</returns>
        public virtual T GetService<T>(int serviceProviderHandle, bool throwException) where T : class
        {
            T service = this.GetService(serviceProviderHandle, typeof(T)) as T;
            if (service == null && throwException)
            {
                throw new CommonRemotingServiceNotFoundException(String.Format("{0}:{1}", serviceProviderHandle, typeof(T).FullName), this.GetType().FullName);
            }
            return service;
        }

        /// <summary>
        /// Returns the service of the specified type. 
        /// 
        /// If the requested service cannot be found:
        ///   - the method throws an exception if "throwException" is set to 'true'
        ///   - the method returns null if "throwException" is set to 'false'  
        /// 
        /// The TypeName must match exactly the well defined name of the service.
        /// </summary>
        /// <typeparam name="T">From the provider the requested service.</typeparam>
        /// <param name="serviceProvider">The name identifying the service provider.</param>
        /// <param name="throwException">Determines if an exception should be thrown if the requested service cannot be found.</param>
        /// <returns>A proxy for the requested service or null if the service cannot be found.</returns>
        /// <exception cref="CommonRemotingException">
        /// Thrown if the requested service cannot be obtained and "throwException" is set to true
        /// </exception>
        public virtual T GetService<T>(string serviceProvider, bool throwException) where T : class
        {
            T service = this.GetService(serviceProvider, typeof(T)) as T;
            if (service == null && throwException)
            {
                throw new CommonRemotingServiceNotFoundException(String.Format("{0}:{1}", serviceProvider, typeof(T).FullName), this.GetType().FullName);
            }
            return service;

        }

        /// <summary>
        /// Gets the numeric handle of the service provider with the specified name.
        /// </summary>
        /// <param name="serviceProviderName">The name identifying the service provider.</param>
        /// <returns>The numeric handle of the service provider.</returns>
        /// <exception cref="CommonRemotingException">
        /// Thrown if the requested service provider cannot be found.
        /// </exception>
        public int GetServiceProvider(string serviceProviderName)
        {
            if (serviceProviderName == null)
            {
                throw new ArgumentNullException("serviceProviderName");
            }

            lock (this.syncRoot)
            {
                int serviceProviderHandle = 0;
                // A cached handle skips the round trip; handles of zero or less are never cached,
                // so an unknown provider is asked again on each call.
                if (this.serviceProviderHandles.TryGetValue(serviceProviderName, out serviceProviderHandle))
                {
                    return serviceProviderHandle;
                }

                GetServiceProviderCommand command = new GetServiceProviderCommand(serviceProviderName);
                // Throws NullReferenceException on a cache miss when not connected, since
                // transport is not checked here.
                command.Execute(this.transport.RemotingStream, null);

                serviceProviderHandle = command.ServiceProviderHandle;
                if (serviceProviderHandle > 0)
                {
                    this.serviceProviderHandles.Add(serviceProviderName, serviceProviderHandle);
                }
                return serviceProviderHandle;
            }
        }

        public int GetServiceInfo(string serviceProviderName)
        {
            if (serviceProviderName == null)
            {
                throw new ArgumentNullException("serviceProviderName");
            }

            lock (this.syncRoot)
            {
                int serviceProviderHandle = 0;
                if (this.serviceProviderHandles.TryGetValue(serviceProviderName, out serviceProviderHandle))
                {
                    return serviceProviderHandle;
                }

                GetServiceProviderCommand command = new GetServiceProviderCommand(serviceProviderName);
                command.Execute(this.transport.RemotingStream, null);

                serviceProviderHandle = command.ServiceProviderHandle;
                if (serviceProviderHandle > 0)
                {
                    this.serviceProviderHandles.Add(serviceProviderName, serviceProviderHandle);
                }
                return serviceProviderHandle;
            }
        }
        #endregion

        #region authenticate

        /// <summary>
        /// Authenticates this remoting provider using a security token.
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        public void Authenticate(SecurityToken authenticationToken)
        {
            lock (syncRoot)
            {
                if (!this.IsConnected)
                {
                    // remoting provider not connected
                    throw new InvalidOperationException("This remoting provider is not connected und cannot be authenticated");
                }
                if (this.IsAuthenticated)
                {
                    // remoting provider is authenticated
                    throw new InvalidOperationException("This remoting provider was yet authenticated");
                }
                this.transport.RemotingStream.AuthenticationToken = authenticationToken;
            }
        }

        /// <summary>
        /// Clears the authentication of this remoting provider.
        /// </summary>
        public void ClearAuthentication()
        {
            // Resets to an empty token rather than null; done under the lock.
            lock (this.syncRoot)
            {
                if (this.IsAuthenticated)
                {
                    this.transport.RemotingStream.AuthenticationToken = new SecurityToken();
                }
            }
        }

        /// <summary>
        /// Changes the authentication of this remoting provider using a new security token.
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        public void ChangeAuthentication(SecurityToken authenticationToken)
        {
            lock (syncRoot)
            {
                if (!this.IsConnected)
                {
                    // remoting provider not connected
                    throw new InvalidOperationException("This remoting provider is not connected und cannot be authenticated");
                }
                this.transport.RemotingStream.AuthenticationToken = authenticationToken;
            }
        }
        #endregion

        #region common stuff

        internal static RemotingVersion GetServiceVersion(Type serviceType)
        {
            // Inherited attributes count, so a subclass of a Remoting1 service is also treated as
            // Remoting1.
            object[] remoting1Attributes = serviceType.GetCustomAttributes(typeof(Remoting1ServiceAttribute), true);
            if (remoting1Attributes != null && remoting1Attributes.Length != 0)
            {
                return RemotingVersion.Version1;
            }
            return RemotingVersion.Version2;
        }

        private object GetServiceInternal(string serviceProviderName, Type serviceType)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }

            lock (syncRoot)
            {
                if (transport == null)
                {
                    throw new InvalidOperationException("GetService() cannot be used on an unconnected RemotingAdapter. Call Connect() first.");
                }

                foreach (string serviceTypeName in CommonRemotingProvider.GetServiceTypeNames(serviceType))
                {
                    GetServiceHandlesCommand command = new GetServiceHandlesCommand(serviceProviderName, serviceTypeName);
                    command.Execute(this.transport.RemotingStream, null);

                    short serviceHandle = command.ServiceHandle;
                    short serviceProviderHandle = command.ServiceProviderHandle;
                    if (serviceHandle != 0)
                    {
                        return RemotingProxy.CreateProxy(serviceType, this.transport, this.currentRemotingVersion, serviceHandle, serviceProviderHandle);
                    }
                }
                return null;
            }
        }

        private bool Connect(ICommunicationChannel communicationChannel, bool bufferStream, bool throwException, bool encrypt, string serverName, RemoteCertificateValidationCallback validationCallback)
        {
            lock (this.syncRoot)
            {
                // Reconnecting drops the current connection first, which also clears the cached
                // provider handles.
                if (this.transport != null)
                {
                    this.Disconnect(this.IsConnected);
                }

                // The transport shares this provider's lock object.
                this.transport = new TransportSink(this.syncRoot);
				try
				{
					if (!this.transport.Connect(communicationChannel, bufferStream, throwException, encrypt, serverName, validationCallback))
					{
						this.transport.Dispose();
						this.transport = null;
						return false;
					}
				}
				catch
				{
					this.transport.Dispose();
					this.transport = null;
					throw;
				}

				// Every failure path disposes the transport and sets it to null, so a failed
				// connect leaves the provider unconnected.
				try
				{
					if (!this.ConnectRemoting(throwException))
					{
						this.transport.Dispose();
						this.transport = null;
						return false;
					}
				}
				catch
				{
					this.transport.Dispose();
					this.transport = null;
					throw;
				}

				return true;
			}
        }

        private bool ConnectRemoting(bool throwException)
        {
            // With no version given, Remoting4 is proposed and the device answers with the version
            // it will use.
            RemotingVersion remotingVersion = RemotingVersion.Version4;
            if (this.currentRemotingVersion != RemotingVersion.None)
            {
                remotingVersion = this.currentRemotingVersion;
            }

            this.transport.RemotingStream.RemotingVersion = remotingVersion;
            // Datagramming and data tagging stay off until the device reply says the target needs
            // them.
            this.transport.RemotingStream.HasDatagramming = false;
            this.transport.RemotingStream.HasDataTagging = false;

            ConnectCommand command = new ConnectCommand(this.compabilityMask);
            try
            {
                command.Execute(this.transport.RemotingStream, this.syncRoot);
            }
            catch
            {
                if (throwException)
                {
                    throw;
                }
                return false;
            }

            if (!this.IsRemotingVersionSupported(command.CurrentRemoteVersion))
            {
                if (throwException)
                {
                    throw new CommonRemotingFatalException(CommonRemotingError.InvalidProtocolVersion);
                }
                return false;
            }

            // The version and stream flags are taken from the reply only once the version has
            // passed the compatibility check.
            this.currentRemotingVersion = command.CurrentRemoteVersion;
            this.transport.RemotingStream.RemotingVersion = command.CurrentRemoteVersion;
            this.transport.RemotingStream.HasDatagramming = command.TargetRequiresDatagramming;
            this.transport.RemotingStream.HasDataTagging = command.TargetRequiresDataTagging;

            return true;
        }

        private bool IsRemotingVersionSupported(RemotingVersion remotingVersion)
        {
            if (remotingVersion == RemotingVersion.Version4)
            {
                return true;
            }
            else if (remotingVersion > RemotingVersion.Version4)
            {
                // not known
                return false;
            }

            // Each version below Remoting4 maps to one bit, Remoting1 to bit 0; for example a
            // numeric value of 3 gives the mask 1 << 2 = 4.
            RemotingCompabilityModes mask = (RemotingCompabilityModes)(1 << ((int)remotingVersion - 1));
            return (this.compabilityMask & mask) != RemotingCompabilityModes.None;
        }

        private void DisconnectRemote()
        {
            // Versions before Remoting3 have no disconnect command, so only the local transport is
            // closed.
            if (this.currentRemotingVersion < RemotingVersion.Version3)
            {
                // not supported
                return;
            }

            DisconnectCommand command = new DisconnectCommand();
            // A failed remote disconnect is ignored so the local teardown still completes.
            try
            {
                command.Execute(this.transport.RemotingStream, this.syncRoot);
            }
            catch
            {
            }
        }

        private void ClearConnectionData()
        {
            this.currentRemotingVersion = RemotingVersion.None;
            this.serviceProviderHandles.Clear();
        }

        private static string GetServiceProviderName(Type serviceType)
        {
            RscServiceAttribute rscServiceAttribute = null;
            RemotingServiceAttribute remotingServiceAttribute = null;
            // Only attributes of exactly these types are found, not subclasses; the first one
            // found decides and the search stops.
            foreach (object obj in serviceType.GetCustomAttributes(false))
            {
                if (obj.GetType() == typeof(RscServiceAttribute))
                {
                    rscServiceAttribute = (RscServiceAttribute)obj;
                    break;
                }
                else if (obj.GetType() == typeof(RemotingServiceAttribute))
                {
                    remotingServiceAttribute = (RemotingServiceAttribute)obj;
                    break;
                }
            }
            if (remotingServiceAttribute == null && rscServiceAttribute == null)
            {
                throw new InvalidOperationException("RscServiceAttribute / RemotingServiceAttribute not defined for Service " + serviceType.FullName);
            }
            else if (rscServiceAttribute == null)
            {
                return remotingServiceAttribute.ServiceProviderName;
            }
            else
            {
                return rscServiceAttribute.Provider;
            }
        }

        private static IEnumerable<string> GetServiceTypeNames(Type serviceType)
        {
            List<string> serviceTypeNames = new List<string>();
            serviceTypeNames.Add(serviceType.FullName);

            // GetCustomAttributes with a type argument returns an array of that type, so this
            // pattern also holds for an empty array.
            if (serviceType.GetCustomAttributes(typeof(AlternativeServiceTypeNameAttribute), false) is AlternativeServiceTypeNameAttribute[] alternativeServiceTypeNames)
            {
                foreach (AlternativeServiceTypeNameAttribute serviceName in alternativeServiceTypeNames)
                {
                    // Skips empty names and duplicates, including a repeat of the type's own full
                    // name.
                    if (!String.IsNullOrEmpty(serviceName.FullName) && !serviceTypeNames.Contains(serviceName.FullName))
                    {
                        serviceTypeNames.Add(serviceName.FullName);
                    }
                }
            }

            return serviceTypeNames;
        }

        #endregion
    }
}
