/*
 * Asks for IPC service information by provider name and service name rather than by handle.
 * SendRequest writes an IpcGetServiceInfo5Request header and then both names through
 * WriteStringRaw, provider name first. ReceiveReponse reads a 16-bit port and an application name
 * from the confirmation body into the IpcServiceInfo that ServiceInfo exposes.
 */
using System.IO;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class IpcGetServiceInfo5Command : RemotingCommandBase
    {
        #region Private members

        private string serviceProviderName;
        private string serviceName;
        /// <summary>
        /// This is null until a confirmation has been read; an error reply that ReadError2 accepts
        /// leaves it null.
        /// </summary>
        private IpcServiceInfo serviceInfo;

        #endregion // Private members

        #region Constructor

        internal IpcGetServiceInfo5Command(string serviceProvidername, string serviceName)
        {
            this.serviceProviderName = serviceProvidername;
            this.serviceName = serviceName;
        }
        #endregion // Constructor

        #region Commands

        internal string ServiceProvidername
        {
            get { return serviceProviderName; }
        }

        internal string ServiceName
        {
            get { return serviceName; }
        }

        internal IpcServiceInfo ServiceInfo
        {
            get { return serviceInfo; }
        }

        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            // write send header
            header.CommandType = CommandType.IpcGetServiceInfo5Request;
            // Four bytes on top of the two terminated UTF-8 strings; "P" and "S" give 4 + 2 + 2 = 8.
            header.DataLength = (short)(4 + (System.Text.Encoding.UTF8.GetByteCount(serviceName) + 1) + (System.Text.Encoding.UTF8.GetByteCount(serviceProviderName) + 1));
            CommandHeader.Write(header, writer, true);
            // The provider name goes first in the body; the order of the terms in the DataLength
            // sum has no effect on the length.
            RemotingFormatter.WriteStringRaw(writer, this.serviceProviderName);
            RemotingFormatter.WriteStringRaw(writer, this.serviceName);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader recvHeader;
            recvHeader = new CommandHeader();

            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.IpcGetServiceInfo5Confirmation, ref recvHeader))
            {
                // The reader is left undisposed, because disposing a BinaryReader closes the
                // underlying stream, which Execute still reads for the datagram end.
                BinaryReader reader = new BinaryReader(stream);
                // The port comes before the name in the body, and the ushort fits the int
                // LocalTcpPort without loss.
                ushort localTcpPort = reader.ReadUInt16();
                string applicationName;
                RemotingFormatter.ReadStringRaw(reader, out applicationName);
                this.serviceInfo = new IpcServiceInfo(applicationName, localTcpPort);
            }
            else
            {
                CommonRemotingException internalException;
                internalException = null;
                if (!RemotingFormatter.ReadError2(stream, out internalException))
                {
                    throw internalException;
                }
            }

            return true;
        }

        #endregion // Commands

    } // class IpcGetServiceInfo5Command

} // namespace Syritia.CommonRemoting.Internal.Commands
