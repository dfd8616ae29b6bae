using System;
using System.IO;
using System.Net.Sockets;
using Syritia.CommonRemoting;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Internal
{
    internal class ClientFormatter4Sink : IClientFormatterSink
    {
        #region Fields

        private RemotingStream remotingStream;
        private RemotingVersion remotingVersion = RemotingVersion.Version4;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ClientFormatter4Sink class.
        /// </summary>
        public ClientFormatter4Sink(RemotingStream stream)
        {
            this.remotingStream = stream;
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc/>
        public ResponseMessage SyncedProcessMessage(CallMessage callMessage, short methodHandle, short serviceHandle, short serviceProviderHandle)
        {
            ResponseMessage result;
            try
            {
                if (remotingStream != null)
                {
                    ResponseMessage response;
                    try
                    {
                        // Transmit message

                        RemotingFormatter4.SerializeMessage(methodHandle, serviceHandle, serviceProviderHandle, callMessage, remotingStream, remotingVersion);

                        // Receive response

                        response = RemotingFormatter4.DeserializeMessage(remotingStream, callMessage, remotingVersion);
                        result = response;
                    }
                    catch (CommonRemotingFatalException ex)
                    {
                        // check if Server has send SYRITIA_COM_ERROR_CONNECTION_TO_SERVER_CLOSED_CLIENTSIDE

                        if (ex.CommunicationError != (long)CommonRemotingError.ConnectionClosed)
                            throw;

                        response = null;
                        try
                        {
                            response = RemotingFormatter4.DeserializeMessage(remotingStream, callMessage, remotingVersion);
                        }
                        catch (System.Exception)
                        {
                        }

                        // It is valid to receive SYRITIA_COM_ERROR_CONNECTION_TO_SERVER_CLOSED_CLIENTSIDE without message. 
                        // If we have caught an exeption, or we have messages with empty exception we throw the original
                        // exception 'SYRITIA_COM_ERROR_CONNECTION_TO_SERVER_CLOSED_CLIENTSIDE'. Otherwise we throw the
                        // exception received from the server

                        if (response == null || response.Exception == null)
                            throw;

                        result = response;
                    }
                }
                else
                {
                    result = new ResponseMessage(new CommonRemotingFatalException("Communication error - connection already closed."), callMessage);
                }
            }
            catch (CommonRemotingException ex)
            {
                return new ResponseMessage(ex, callMessage);
            }
            catch (IOException ex)
            {
                // Server has probably forced the conneciton to be closed 

                return new ResponseMessage(new CommonRemotingFatalException("Communication error - no data from server.", ex), callMessage);
            }
            catch (SocketException ex)
            {
                // Server has probably forced the conneciton to be closed 

                return new ResponseMessage(new CommonRemotingFatalException("Communication error - no data from server.", ex), callMessage);
            }
            catch (Exception ex)
            {
                return new ResponseMessage(new CommonRemotingFatalException("Communication error - internal error.", ex), callMessage);
            }

            return result;
        }

        #endregion Methods
    }
}
