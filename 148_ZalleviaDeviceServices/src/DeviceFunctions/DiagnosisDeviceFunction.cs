/*
 * Reads a device's diagnosis entries and summary state, turns them into DeviceNotification
 * objects, and clears the device's diagnosis memory. GetDeviceNotificationsAsync runs the
 * container's Diagnose call on the thread pool, turns its errors into localized messages and maps
 * each returned entry through the per-entry overload. GetDeviceStatus works synchronously from the
 * diagnose state already held on the device and does not call the container.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Properties;
using Zallevia.EditorSDK;
using static Zallevia.Scan.DeviceType;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using DiagnosisClassification = Zallevia.Scan.Protocol.Multicast.Packet.Generic.DiagnosisClassification;
using NotificationType = Zallevia.Connection.Contract.Device.NotificationType;
using System.Collections.Generic;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    class DiagnosisDeviceFunction : ScannedDeviceFunction, IDeviceDiagnosis
    {
        public DiagnosisDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider)
            : base(scannedDevice, serviceProvider, "Diagnose State")
        {
        }

        public Task<DeviceNotification[]> GetDeviceNotificationsAsync(IProgress<int> progress)
        {
            return Task.Run(() => GetNotification());
        }

        private DeviceNotification[] GetNotification()
        {
            List<DiagnosisDetailResponse> notifications;
            try
            {
                // Reads all entries; the trailing 0 is passed through unchanged.
                notifications = ScannedDevice.Container.Diagnose(ScannedDevice.Device, DiagnoseSelection.All, 0);
            }
            catch (Scan.ScanHandlerContainerException ex)
            {
                // Error codes other than the three diagnose codes keep the original message; the
                // original is kept as inner exception.
                var error = ex.Message;
                // For the three diagnose error codes, picks a localized message that includes the
                // device name; for any other code, keeps the container's message. The Exception
                // thrown here is not caught by the catch clause below.
                if (ex.Error == Scan.ScanHandlerContainerException.Errors.DiagnoseFailed)
                    error = string.Format(Zallevia.DeviceServices.Properties.Resources.DeviceServices_Diagnose_Failed, ScannedDevice.Name);
                else if(ex.Error == Scan.ScanHandlerContainerException.Errors.DiagnoseNotEnabled)
                    error = string.Format(Zallevia.DeviceServices.Properties.Resources.DeviceServices_Diagnose_NotEnabledForDevice, ScannedDevice.Name);
                else if(ex.Error == Scan.ScanHandlerContainerException.Errors.DiagnoseNotPossible)
                    error = string.Format(Zallevia.DeviceServices.Properties.Resources.DeviceServices_Diagnose_DiagnoseNotPossibleForDevice, ScannedDevice.Name);
                throw new Exception(error, ex);
            }
            catch (Exception ex)
            {
                // Any other failure is rethrown as a new Exception with the same message and the
                // original as inner exception.
                throw new Exception(ex.Message, ex);
            }
            // A null list from Diagnose yields null rather than an empty array.
            return notifications?.Select(GetNotification).ToArray();
        }

        private DeviceNotification GetNotification(DiagnosisDetailResponse msg)
        {
            // Error flags win over warning flags, and active and inactive entries count alike. For
            // example, an entry with an active warning and an inactive error becomes Error, and an
            // entry with none of the four flags becomes Info.
            var type = msg.IsInActiveError || msg.IsActiveError
                ? NotificationType.Error
                : (msg.IsInActiveWarning || msg.IsActiveWarning
                    ? NotificationType.Warning
                    : NotificationType.Info);

            var code = msg.ErrorNumber.ToString();
            var module = msg.Application;
            var message = msg.DiagnoseMessage;
            // The priority is the numeric value of the classification enum. It is stored as text
            // in the data pairs together with the message ids and the uptime.
            var priority = (int)msg.Classification;
            var data = new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string,string>("Priority", priority.ToString()),
                new KeyValuePair<string,string>("Id", msg.MessageId.ToString()),
                new KeyValuePair<string,string>("RelatedId", msg.RelatedMessageId.ToString()),
                new KeyValuePair<string,string>("Uptime", msg.UpTime.ToString())
            };

            return new DeviceNotification(type, code, module, message, data);
        }
        /// <summary>
        /// Maps the device's stored diagnose state to a fixed notification. The values 1, 2 and 3
        /// give Info, Warning and Error for active information, warnings and errors. The values 0,
        /// 4 and 5 give Info notifications for no messages, no status and unsupported status. Any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        public DeviceNotification GetDeviceStatus()
        {
            var diagState = ScannedDevice.Device.DiagnoseState;

            NotificationType type;
            string msg, code;

            switch (diagState)
            {
                case 0:
                    type = NotificationType.Info;
                    msg = Resources.DeviceServices__Diagnose_NoMessagesAvailable;
                    code = "FreeOfAll";
                    break;
                case 4:
                    type = NotificationType.Info;
                    msg = Resources.DeviceServices__Diagnose_StatusNotAvailable;
                    code = "NoStatus";
                    break;
                case 5:
                    type = NotificationType.Info;
                    msg = Resources.DeviceServices__Diagnose_StatusNotSupported;
                    code = "NotSupported";
                    break;
                case 1:
                    type = NotificationType.Info;
                    msg = Resources.DeviceServices__Diagnose_InformationsAvailableForTheDevice;
                    code = "InformationActive";
                    break;
                case 2:
                    type = NotificationType.Warning;
                    msg = Resources.DeviceServices__Diagnose_WarningsAvailableForTheDevice;
                    code = "WarningActive";
                    break;
                case 3:
                    type = NotificationType.Error;
                    msg = Resources.DeviceServices__Diagnose_ErrorsOccuredOnTheDevice;
                    code = "ErrorActive";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(diagState), diagState, $"We only have 6 values for notifications! Value was {diagState}.");
            }

            // The code string is used both as the code and as the module.
            return new DeviceNotification(type, code, code, msg);
        }

        public Task DeleteDiagnosisMemoryAsync()
        {
            // The clear runs on the thread pool, and errors from DiagnoseClear surface through the
            // returned task unchanged.
            return Task.Run(() => ScannedDevice.Container.DiagnoseClear(ScannedDevice.Device));
        }
    }
}
