/*
 * Tree list node for one device type. The base Node gets a row of the type's HardwareTypeName, an
 * empty middle cell and the status text. The type, its favorite flag and the status are also kept
 * as properties.
 */
using Zallevia.Scan.Forms.TreeList;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms.Services
{
    public class InternetDeviceTypeNode : Node
    {
        private bool isFavorite;
        private IDeviceType deviceType;
        private string statusText;
        public bool IsFavorite
        { 
            get => isFavorite;
            set => isFavorite = value;
        }

        public IDeviceType DeviceType
        { 
            get => deviceType;
            private set => deviceType = value;
        }

        public string StatusText
        { 
            get => statusText;
            private set => statusText = value;
        }

        /// <summary>
        /// deviceType must not be null, because its HardwareTypeName is read before the constructor
        /// body runs.
        /// </summary>
        public InternetDeviceTypeNode(IDeviceType deviceType, bool isFavorite, string statusText)
            : base(new object[] { deviceType.HardwareTypeName, null, statusText })
        {
            DeviceType = deviceType;
            IsFavorite = isFavorite;
            StatusText = statusText;
        }
    }
}
