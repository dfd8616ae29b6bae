/*
 * Sends a method call as a version-1 command header followed by a parameter block built by
 * RemotingFormatter, and reads the matching reply from a RemotingStream. DeserializeMessage skips
 * heartbeat headers and any additional header bytes, rejects a server version other than 1, and
 * hands the body to RemotingFormatter according to the command type.
 */
using System; 
using System.IO;
using System.Globalization;

namespace Syritia.CommonRemoting.Internal
{
    internal static class RemotingFormatter2
    {
        /// <summary>
        /// Remoting protocol version
        /// </summary>
        const RemotingVersion remotingVersion = RemotingVersion.Version1; 

        /// <summary>
        /// Serializes call message to remoting stream
        /// </summary>
        /// <param name="methodHandle">method handle</param>
        /// <param name="serviceHandle">service handle</param>
        /// <param name="serviceProviderHandle">service provider handle</param>
        /// <param name="callMessage">method call message</param>
        /// <param name="stream">output remoting stream</param>
        internal static void SerializeMessage(short methodHandle, short serviceHandle, short serviceProviderHandle, CallMessage callMessage, Stream stream)
        {
            // The parameter block is encoded in full before anything is written, so an encoding
            // failure sends nothing; using disposes the buffer afterwards.
            using (MemoryStream serializedData = RemotingFormatter.SerializeParametersBuffered(callMessage, remotingVersion, false))
            {
                CommandHeader header = new CommandHeader();
                header.Version = 1;
                header.CommandType = CommandType.InvokeRequest;
                // The length field is left 0, and the body follows directly after the header.
                header.DataLength = 0;
                header.ServiceHandle = serviceHandle;
                header.ServiceProviderHandle = serviceProviderHandle;
                header.MethodHandle = methodHandle;

                BinaryWriter br = new BinaryWriter(stream);
                CommandHeader.Write(header, br, true);
                // Only the first Position bytes of the MemoryStream's internal array are sent, and
                // the writer is flushed but not disposed, so the stream stays open.
                br.Write(serializedData.GetBuffer(), 0, (int)serializedData.Position);
                br.Flush();
            }
        }

        /// <summary>
        /// read remoting response using remoting stream
        /// </summary>
        /// <param name="stream">remoting stream</param>
        /// <param name="message">method call message</param>
        /// <returns>response message</returns>
        internal static ResponseMessage DeserializeMessage(RemotingStream stream, CallMessage message)
        {
            CommandHeader header;
            ResponseMessage retVal = null;
            BinaryReader br = new BinaryReader(stream);
            do
            {
                // Get command header
                header = CommandHeader.Read(br);
                // read additional header if exist
                if(header.AdditionalHeaderSize > 0)
                {
                    // Additional header bytes are read and discarded so the body is read from
                    // right after them.
                    br.ReadBytes((int)header.AdditionalHeaderSize); 
                }

            } while (header.CommandType == CommandType.IAmAlive); // is HeartBeat ; reading loop

            if (header.Version != 1)
            {
                // Only version 1 is accepted here, checked after heartbeats have been skipped.
                throw new CommonRemotingFatalException("Invalid communication protocol version of the server: " + header.Version.ToString(CultureInfo.CurrentCulture));
            }

            {
                switch (header.CommandType)
                {
                    case CommandType.InvokeConfirmation:
                        retVal = RemotingFormatter.DeserializeReturnValues(message, br, RemotingVersion.Version1, false);
                        break;
                    case CommandType.Error:
                        CommonRemotingException cre = null;
                        // Server errors come back inside the ResponseMessage; only version and
                        // packet-type violations are thrown.
                        RemotingFormatter.ReadError2(stream, out cre);
                        retVal = new ResponseMessage(cre, message);
                        break;
                    default:
                        throw new CommonRemotingFatalException("Protocol violation - invalid packet type in response");
                }

            }

            return retVal;
        }
    }
}
