/*
 * Writes an invoke request and reads its reply, both through a RemotingStream. SerializeMessage
 * builds the header in memory and passes it to the stream in one Write, then writes the parameters
 * and the data-tag end marker, and finally the datagram end through Flush(true).
 * DeserializeMessage reads the reply through the same stream, so datagram length prefixes are
 * removed as it reads. It turns a confirmation or an error packet into a ResponseMessage. Both
 * methods depend on HasDatagramming and HasDataTagging already being set on the stream, as
 * ConnectRemoting does.
 */
using System;
using System.IO;

namespace Syritia.CommonRemoting.Internal
{
    static internal class RemotingFormatter4
    {
        static internal void SerializeMessage(short methodHandle, short serviceHandle, short serviceProviderHandle, CallMessage callMessage, RemotingStream stream,
                        RemotingVersion remotingVersion)
        {
            {
                // Building the header in a MemoryStream lets it reach RemotingStream.Write in a
                // single call, which under datagramming becomes one length-prefixed datagram.
                // GetBuffer returns the whole backing array, so Position limits the copy to the
                // bytes actually written.
                using (var memoryStream = new MemoryStream(1024))
                {
                    CommandHeader.Write(new CommandHeader
                    {
                        HasDatagramming = stream.HasDatagramming,
                        HasDataTagging = stream.HasDataTagging,
                        Version = (byte)remotingVersion,
                        CommandType = CommandType.InvokeRequest,
                        DataLength = 0,
                        ServiceHandle = serviceHandle,
                        ServiceProviderHandle = serviceProviderHandle,
                        MethodHandle = methodHandle
                    }, new BinaryWriter(memoryStream), stream.AuthenticationToken);
                    stream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Position);
                }

                // Parameters are written straight to the stream only when datagramming is off and
                // the call carries a send stream. In every other case they are buffered first, so
                // they arrive as one Write and therefore as one datagram.
                if (!stream.HasDatagramming && callMessage.HasSendStream)
                {
                    RemotingFormatter.SerializeParameters(callMessage, remotingVersion, stream.HasDataTagging, stream);
                }
                else
                {
                    using (var buffer = RemotingFormatter.SerializeParametersBuffered(callMessage, remotingVersion, stream.HasDataTagging))
                    {
                        stream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
                    }
                }
                stream.WriteDataTagEnd();
            }
            // Flush(true) appends the datagram end tag, but only under datagramming, and then
            // flushes.
            stream.Flush(true);
        }

        static internal ResponseMessage DeserializeMessage(RemotingStream stream, CallMessage callMessage, RemotingVersion remotingVersion)
        {
            ResponseMessage retMessage = null;

            {
                // The reader is never disposed, because disposing a BinaryReader by default also
                // closes the stream it wraps.
                BinaryReader reader = new BinaryReader(stream);

                CommandHeader header = CommandHeader.Read(reader);

                // Extra header bytes are read and discarded so that the payload starts at the
                // right offset.
                if (header.AdditionalHeaderSize > 0)
                {
                    reader.ReadBytes((int)header.AdditionalHeaderSize);
                }

                // A reply that claims a newer version than the one in use is fatal; an equal or
                // older version is accepted.
                if (header.Version > (byte)remotingVersion)
                {
                    throw new CommonRemotingFatalException("Invalid communication protocol version of the server) " + header.Version.ToString(System.Globalization.CultureInfo.CurrentCulture));
                }

                switch (header.CommandType)
                {
                    case CommandType.InvokeConfirmation:
                        retMessage = RemotingFormatter.DeserializeReturnValues(callMessage, reader, remotingVersion, stream.HasDataTagging);

                        if (stream.HasDataTagging)
                        {
                            RemotingFormatter.ReadEndDataTag(reader, remotingVersion);
                        }

                        if (!stream.ReadDatagramEnd())
                        {
                            throw new CommonRemotingFatalException("Protocol violation - missing datagram end tag in response");
                        }

                        break;
                    case CommandType.Error:
                        CommonRemotingException ex = null;

                        // The end markers are consumed only when ReadError2 returns true. Either
                        // way the exception is wrapped in a ResponseMessage, so the caller
                        // receives a response instead of a throw.
                        if (RemotingFormatter.ReadError2(stream, out ex))
                        {
                            if (stream.HasDataTagging)
                            {
                                RemotingFormatter.ReadEndDataTag(reader, remotingVersion);
                            }

                            if (!stream.ReadDatagramEnd())
                            {
                                throw new CommonRemotingFatalException("Protocol violation - missing datagram end tag in response");
                            }
                        }

                        retMessage = new ResponseMessage(ex, callMessage);
                        break;
                    // Any packet type other than a confirmation or an error is fatal.
                    default:
                        throw new CommonRemotingFatalException("Protocol violation - invalid packet type in response");

                }
            }

            return retMessage;
        }
    }
}
