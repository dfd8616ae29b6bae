/*
 * Formats a device notification as one delimited line: type, name, identifier, a duration and the
 * description, joined by the current culture's list separator.
 */
using Zallevia.Connection.Contract.Device;
using System;
using System.Globalization;
using System.Text;

namespace Zallevia.ToolSuite.Core.Extension
{
    public static class DeviceNotificationExtensions
    {
        public static string NotificationToCsvString(this DeviceNotification notification)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append(notification.NotificationType.ToString());
            // The separator comes from the current culture, so the same notification gives
            // different lines under cultures with different list separators.
            stringBuilder.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);

            stringBuilder.Append(notification.Name);
            stringBuilder.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);

            stringBuilder.Append(notification.Identifier);
            stringBuilder.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);

            // The third AdditionalInformation value is read as whole seconds and printed as a
            // TimeSpan, so 3725 becomes 01:02:05.
            stringBuilder.Append(TimeSpan.FromSeconds(Convert.ToInt32(notification.AdditionalInformation[2].Value)));
            stringBuilder.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);

            stringBuilder.Append(notification.Description);
            return stringBuilder.ToString();
        }
    }
}
