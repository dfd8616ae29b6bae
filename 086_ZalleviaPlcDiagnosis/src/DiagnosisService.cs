using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Reads the PLC's diagnosis detail messages through the online device of the diagnosis
    /// connector's host: one service per message index (a UDINT in data tag 0), answered with the
    /// message (Constants.DIAGD_MESSAGE_SIZE bytes in data tag 0) or with no data after the last.
    /// </summary>
    public class DiagnosisService
    {
        public const int SERVICE_GROUP = 0x14;
        public const int READ_DIAGNOSIS_DETAIL = 1;

        private readonly IConnectorEditorFrame connectorEditorFrame;
        private readonly int connectorId;

        public DiagnosisService(IConnectorEditorFrame connectorEditorFrame, int connectorId)
        {
            this.connectorEditorFrame = connectorEditorFrame;
            this.connectorId = connectorId;
        }

        /// <summary>
        /// The messages in the PLC's order; null when the PLC could not be reached.
        /// </summary>
        public List<DiagDetailVM> ReadMessages()
        {
            IConnector connector = connectorEditorFrame.GetConnector(connectorId, false);
            if (connector == null)
                return null;
            IOnlineDevice device = SystemInstances.OnlineMgr.CreateOnlineDevice(connector.GetHost().MetaObject.ObjectGuid);
            bool wasConnected = device.IsConnected;
            try
            {
                if (!wasConnected)
                    device.Connect();
                List<DiagDetailVM> messages = new List<DiagDetailVM>();
                for (uint index = 0; ; index++)
                {
                    ITaggedServiceWriter service = device.CreateService(SERVICE_GROUP, READ_DIAGNOSIS_DETAIL);
                    service.AddDataTag(0, ContentAlignment.Align40).Write(index);
                    IServiceTagReader reply = device.ExecuteService(service).FirstOrDefault(t => t.IsDataTag && t.TagId == 0);
                    byte[] data = reply == null ? new byte[0] : reply.ReadBytes();
                    if (data.Length != Constants.DIAGD_MESSAGE_SIZE)
                        return messages;
                    messages.Add(new DiagDetailVM(data));
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (!wasConnected && device.IsConnected)
                    device.Disconnect();
            }
        }
    }
}
