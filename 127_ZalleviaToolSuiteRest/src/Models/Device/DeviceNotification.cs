/*
 * Converts a connection-layer device notification into a read-only model. It maps the notification
 * type case by case, copies the identifier, name and description, and turns the additional
 * information into an array of string pairs.
 */
using Zallevia.Connection.Contract.Device;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class DeviceNotification
    {
        public DeviceNotification(Zallevia.Connection.Contract.Device.DeviceNotification deviceNotification)
        {
            // Only Error, Info and Warning are mapped; any other value leaves NotificationType at
            // its default, zero value.
            switch (deviceNotification.NotificationType)
            {
                case Zallevia.Connection.Contract.Device.NotificationType.Error:
                {
                    this.NotificationType = NotificationType.Error;
                    break;
                }
                case Zallevia.Connection.Contract.Device.NotificationType.Info:
                {
                    this.NotificationType = NotificationType.Info;
                    break;
                }
                case Zallevia.Connection.Contract.Device.NotificationType.Warning:
                {
                    this.NotificationType = NotificationType.Warning;
                    break;
                }
            }

            this.Identifier = deviceNotification.Identifier;
            this.Name = deviceNotification.Name;
            this.Description = deviceNotification.Description;
            // Each pair is rebuilt and the result is kept as an array; a null
            // AdditionalInformation makes Select throw.
            this.AdditionalInformation = deviceNotification.AdditionalInformation.Select(kvp => new KeyValuePair<string, string>(kvp.Key, kvp.Value)).ToArray();
        }

        /// <summary>
        /// Getter-only properties, assigned once in the constructor.
        /// </summary>
        public NotificationType NotificationType { get; }
        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }

        public KeyValuePair<string, string>[] AdditionalInformation { get; }
    }
}
