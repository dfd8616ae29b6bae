using Zallevia.Scan.Forms.TreeList;

namespace Zallevia.Scan.Forms.Internet
{
    /// <summary>
    /// Device type row of the internet firmware update list: type name, favorite, status text; State is the update state
    /// and picks the state image (ImageId).
    /// </summary>
    public class InternetDeviceTypeNode : Node
    {
        private int state;

        public InternetDeviceTypeNode(IDeviceType deviceType, bool isFavorite, int state, string statusText)
            : base(deviceType.HardwareTypeName, null, statusText)
        {
            DeviceType = deviceType;
            IsFavorite = isFavorite;
            State = state;
            StatusText = statusText;
        }

        public IDeviceType DeviceType { get; private set; }

        public bool IsFavorite { get; set; }

        public string StatusText { get; private set; }

        public int State
        {
            get { return state; }
            set
            {
                state = value;
                ImageId = value;
            }
        }
    }
}
