using System;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// Arguments sent while sending an event if device type is favorite.
    /// </summary>
    public class FavoriteDeviceTypeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        public IDeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is favorite.
        /// </summary>
        /// <value><c>true</c> if this instance is favorite; otherwise, <c>false</c>.</value>
        public bool IsFavorite { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FavoriteDeviceTypeEventArgs"/> class.
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="isFavorite">if set to <c>true</c> [is favorite].</param>
        public FavoriteDeviceTypeEventArgs(IDeviceType deviceType, bool isFavorite)
        {
            // No null check: a null device type is stored as given, so listeners must handle it.
            // Both properties have public setters, so a handler can change them after the event is
            // raised and later handlers see the changed values.
            DeviceType = deviceType;
            IsFavorite = isFavorite;
        }
    }
}
