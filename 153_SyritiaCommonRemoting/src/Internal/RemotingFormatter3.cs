/*
 * Sends a method call and reads its reply over a RemotingStream for a protocol version the caller
 * chooses. The header is built in its own buffer and written ahead of the parameter block, then
 * the stream is flushed with Flush(true). The reply must be one header, an optional additional
 * header that is skipped, a body decoded by RemotingFormatter, and a datagram end tag.
 */
using System; 
using System.IO;
using System.Globalization;
using System.Security.Permissions;


namespace Syritia.CommonRemoting.Internal
{
    internal static class RemotingFormatter3
    {
        /// <summary>
        /// Serializes call message to remoting stream
        /// </summary>
        /// <param name="methodHandle">method handle</param>
        /// <param name="serviceHandle">service handle</param>
        /// <param name="serviceProviderHandle">service provider handle</param>
        /// <param name="callMessage">method call message</param>
        /// <param name="stream">output remoting stream</param>
        /// <param name="remotingVersion">remoting version</param>
        internal static void SerializeMessage(short methodHandle, short serviceHandle, short serviceProviderHandle, CallMessage callMessage, RemotingStream stream, RemotingVersion remotingVersion)
        {
            MemoryStream serializedDataBuffer = new MemoryStream(1024);
            CommandHeader header = new CommandHeader();

            // The header copies the stream's datagramming setting and carries the requested
            // version.
            header.HasDatagramming = stream.HasDatagramming;
            header.Version = (byte)remotingVersion;
            header.CommandType = CommandType.InvokeRequest;
            header.DataLength = 0;
            header.ServiceHandle = serviceHandle;
            header.ServiceProviderHandle = serviceProviderHandle;
            header.MethodHandle = methodHandle;
            // Writing the header to its own buffer first lets it reach the stream in one Write
            // call.
            CommandHeader.Write(header, new BinaryWriter(serializedDataBuffer), true);
            stream.Write(serializedDataBuffer.GetBuffer(), 0, (int)serializedDataBuffer.Position);
            serializedDataBuffer.Dispose();
            using (MemoryStream ms = RemotingFormatter.SerializeParametersBuffered(callMessage, remotingVersion, false))
            {
                // Only the first Position bytes of the parameter buffer are written.
                stream.Write(ms.GetBuffer(), 0, (int)ms.Position);
            }
            stream.Flush(true);
        }

        /// <summary>
        /// read remoting response using remoting stream
        /// </summary>
        /// <param name="stream">remoting stream</param>
        /// <param name="message">method call message</param>
        /// <param name="remotingVersion">remoting version</param>
        /// <returns>response message</returns>
        internal static ResponseMessage DeserializeMessage(RemotingStream stream, CallMessage message, RemotingVersion remotingVersion)
        {
            CommandHeader header = new CommandHeader();
            ResponseMessage retVal = null;
            BinaryReader br = new BinaryReader(stream);

            // Get command header
            header = CommandHeader.Read(br);
            // read additional header if exist
            if(header.AdditionalHeaderSize > 0)
            {
                br.ReadBytes((int)header.AdditionalHeaderSize); 
            }

            // Servers at the requested version or lower are accepted; only a higher version is
            // rejected.
            if (header.Version > (int)remotingVersion)
            {
                throw new CommonRemotingFatalException("Invalid communication protocol version of the server: " + String.Format(CultureInfo.CurrentCulture, "{0}", header.Version));
            }

            {
                switch (header.CommandType)
                {
                    case CommandType.InvokeConfirmation:
                        retVal = RemotingFormatter.DeserializeReturnValues(message, br, remotingVersion, false);
                        break;
                    case CommandType.Error:
                        CommonRemotingException cre = null;
                        // Server errors are returned inside the ResponseMessage rather than
                        // thrown.
                        RemotingFormatter.ReadError2(stream, out cre);
                        retVal = new ResponseMessage(cre, message);
                        break;
                    default:
                        throw new CommonRemotingFatalException("Protocol violation - invalid packet type in response");
                }
                // The end tag is checked after the body is decoded, for confirmations and errors
                // alike; without it the reply is a fatal protocol error.
                if (!stream.ReadDatagramEnd())
                {
                    throw new CommonRemotingFatalException("Protocol violation - missing datagram end tag in response");
                }
            }

            return retVal;
        }
    }
}
