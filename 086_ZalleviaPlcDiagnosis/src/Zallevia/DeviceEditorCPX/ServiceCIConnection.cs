/*
 * Sends text commands to a device over the online service channel and returns the text reply.
 * Connect creates an online device for the object hosting the connector and connects it; Send
 * packs the module type, the host's instance number and the command into one data tag, runs the
 * service and reads the reply from the tag with id 0; Disconnect closes the link. Send returns
 * false unless a created device reports it is connected, so callers wrap their sends between
 * Connect and Disconnect. CommandSent reports each command with its answer or the exception
 * message.
 */
using System;
using System.Text;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.CI;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.DeviceEditorCPX
{
    /// <summary>
    /// CI connection over the online service channel
    /// </summary>
    public partial class ServiceCIConnection : ICIConnection
    {
        // service Group
        private const int SERVICE_GROUP = 991;
        // CiCommand
        private const int CI_COMMAND = 991;

        private IConnector5 connector;
        private IOnlineDevice device;

        /// <summary>
        /// A command Sent event
        /// </summary>
        public event CommandSentEventHandler CommandSent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectorEditorFrame"></param>
        /// <param name="connectorId"></param>
        public ServiceCIConnection(IConnectorEditorFrame connectorEditorFrame, int connectorId)
        {
            // The as cast gives null when the connector is not an IConnector5; Connect then
            // returns false.
            connector = connectorEditorFrame.GetConnector(connectorId, false) as IConnector5;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceCIConnection(IConnector5 connector)
        {
            this.connector = connector;
        }

        /// <summary>
        /// Starts connection
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            if (connector == null)
                return false;
            // An empty GUID means no host object, so no online device is created.
            var deviceObjectGuid = connector.GetHost().MetaObject.ObjectGuid;
            if (deviceObjectGuid.Equals(Guid.Empty))
                return false;

            // The device is assigned before connecting, so after a failed connect it still holds
            // the unconnected device and Send rejects it through IsConnected.
            device = SystemInstances.OnlineMgr.CreateOnlineDevice(deviceObjectGuid);
            try
            {
                device.Connect();
            }
            catch (Exception)
            {
                // Any connect exception becomes false and its message is not kept.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes connection
        /// </summary>
        public void Disconnect()
        {
            // Does nothing when Connect never created a device or the device is not connected.
            if (device != null && device.IsConnected)
                device.Disconnect();
        }

        /// <summary>
        /// Sends command to device and return result
        /// </summary>
        /// <param name="command"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool Send(string command, out string result)
        {
            // Result stays empty on every failing path.
            result = "";

            if (device == null || !device.IsConnected)
                return false;

            var csw = device.CreateService(SERVICE_GROUP, CI_COMMAND);
            // Request tag id 0 matches the reply tag id checked below.
            var commandBuffer = csw.AddDataTag(0, _3S.CoDeSys.Core.Online.ContentAlignment.Align40);
            uint instNr = GetModuleInstance(connector.GetHost());
            // Payload order: module type as 32-bit value, instance number as 32-bit value, ASCII
            // command, then zero bytes to the alignment.
            commandBuffer.Write(Convert.ToUInt32(connector.ModuleType));  // sub type (module number)
            commandBuffer.Write(Convert.ToUInt32(instNr));                // instance number
            commandBuffer.Write(command, Encoding.ASCII);                 // command string
            commandBuffer.AlignWithFillByte(0);

            try
            {
                var serviceReaders = device.ExecuteService(csw);
                // Only the first data tag with id 0 is used; with none, no event fires and false
                // is returned.
                foreach (var srBase in serviceReaders)
                {
                    if (srBase.IsDataTag && srBase.TagId == 0)
                    {
                        byte[] binResult = srBase.ReadBytes();
                        // Leading '=' characters and trailing NUL bytes are stripped, so the bytes
                        // "=OK\0\0" give "OK".
                        result = Encoding.ASCII.GetString(binResult).TrimStart("=".ToCharArray()).TrimEnd('\0');

                        if (CommandSent != null)
                        {
                            CommandSent(this, new ComandSentEventArgs()
                            {
                                Command = command,
                                Answer = result
                            });
                        }
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are not rethrown; the event carries the message and the method
                // returns false.
                if (CommandSent != null)
                {
                    CommandSent(this, new ComandSentEventArgs()
                    {
                        Command = command,
                        Answer = exc.Message
                    });
                }
            }
            return false;
        }
    }
}
