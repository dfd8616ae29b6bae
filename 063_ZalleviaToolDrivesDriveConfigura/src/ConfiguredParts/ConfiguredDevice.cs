using System;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    /// <summary>
    /// Base for configured parts; bindings listen to property changes and DeviceConfigChanged.
    /// </summary>
    public abstract class ConfiguredDevice : PropertyChangedBase
    {
        bool _onlineState;
        public event EventHandler DeviceConfigChanged;

        /// <summary>
        /// Indicates that the data is loaded from design XML project
        /// </summary>
        public bool IsLoaded { get; internal set; }

        /// <summary>
        /// Controls if notification should be displayed for this device.
        /// </summary>
        public bool ShowNotification => false;

        /// <summary>
        /// Raises event indicating that device configuration has changed.
        /// </summary>
        protected virtual void InvokeDeviceConfigChanged()
        {
            // The null-conditional call skips raising when no handler is attached, and handlers
            // run on the caller's thread.
            DeviceConfigChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets or sets whether the device is online or not.
        /// </summary>
        public bool OnlineState
        {
            get => _onlineState;
            set
            {
                // The change is raised on every set, even when the value is unchanged.
                _onlineState = value;
                OnPropertyChanged(nameof(OnlineState));
            }
        }
    }
}
