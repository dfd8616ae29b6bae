/*
 * Runs one request/response exchange for a command. Execute prepares a header from the stream's
 * protocol settings, lets the subclass's SendRequest fill in its fields and write header and body
 * into a memory buffer, and sends that buffer in one write. It then calls ReceiveReponse and
 * requires a datagram end marker. Passing a syncRoot serializes the whole exchange across threads
 * that share the stream. A CommonRemotingException is rethrown unchanged, and other failures are
 * wrapped in a CommonRemotingFatalException.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal abstract class RemotingCommandBase
    {
        protected internal abstract void SendRequest(
            BinaryWriter writer, ref CommandHeader header);

        protected internal abstract bool ReceiveReponse(RemotingStream stream);

        internal virtual void Execute(RemotingStream stream, object syncRoot)
        {
            if (stream == null)
            {
                throw new CommonRemotingFatalException("Communication error - connection already closed.");
            }

            try
            {
                CommandHeader sendHeader;
                sendHeader = new CommandHeader();
                // Subclasses receive these three fields already set and add the command-specific
                // ones, such as CommandType and DataLength.
                sendHeader.Version = (byte)stream.RemotingVersion;

                // test if the connection supports datagramming and data tagging
                sendHeader.HasDatagramming = stream.HasDatagramming;
                sendHeader.HasDataTagging = stream.HasDataTagging;

                // The 1024 is only an initial capacity; the memory stream grows for larger
                // requests.
                using (MemoryStream sendStream = new MemoryStream(1024))
                {
                    using (BinaryWriter writer = new BinaryWriter(sendStream))
                    {
                        // construct the send message
                        if (syncRoot == null)
                        {
                            this.SendRequest(writer, ref sendHeader);
                            writer.Flush();
                            // GetBuffer returns the whole backing array, which can be longer than
                            // the written data, so the count is taken from Position.
                            stream.Write(sendStream.GetBuffer(), 0, (int)sendStream.Position);
                            stream.Flush(true);
                            this.ReceiveReponse(stream);
                            // On this path the end marker is checked whatever ReceiveReponse
                            // returned.
                            if (stream.ReadDatagramEnd() == false)
                            {
                                // no datagramming tag
                                throw new CommonRemotingFatalException("Protocol violation - missing datagram end tag in response");
                            }
                        }
                        else
                        {
                            // Holding the lock from the send through the end-marker read keeps
                            // another exchange on the same stream from interleaving with this one.
                            lock (syncRoot)
                            {
                                this.SendRequest(writer, ref sendHeader);
                                writer.Flush();

                                stream.Write(sendStream.GetBuffer(), 0, (int)sendStream.Position);
                                stream.Flush(true);

                                // Here the end marker is read only when ReceiveReponse returns
                                // true.
                                if ((this.ReceiveReponse(stream) == true)
                                    && (stream.ReadDatagramEnd() == false))
                                {
                                    // no datagramming tag
                                    throw new CommonRemotingFatalException("Protocol violation - missing datagram end tag in response");
                                }
                            }
                        }
                    }
                }
            }
            catch (CommonRemotingException)
            {
                // just rethrow the CommonRemotingException
                throw;
            }
            catch (IOException ex)
            {
                // in the case of an IOException, assume we have
                // no valid exchange partner.
                throw new CommonRemotingFatalException("Communication error - no data from server.", ex);
            }
            catch (SocketException ex)
            {
                // in the case of an SocketException, assume we have
                // no valid exchange partner.
                throw new CommonRemotingFatalException("Communication error - no data from server.", ex);
            }
            catch (Exception exGeneral)
            {
                // In the case of an unexpected exception, assume an internal
                // error in the remoting client. This will be passed to the caller.
                throw new CommonRemotingFatalException("Communication error - internal error.", exGeneral);
            }
        }
    }
}
