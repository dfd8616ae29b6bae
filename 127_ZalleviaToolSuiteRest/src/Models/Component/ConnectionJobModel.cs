using System;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;

using Zallevia.ToolSuite.Core.Managers.Connection;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Component
{
    /// <summary>
    /// Class to serialize connection job
    /// </summary>
    public class ConnectionJobModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionJobModel"/> class.
        /// </summary>
        /// <param name="connectionServiceAdapter">Connection Service adapter object.</param>
        /// <param name="targetState">Target state of the connection job.</param>
        /// <param name="actualState">Actual state of the connection job.</param>
        public ConnectionJobModel(IConnectionServiceAdapter connectionServiceAdapter, ConnectionState2 targetState, ConnectionState2 actualState)
        {
            // The states are set before the adapter check, so they are filled even when the
            // adapter is null.
            ActualState = actualState;
            TargetState = targetState;

            // With no adapter, the network fields and NotificationMessage stay null, and
            // NotificationType keeps its default value.
            if (connectionServiceAdapter != null)
            {
                IpAddress = connectionServiceAdapter.ConnectionString.Value;
                // Parameters are read by fixed position: 1 subnet mask, 2 DHCP, 3 gateway, 4 DNS,
                // 7 MAC. The list must hold at least eight entries in that order.
                Subnetmask = connectionServiceAdapter.ConnectionString.Parameters[1].Value;
                DHCP = connectionServiceAdapter.ConnectionString.Parameters[2].Value;
                Gateaway = connectionServiceAdapter.ConnectionString.Parameters[3].Value;
                DNS = connectionServiceAdapter.ConnectionString.Parameters[4].Value;
                MacAddress = connectionServiceAdapter.ConnectionString.Parameters[7].Value;

                // Errors win. Only the first error found is reported.
                foreach (DeviceNotification deviceNotification in connectionServiceAdapter.ActiveNotifications)
                {
                    // First check if there is an error
                    if (deviceNotification.NotificationType == NotificationType.Error)
                    {
                        NotificationMessage = deviceNotification.Description;
                        NotificationType = deviceNotification.NotificationType;
                        break;
                    }

                }
            }

            // Warnings are looked at only when no error was found. The first warning wins.
            if (NotificationMessage == null && connectionServiceAdapter != null)
            {
                foreach (DeviceNotification deviceNotification in connectionServiceAdapter.ActiveNotifications)
                {
                    // Then check if there is a warning
                    if (deviceNotification.NotificationType == NotificationType.Warning)
                    {
                        NotificationMessage = deviceNotification.Description;
                        NotificationType = deviceNotification.NotificationType;
                        break;
                    }

                }
            }

            // An error or a warning already set means information entries are ignored.
            if (NotificationMessage != null)
            {
                return;
            }

            if (connectionServiceAdapter != null)
            {
                // Lowest priority: the first information entry is used only when there is no error
                // or warning.
                foreach (DeviceNotification deviceNotification in connectionServiceAdapter.ActiveNotifications)
                {
                    // Finally check if there is an information
                    if (deviceNotification.NotificationType == NotificationType.Info)
                    {
                        NotificationMessage = deviceNotification.Description;
                        NotificationType = deviceNotification.NotificationType;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The <see cref="Guid"/> of corresponding component.
        /// </summary>
        public Guid Device_Id 
        { 
            get;
            set; 
        }

        /// <summary>
        /// Conflict step of job.
        /// </summary>
        public ConflictResolution ConflictResolution
        {
            get;
            set;
        }

        /// <summary>
        /// Actual state of the connection job.
        /// </summary>
        public ConnectionState2 ActualState
        {
            get;
            set;
        }

        /// <summary>
        /// Target state of the connection job.
        /// </summary>
        public ConnectionState2 TargetState
        {
            get;
            set;
        }

        /// <summary>
        /// IP Address of the connection job.
        /// </summary>
        public string IpAddress 
        { 
            get;
            set;
        }

        /// <summary>
        /// Subnet Mask of the connection job.
        /// </summary>
        public string Subnetmask 
        { 
            get;
            set;
        }

        /// <summary>
        /// DHCP of the connection job.
        /// </summary>
        public string DHCP
        {
            get;
            set;
        }

        /// <summary>
        /// Gateaway of the connection job.
        /// </summary>
        public string Gateaway 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// DNS of the connection job.
        /// </summary>
        public string DNS 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// MacAddress of the connection job.
        /// </summary>
        public string MacAddress 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Notification message of the connection job.
        /// </summary>
        public string NotificationMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Notification type of the connection job.
        /// </summary>
        public NotificationType NotificationType
        {
            get;
            set;
        }
    }
}
