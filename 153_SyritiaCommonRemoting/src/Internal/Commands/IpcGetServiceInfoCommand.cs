/*
 * Asks for IPC service information for a service of a provider that is already identified by a
 * handle. The handle goes into the request header and the service name into the body as
 * zero-terminated UTF-8. The confirmation body is a 16-bit port followed by the application name,
 * whose size is worked out from the header's DataLength.
 */
using System.IO;
using System.Text;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class IpcGetServiceInfoCommand : RemotingCommandBase
    {
        #region Private members

        private short serviceProviderHandle;
        private string serviceName;
        private IpcServiceInfo serviceInfo;

        #endregion // Private members

        #region Constructor

        internal IpcGetServiceInfoCommand(short serviceProviderHandle, string serviceName)
        {
            this.serviceProviderHandle = serviceProviderHandle;
            this.serviceName = serviceName;
        }
        #endregion // Constructor

        #region Commands

        internal short ServiceProviderHandle
        {
            get { return serviceProviderHandle; }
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
            header.CommandType = CommandType.IpcGetServiceInfoRequest;
            // The UTF-8 bytes of the name plus the terminator.
            header.DataLength = (short)(Encoding.UTF8.GetByteCount(serviceName) + 1);
            // The provider handle is sent in the header, not the body, so it is not counted in
            // DataLength.
            header.ServiceProviderHandle = serviceProviderHandle;
            CommandHeader.Write(header, writer, true);
            writer.Write(Encoding.UTF8.GetBytes(serviceName));
            writer.Write((byte)0);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader recvHeader;
            recvHeader = new CommandHeader();

            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.IpcGetServiceInfoConfirmation, ref recvHeader))
            {
                BinaryReader reader = new BinaryReader(stream);
                ushort port = reader.ReadUInt16();
                // DataLength covers the 2-byte port and the terminated name; a DataLength of 7
                // gives a 5-byte read, of which 4 bytes are decoded and the terminator is dropped.
                int length = recvHeader.DataLength - 2;
                // The name is decoded with Encoding.Default, not the UTF-8 used for the request. A
                // DataLength of 2 gives a count of -1, and GetString then throws.
                string appName = Encoding.Default.GetString(reader.ReadBytes(length), 0, length - 1);
                this.serviceInfo = new IpcServiceInfo(appName, port);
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

    } // class IpcGetServiceInfoCommand

} // namespace Syritia.CommonRemoting.Internal.Commands
