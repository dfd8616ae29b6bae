/*
 * Sends text commands to a module through the online connection of the device hosting its
 * connector. A connector is bound at construction, and Connect creates and connects the online
 * device for the host object. Send then packs module type, instance and ASCII command into one
 * service request and reads the text reply. Send fails until Connect has succeeded, and each reply
 * or exception it catches is reported through CommandSent.
 */
using Zallevia.CPX.CI;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using System;
using System.Text;
using _3S.CoDeSys.DeviceEditor;
using System.Windows.Forms;
using Zallevia.CPX.Control;
using Zallevia.DeviceEditorCPX.Messages;
using _3S.CoDeSys.Core.Messages;
using Zallevia.DeviceEditorCPX.Resources;

namespace Zallevia.DeviceEditorCPX
{
    public partial class ServiceCIConnection : ICIConnection
    {
        /// <summary>
        /// Passed together to CreateService in Send to identify the request.
        /// </summary>
        private const int SERVICE_GROUP = 991;
        private const int CI_COMMAND = 991;

        private IConnector5 connector = null;
        private IOnlineDevice device = null;

        public event CommandSentEventHandler CommandSent;

        public ServiceCIConnection(IConnectorEditorFrame connectorEditorFrame, int connectorId)
        {
            // The as cast leaves connector null if the result is not an IConnector5, and Connect
            // then reports CanNotOpenConnector.
            connector = connectorEditorFrame.GetConnector(connectorId, false) as IConnector5;
        }

        public ServiceCIConnection(IConnector5 connector)
        {
            this.connector = connector;
        }

        public bool Connect()
        {
            if (connector == null)
            {
                CPXMessage.PostMessage(Severity.Error, PluginStrings.CanNotOpenConnector);
                return false;
            }

            // The online device is created for the connector's host object; an empty GUID returns
            // false without posting a message.
            Guid masterGuid = connector.GetHost().MetaObject.ObjectGuid;
            if (masterGuid == Guid.Empty)
            {
                return false;
            }

            // device is kept even when Connect throws, which is why Send checks IsConnected and
            // not only null.
            device = SystemInstances.OnlineMgr.CreateOnlineDevice(masterGuid);
            try
            {
                device.Connect();
            }
            catch (Exception e)
            {
                CPXMessage.PostMessage(Severity.Error, PluginStrings.ConnectionError + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nicht verwenden! Die CODESYS3 API verwaltet die Connections selbst.
        /// </summary>
        public void Disconnect()
        {
            if (device != null && device.IsConnected)
            {
                device.Disconnect();
            }
        }

        public bool Send(string command, out string result)
        {
            result = "";

            if (device == null || !device.IsConnected)
            {
                return false;
            }

            // Service schreiben
            ITaggedServiceWriter service = device.CreateService(SERVICE_GROUP, CI_COMMAND);

            // Payload order is module type, instance, ASCII command, then fill bytes of value 0 up
            // to the alignment of data tag 0.
            IDataNodeWriter dataNode = service.AddDataTag(0, ContentAlignment.Align40);
            uint instance = GetModuleInstance(connector.GetHost());
            dataNode.Write(Convert.ToUInt32(connector.ModuleType));
            dataNode.Write(Convert.ToUInt32(instance));
            dataNode.Write(command, Encoding.ASCII);
            dataNode.AlignWithFillByte(0);

            try
            {
                foreach (IServiceTagReader tag in device.ExecuteService(service))
                {
                    if (tag.IsDataTag && tag.TagId == 0)
                    {
                        byte[] response = tag.ReadBytes();
                        // The first data tag with id 0 is the reply; leading = characters and
                        // trailing NULs are stripped, so =OK\0\0 becomes OK.
                        result = Encoding.ASCII.GetString(response).TrimStart("=".ToCharArray()).TrimEnd('\0');
                        if (CommandSent != null)
                        {
                            CommandSent(this, new ComandSentEventArgs() { Command = command, Answer = result });
                        }
                        return true;
                    }
                }
            }

            catch (Exception e)
            {
                // Errors are posted as messages and passed to CommandSent as the answer; a reply
                // without data tag 0 returns false and raises no event.
                CPXMessage.PostMessage(Severity.Error, e.Message);
                if (CommandSent != null)
                {
                    CommandSent(this, new ComandSentEventArgs() { Command = command, Answer = e.Message });
                }
            }

            return false;
        }
    }
}
