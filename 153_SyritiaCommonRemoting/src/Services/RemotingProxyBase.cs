/*
 * Base for service proxies that send calls over a shared RemotingStream. A proxy is built with its
 * service type name and provider name, and must then receive its handles and stream through
 * Initialize. After that, Invoke serializes a CallMessage with RemotingFormatter4 and deserializes
 * the reply while holding the stream's SyncRoot lock. Transport and decoding failures surface as
 * CommonRemotingFatalException. A non-fatal exception inside the response is returned to the
 * caller within the ResponseMessage.
 */
using System;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Services
{
    public abstract class RemotingProxyBase
    {
        string serviceTypeName;
        string serviceProviderName;

        short serviceHandle;
        short serviceProviderHandle;

        RemotingStream remotingStream;
        /// <summary>
        /// Fallback version used only when a response has to be decoded a second time after error
        /// 0x80000003. Requests always use the stream's own version.
        /// </summary>
        RemotingVersion remotingVersion = RemotingVersion.Version4;
        int connectionState;

        protected RemotingProxyBase(Type serviceType, string serviceProviderName = "Arp")
        {
            this.serviceTypeName = serviceType.FullName;
            this.serviceProviderName = serviceProviderName;
        }

        public string ServiceTypeName
        {
            get
            {
                return serviceTypeName;
            }
        }

        public string ServiceProviderName
        {
            get
            {
                return serviceProviderName;
            }
        }

        public int ConnectionState
        {
            get
            {
                return connectionState;
            }
        }

        public bool IsInitialized()
        {
            return remotingStream != null;
        }

        /// <summary>
        /// Zero handles and a null stream are rejected, so a proxy that passed here always has
        /// non-zero handles, although IsInitialized checks only the stream.
        /// </summary>
        internal void Initialize(short serviceHandle, short serviceProviderHandle, RemotingStream remotingStream, int connectionState)
        {
            if (serviceHandle == 0)
            {
                throw new ArgumentNullException("serviceHandle");
            }
            if (serviceProviderHandle == 0)
            {
                throw new ArgumentNullException("serviceProviderHandle");
            }
            if (remotingStream == null)
            {
                throw new ArgumentNullException("remotingStream");
            }

            this.serviceHandle = serviceHandle;
            this.serviceProviderHandle = serviceProviderHandle;
            this.remotingStream = remotingStream;
            this.connectionState = connectionState;
        }

        protected ResponseMessage Invoke(CallMessage message, short methodHandle)
        {
            if (message == null) throw new ArgumentNullException();
            if (!IsInitialized()) throw new InvalidOperationException("Service proxy has to be intialized first");

            try
            {
                ResponseMessage responseMessage = null;

                // Holding the lock across both serialization and deserialization keeps concurrent
                // calls on the same stream from interleaving their requests and replies.
                lock (remotingStream.SyncRoot)
                {
                    responseMessage = SyncedProcessMessage(message, methodHandle);

                    // A fatal exception carried in the response is thrown here, still inside the
                    // lock. Any other exception in the response is left for the caller to inspect.
                    if ((responseMessage != null) && (responseMessage.Exception != null) && (responseMessage.Exception is CommonRemotingFatalException))
                    {
                        throw responseMessage.Exception;
                    }
                }

                return responseMessage;
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new CommonRemotingFatalException(
                    "Communication error.", e);
            }
        }

        private ResponseMessage SyncedProcessMessage(CallMessage callMessage, short methodHandle)
        {
            ResponseMessage responseMessage;

            try
            {
                if (remotingStream != null)
                {
                    try
                    {
                        RemotingFormatter4.SerializeMessage(methodHandle, serviceHandle, serviceProviderHandle, callMessage, remotingStream, remotingStream.RemotingVersion);
                        responseMessage = RemotingFormatter4.DeserializeMessage(remotingStream, callMessage, remotingStream.RemotingVersion);
                        return responseMessage;
                    }
                    catch (CommonRemotingFatalException fatalException)
                    {
                        // Only error 0x80000003 gets the retry below; every other fatal error is
                        // rethrown unchanged.
                        if (fatalException.CommunicationError != 0x80000003) throw;

                        // We received an end of stream exception, ignore it and deserialize the response
                        // using the version defined on the client.

                        responseMessage = null;

                        try
                        {
                            // The second attempt decodes with the proxy's remotingVersion field,
                            // which this class sets to Version4 and never reassigns.
                            responseMessage = RemotingFormatter4.DeserializeMessage(remotingStream, callMessage, remotingVersion);
                        }
                        catch (Exception)
                        {
                            // We return the original fatal exception.
                        }

                        // The retry result is used only if it carries an exception. A missing
                        // response, or one without an exception, rethrows the original fatal
                        // exception.
                        if ((responseMessage == null) || (responseMessage.Exception == null)) throw;

                        return responseMessage;                            
                    }
                }
                else
                {
                    throw new CommonRemotingFatalException("Communication error - connection already closed.");
                }
            }
            catch (CommonRemotingFatalException)
            {
                throw;
            }
            catch (System.IO.IOException e)
            {
                // I/O, socket and all other failures are turned into fatal exceptions that keep
                // the original as the inner exception. As a result, every failure leaving this
                // method is a CommonRemotingFatalException.
                LogException("IOException Exception occured: {0}", e);
                throw new CommonRemotingFatalException(
                    "Communication error - no data from server.", e);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                LogException("SocketException Exception occured: {0}", e);
                throw new CommonRemotingFatalException(
                    "Communication error - no data from server.", e);
            }
            catch (Exception e)
            {
                LogException("Internal Exception occured: {0}", e);
                throw new CommonRemotingFatalException(
                    "Communication error - internal error.", e);
            }
        }

        private void LogException(string message, Exception e)
        {
        }
    }
}
