/*
 * Exposes a scanned device's diagnosis data as DeviceNotification objects. Detailed messages are
 * fetched through the device's container on a thread-pool task. Container errors become exceptions
 * with localized texts, and each returned message is mapped to a notification of type Error,
 * Warning or Information. The overall diagnosis state is read directly from the device and turned
 * into a notification with a fixed state key. The diagnosis memory is cleared through the
 * container on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Properties;

using log4net;

using static Zallevia.Connection.Contract.Device.NotificationType;
using static Zallevia.Scan.DeviceType.DiagnoseSelection;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    internal class DeviceDiagnosisFunction : BaseDeviceFunction, IDeviceDiagnosis
    {
        public DeviceDiagnosisFunction(ScannedDevice scannedDevice) : base(scannedDevice, "Diagnose State")
        {
        }

        public Task<DeviceNotification[]> GetDeviceNotificationsAsync(IProgress<int> progress)
        {
            // The container call runs on the thread pool, so any exception thrown in
            // GetNotification faults the returned task instead of reaching the caller directly.
            return Task.Run(() => GetNotification());
        }

        DeviceNotification[] GetNotification()
        {
            // Get all messages and give not error level!
            List<Scan.Protocol.Multicast.Packet.Generic.DiagnosisDetailResponse> response;
            try
            {
                // Bitmask: 1 + 2 + 4 + 8 + 16 + 32, get all messages with max level!
                response = this.ScannedDevice.Container.Diagnose(this.ScannedDevice.Device, (Scan.DeviceType.DiagnoseSelection)(1 + 2 + 4 + 8 + 16 + 32));
            }
            catch (Scan.ScanHandlerContainerException e)
            {
                // An unmatched error code keeps the original message; the original is kept as inner exception.
                var errorText = e.Message;
                if (e.Error == Scan.ScanHandlerContainerException.Errors.DiagnosisFailed)
                {
                    errorText = string.Format(Resources.DeviceServices_Diagnose_Failed, this.ScannedDevice.Name);
                }
                else if (e.Error == Scan.ScanHandlerContainerException.Errors.DiagnosisNotActiveForDevice)
                {
                    errorText = string.Format(Resources.DeviceServices_Diagnose_NotEnabledForDevice, this.ScannedDevice.Name);
                }
                else if (e.Error == Scan.ScanHandlerContainerException.Errors.DiagnosisNotOnDevice)
                {
                    errorText = string.Format(Resources.DeviceServices_Diagnose_DiagnoseNotPossibleForDevice, this.ScannedDevice.Name);
                }

                // Each matched case and the fallback throw a plain Exception that carries the
                // container exception as its inner exception, so callers read the localized text
                // from Message.
                throw new Exception(errorText, e);
            }
            catch (Exception e)
            {
                // Other failures are rewrapped with the same message, so this method only ever
                // throws Exception itself.
                throw new Exception(e.Message, e);
            }

            // A null response yields null rather than an empty array; each message goes through
            // the per-message overload below.
            return response?.Select(this.GetNotification).ToArray();
        }

        DeviceNotification GetNotification(Scan.Protocol.Multicast.Packet.Generic.DiagnosisDetailResponse msg)
        {
            // Error flags win over warning flags: a message with IsActiveWarning and
            // IsInActiveError both set becomes Error, and one with none of the four flags becomes
            // Information.
            var type = (msg.IsInActiveError || msg.IsActiveError) ? Error : (msg.IsInActiveWarning || msg.IsActiveWarning) ? Warning : Information;
            // The error number becomes the notification uid, and the application becomes its
            // category.
            var uid = msg.ErrorNumber.ToString();
            var category = msg.Application;
            var message = msg.DiagnoseMessage;

            // All header values are strings; Priority holds the numeric value of the
            // classification, not its name.
            var headers = new[]
            {
                new KeyValuePair<string, string>("Priority", ((int)msg.Classification).ToString()),
                new KeyValuePair<string, string>("Id", msg.MessageId.ToString()),
                new KeyValuePair<string, string>("RelatedId", msg.RelatedMessageId.ToString()),
                new KeyValuePair<string, string>("Uptime", msg.UpTime.ToString())
            };

            return new DeviceNotification(type, uid, category, message, headers);
        }

        public DeviceNotification GetDeviceStatus()
        {
            // Read synchronously from the device object, without going through the container.
            var deviceStatus = this.ScannedDevice.Device.DiagnoseState;
            string message, diagnoseState;
            NotificationType type;

            // Values 0 to 5 each map to a state key and a localized text; only 2 and 3 raise the
            // type above Information.
            switch (deviceStatus)
            {
                case 0:
                    type = Information;
                    message = Resources.DeviceServices__Diagnose_NoMessagesAvailable;
                    diagnoseState = "FreeOfAll";
                    break;
                case 4:
                    type = Information;
                    message = Resources.DeviceServices__Diagnose_StatusNotAvailable;
                    diagnoseState = "NoStatus";
                    break;
                case 5:
                    type = Information;
                    message = Resources.DeviceServices__Diagnose_StatusNotSupported;
                    diagnoseState = "NotSupported";
                    break;
                case 1:
                    type = Information;
                    message = Resources.DeviceServices__Diagnose_InformationsAvailableForTheDevice;
                    diagnoseState = "InformationActive";
                    break;
                case 2:
                    type = Warning;
                    message = Resources.DeviceServices__Diagnose_WarningsAvailableForTheDevice;
                    diagnoseState = "WarningActive";
                    break;
                case 3:
                    type = Error;
                    message = Resources.DeviceServices__Diagnose_ErrorsOccuredOnTheDevice;
                    diagnoseState = "ErrorActive";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(deviceStatus), deviceStatus, $"We only have 6 values for notifications! Value was {deviceStatus}.");
            }

            // The state key is passed as both uid and category; for example, status 2 gives a
            // Warning whose uid and category are both "WarningActive".
            return new DeviceNotification(type, diagnoseState, diagnoseState, message);
        }

        public Task DeleteDiagnosisMemoryAsync()
        {
            // As with GetDeviceNotificationsAsync, failures reach the caller only through the
            // returned task.
            return Task.Run(() => this.ScannedDevice.Container.DiagnoseClear(this.ScannedDevice.Device));
        }
    }
}
