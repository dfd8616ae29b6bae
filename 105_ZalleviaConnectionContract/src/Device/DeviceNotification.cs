using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device
{

    /// <summary>
    /// Notification types
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// Error type
        /// </summary>
        Error, 

        /// <summary>
        /// Warning type
        /// </summary>
        Warning, 

        /// <summary>
        /// Information type
        /// </summary>
        Info,

        // The acknowledged state the scan list (300) tells apart by the notification's identifier; its value is chosen
        // because no file names it.
        Acknowledge
    }

    /// <summary>
    /// Describes a notification (e.g. from device or connection, etc.).
    /// </summary>
    [Serializable]
    public struct DeviceNotification
    {
        /// <summary>
        /// Creates a new. instance of <see cref="DeviceNotification"/>
        /// </summary>
        /// <param name="notificationType">Notification type</param>
        /// <param name="identifier">Identifier</param>
        /// <param name="name">Name</param>
        /// <param name="description">Description</param>
        /// <param name="additionalInformation">Additional Information</param>
        public DeviceNotification(
            NotificationType notificationType,
            string identifier,
            string name,
            string description,
            KeyValuePair<string, string>[] additionalInformation = null)
        {
            // All fields are stored as given with no checks. AdditionalInformation may be null
            // here, unlike ConnectionString.Parameters, so readers should guard against null
            // before enumerating it.
            this.NotificationType = notificationType;
            this.Identifier = identifier;
            this.Name = name;
            this.Description = description;
            // The array is kept by reference, so changes the caller later makes to it show up in
            // this notification. A default(DeviceNotification) has NotificationType Error, because
            // Error is the first enum member and so has value zero, and all other fields null.
            this.AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// Gets the notification type
        /// </summary>
        public NotificationType NotificationType { get; }

        /// <summary>
        /// Gets the identifier
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// Gets the name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets the additional information
        /// </summary>
        public KeyValuePair<string, string>[] AdditionalInformation { get; }
    }
}
