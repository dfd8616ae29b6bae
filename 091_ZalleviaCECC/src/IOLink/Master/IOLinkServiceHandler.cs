/*
 * Sends one request to an online device through service group 22 and hands the reply to the
 * request object's callback. Work stores the request and the zero-based port in fields. work then
 * connects if needed, writes a fixed header plus the request's own payload into data tag 0, and
 * starts an asynchronous call. myParameterCallback parses the response code and data and retries
 * on Busy by calling work again with the stored fields. Otherwise it disconnects and calls back.
 * Because the request lives in fields, one handler carries one request at a time.
 */
using System;
using System.Text;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Objects;
using System.Threading;
using Zallevia.CECC.IOLink.Master.Messages;

namespace Zallevia.CECC.IOLink.Master
{
    public class IOLinkServiceHandler
    {
        /// <summary>
        /// Counts Busy replies for the current request. Only Work resets it, so resends through
        /// work keep counting.
        /// </summary>
        private int retries;
        private const int MAX_RETRIES = 3;
        public const int IOLinkServiceGroup = 22;

        private IIOLinkService service;
        private IOnlineDevice device;
        private IConnectorEditorFrame connectorEditorFrame;
        private int connectorId;
        private byte port;

        /// <summary>
        /// The connector is looked up again on each connect, so nothing is fetched here.
        /// </summary>
        public IOLinkServiceHandler(IConnectorEditorFrame connectorEditorFrame, int connectorId)
        {
            this.connectorEditorFrame = connectorEditorFrame;
            this.connectorId = connectorId;
        }

        private void Connect()
        {
            var connectorEx = (IConnector3)connectorEditorFrame.GetConnector(connectorId, false);
            if (connectorEx == null)
            {
                return;
            }
            Guid deviceGuid = connectorEx.GetHost().MetaObject.ObjectGuid;
            if (deviceGuid == Guid.Empty)
            {
                return;
            }
            device = SystemInstances.OnlineMgr.CreateOnlineDevice(deviceGuid);
            try
            {
                device.Connect();
            }
            catch (Exception e)
            {
                Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, GetLocalizedString("ConnectionError") + e.Message);
            }

        }

        /// <summary>
        /// Returns true once the request is sent, not when it succeeds; the outcome arrives later
        /// through the service's callback. Clearing messages first drops those left by any earlier
        /// request.
        /// </summary>
        public bool Work(IIOLinkService service, byte port)
        {
            this.port = port;
            this.service = service;

            retries = 0;
            Messages.Message.Clear();
            return work();
        }

        /// <summary>
        /// Contains the code beeing used to send the services to the device.
        /// </summary>
        /// <returns>True if succeded</returns>
        private bool work()
        {
            // If Connect found no connector or failed, device may still be null or offline. The
            // exception that follows is caught below and reported, and the method returns false.
            if (device == null || !device.IsConnected)
            {
                Connect();
            }
            try
            {
                var actualService = service;
                var tag = device.CreateService(IOLinkServiceGroup, (int)actualService.Service);


                var dataNodeW = tag.AddDataTag(0, ContentAlignment.Align40);
                connectorEditorFrame.GetConnector(connectorId, false);

                // Header written before the payload: two 32-bit zeros, the port byte and a zero
                // byte, 10 bytes in all. The request then writes its own fields.
                dataNodeW.Write(Convert.ToUInt32(0));
                dataNodeW.Write(Convert.ToUInt32(0));
                dataNodeW.Write(Convert.ToByte(port));
                dataNodeW.Write((byte)0);
                actualService.GetService(dataNodeW);

                // Pads the tag up to its 4-byte alignment.
                dataNodeW.AlignWithFillByte((byte)0);
                // The request object rides along as the async state, so the callback knows how to
                // parse the reply and which callback to call.
                device.BeginExecuteService(tag, myParameterCallback, actualService);
                return true;
            }
            catch (Exception e)
            {
                Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, GetLocalizedString("ConnectionError") + e.Message);
                return false;
            }
        }

        private void myParameterCallback(IAsyncResult result)
        {
            var serviceResult = device.EndExecuteService(result);
            var actualService = (IIOLinkService)result.AsyncState;
            byte responseCode = 0;
            byte[] responseValue = null;

            try
            {
                // Only data tag 0 is read. It holds a response code byte, then a length, then that
                // many bytes. The length is a ushort for a store request and a byte for every
                // other request. A length of 0 leaves responseValue null.
                foreach (IServiceTagReader current in serviceResult)
                {
                    if (current.IsDataTag && current.TagId == 0)
                    {
                        responseCode = current.ReadByte();
                        if (actualService is ParServStoreService)
                        {
                            var responseLength = current.ReadUShort();

                            if (responseLength > 0)
                            {
                                responseValue = current.ReadBytes((int)responseLength);
                            }

                        }
                        else
                        {
                            var responseLength = current.ReadByte();

                            if (responseLength > 0)
                            {
                                responseValue = current.ReadBytes((int)responseLength);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // A parse failure is reported, but the switch still runs with the code read so
                // far, which is 0 if none was read.
                Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, e.Message);
            }


            switch ((ServiceResult)responseCode)
            {

                // Busy replies 1 to 3 each wait 327 ms and resend the request. The fourth makes
                // retries 4, which exceeds MAX_RETRIES, so an error is posted and no callback
                // runs.
                case ServiceResult.Busy:
                    retries++;
                    if (retries > MAX_RETRIES)
                    {
                        Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, String.Format(GetLocalizedString("TooManyRetries"), MAX_RETRIES));
                        return;
                    }
                    Thread.Sleep(327);
                    work();
                    break;

                // The device stays connected and the request's callback is not called.
                case ServiceResult.NotActive:
                    Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, GetLocalizedString("NotActive"));
                    break;
                // Every other code, success or failure, disconnects and then passes the code and
                // data to the request, which decides what the code means.
                default:
                    device.Disconnect();
                    actualService.Callback(responseCode, responseValue);
                    break;
            }
        }

        private string GetLocalizedString(string key)
        {
            return SystemInstances.Engine.ResourceManager.GetString(typeof(Zallevia.CECC.IO_Link.Master.Strings), key);
        }
    }
}
