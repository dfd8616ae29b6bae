/*
 * Client-side sink that sends one call over a remoting stream and reads the matching reply
 * synchronously. The call is serialized into a memory buffer, written to the stream in one piece
 * and flushed. The response is then deserialized from the same stream and the trailing datagram
 * end tag is checked. Failures during the exchange are not thrown to the caller but returned as a
 * ResponseMessage that carries an exception.
 */
using System;
using System.IO;
using Syritia.CommonRemoting;

namespace Syritia.CommonRemoting.Internal
{
    internal class ClientFormatter1Sink : IClientFormatterSink
    {
        /// <summary>
        /// When this is null, every call returns a connection-closed error response without
        /// touching the stream.
        /// </summary>
        private RemotingStream remotingStream;

        public ClientFormatter1Sink(RemotingStream stream)
        {
            this.remotingStream = stream;
        }

        /// <summary>
        /// Process the message synchronous.
        /// </summary>
        /// <param name="callMessage">CallMessage that have to be processed.</param>
        /// <param name="methodHandle">Method handle.</param>
        /// <param name="serviceHandle">Service Type handle.</param>
        /// <returns>A ResponseMessage with ReturnValue, OutgoingParameters and MethodReturnMessageFlag.</returns>
        public ResponseMessage SyncedProcessMessage(CallMessage callMessage, 
                                                    short methodHandle, short serviceHandle,
                                                    short serviceProviderHandle)
        {
            ResponseMessage result;

            try
            {
                if (this.remotingStream != null)
                {

                    // Serializing into a buffer first lets the stream receive the whole request in
                    // a single Write; 1024 is only the starting capacity.
                    using (MemoryStream buffer = new MemoryStream(1024))
                    {
                        RemotingFormatter1.SerializeMessage(serviceHandle, serviceProviderHandle,
                                                            callMessage, buffer);
                        
                        // GetBuffer returns the whole internal array, which can be longer than the
                        // data, so Position (the end of what was written) bounds the length.
                        this.remotingStream.Write(buffer.GetBuffer(), 0, (int)buffer.Position);
                        this.remotingStream.Flush(true);
                    }

                    result = RemotingFormatter1.DeserializeMessage(this.remotingStream, callMessage);
                    // A reply that parses but is not followed by the end tag counts as a fatal
                    // protocol violation; the throw is caught below and turned into a response.
                    if (!this.remotingStream.ReadDatagramEnd())
                        throw new CommonRemotingFatalException(CommonRemotingError.ProtocolViolation,
                                                               "Protocol violation - missing datagram end tag in response");
                }
                else
                    result = new ResponseMessage(new CommonRemotingFatalException(
                                                     "Communication error - connection already closed."), callMessage);
            }
            catch (CommonRemotingException ex)
            {
                // Remoting exceptions are passed back as they are, while the handlers below wrap
                // their exception in a fatal one whose message names the kind of failure.
                result = new ResponseMessage(ex, callMessage);
            }
            catch (IOException ex)
            {
                result = new ResponseMessage(new CommonRemotingFatalException(
                    "Communication error - no data from server.", ex), callMessage);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                result = new ResponseMessage(new CommonRemotingFatalException(
                    "Communication error - no data from server.", ex), callMessage);
            }
            catch (Exception ex)
            {
                // Catches everything else, so no exception from the exchange escapes this method.
                result = new ResponseMessage(new CommonRemotingFatalException(
                    "Communication error - internal error.", ex), callMessage);
            }

            return result;
        }
    }
}
