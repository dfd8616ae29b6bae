/*
 * Resolves a service name to a service handle. On version 1 the request and the reply both go
 * through RemotingFormatter1. Later versions send a header followed by the name as null-terminated
 * UTF-8 and expect a GetServiceConfirmation header that carries the handle. A failed lookup does
 * not throw: ServiceHandle stays 0 and the server's error code is stored in LastErrorCode, which
 * ConnectCommand inspects to detect version 1 servers.
 */
using System;
using System.IO;
using System.Text;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class GetServiceCommand : RemotingCommandBase
    {
        #region Class Members
        private string serviceName;
        private short serviceHandle;
        private int lastErrorCode;
        #endregion

        #region Class Logic
        internal GetServiceCommand(String serviceName)
        {
            this.serviceName = serviceName;
            serviceHandle = 0;
            lastErrorCode = 0;
        }

        internal short ServiceHandle
        {
            get
            {
                return serviceHandle;
            }
        }

        internal int LastErrorCode
        {
            get
            {
                return lastErrorCode;
            }
        }
        #endregion

        #region Framework Logic
        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            // The request branch tests the header's version, while the reply branch tests the
            // stream's version; ConnectCommand sets the stream version before it executes this
            // command.
            if (header.Version == (int)RemotingVersion.Version1)
            {
                RemotingFormatter1.SerializeGetServiceRequest(writer, serviceName, ref header);
            }
            else
            {
                header.CommandType = CommandType.GetServiceRequest;
                // The length counts the UTF-8 bytes of the name plus the terminator.
                byte[] nameBytes = Encoding.UTF8.GetBytes(serviceName);
                header.DataLength = (Int16)(nameBytes.Length + 1);

                CommandHeader.Write(header, writer, true);

                writer.Write(nameBytes);
                writer.Write((byte)0);
            }
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            if (stream.RemotingVersion == RemotingVersion.Version1)
            {
                serviceHandle = RemotingFormatter1.DeserializeGetServiceResponse(stream);
            }
            else
            {
                CommandHeader hdr = new CommandHeader();

                if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.GetServiceConfirmation, ref hdr))
                {
                    serviceHandle = hdr.ServiceHandle;
                }
                else
                {
                    UInt32 errorcode = 0;
                    string errordescription = null;

                    // ReadError1 fills in both the code and the description, but only the code is
                    // kept. It is cast to int, so codes above Int32.MaxValue become negative.
                    RemotingFormatter.ReadError1(stream, hdr, ref errorcode, ref errordescription);

                    lastErrorCode = (int)errorcode;
                }
            }

            return true;
        }
        #endregion
    }
}
