/*
 * Sends one remote call over a RemotingStream and reads back its response. The call is serialized
 * into memory, written to the stream and flushed, and then the response and a closing datagram end
 * tag are read. A fatal ConnectionClosed error may still be followed by a server message that
 * carries its own exception, so the code tries to read one more message before giving up. Every
 * failure is caught and returned as a ResponseMessage that holds a CommonRemotingFatalException or
 * the caught CommonRemotingException, so callers receive a message rather than an exception.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Syritia.CommonRemoting;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Client formatter that sends each request as one buffered block and expects an explicit
    /// datagram end tag after each response.
    /// </summary>
    internal class ClientFormatter2Sink : IClientFormatterSink
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor. A null value makes each call return a "connection already
        /// closed" response without any I/O.
        /// </summary>
        private RemotingStream remotingStream;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ClientFormatter2Sink class.
        /// </summary>
        public ClientFormatter2Sink(RemotingStream stream)
        {
            this.remotingStream = stream;
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc/>
        public ResponseMessage SyncedProcessMessage(CallMessage callMessage, short methodHandle, short serviceHandle, short serviceProviderHandle)
        {
            bool bReadedResponse;
            ResponseMessage result;
            try
            {
                if (remotingStream != null)
                {
                    ResponseMessage response;
                    try
                    {
                        // Transmit message

                        using (MemoryStream stream = new MemoryStream(1024))
                        {
                            // Serializing into a MemoryStream first lets the whole request reach
                            // remotingStream in a single Write call.
                            RemotingFormatter2.SerializeMessage(methodHandle, serviceHandle, serviceProviderHandle, callMessage, stream);
                            // GetBuffer returns the backing array, which can be longer than the
                            // bytes written, so Position is used as the byte count.
                            remotingStream.Write(stream.GetBuffer(), 0, (int)stream.Position);
                            remotingStream.Flush(true);
                        }

                        // Receive response

                        response = RemotingFormatter2.DeserializeMessage(remotingStream, callMessage);
                        // The response must be followed by the datagram end tag. Without it, a
                        // ProtocolViolation fatal exception is thrown, and the handler below
                        // rethrows it because its error code is not ConnectionClosed.
                        bReadedResponse = remotingStream.ReadDatagramEnd();
                        if (!bReadedResponse)
                        {
                            // Protocol violation  - datagram end expected

                            throw new CommonRemotingFatalException(CommonRemotingError.ProtocolViolation, "Protocol violation - missing datagram end tag in response");
                        }
                        result = response;
                    }
                    catch (CommonRemotingFatalException ex)
                    {
                        // check if Server has send SYRITIA_COM_ERROR_CONNECTION_TO_SERVER_CLOSED_CLIENTSIDE

                        if (ex.CommunicationError != (long)CommonRemotingError.ConnectionClosed)
                            throw;

                        // A ConnectionClosed error may be followed by one more message from the
                        // server. Any failure while reading that message is swallowed, so the
                        // original exception can be rethrown instead.
                        response = null;
                        try
                        {
                            response = RemotingFormatter2.DeserializeMessage(remotingStream, callMessage);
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

                        // The server's message carries its own exception, which takes priority
                        // over the local ConnectionClosed error.
                        result = response;
                    }
                }
                else
                {
                    // With no stream there is nothing to send, so a fatal error is reported as the
                    // response instead of being thrown.
                    result = new ResponseMessage(new CommonRemotingFatalException("Communication error - connection already closed."), callMessage);
                }
            }
            catch (CommonRemotingException ex)
            {
                // The handlers end with a catch for Exception, so this method always returns a
                // ResponseMessage to its caller. Rethrows from the inner handler end up here too.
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

            // Reached on a normal reply, on a server-supplied exception after ConnectionClosed, or
            // when the stream is null.
            return result;
        }

        #endregion Methods
    }
}
