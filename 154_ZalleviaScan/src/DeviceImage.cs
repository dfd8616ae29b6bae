using System.Collections.Generic;
using System.Drawing;
using Zallevia.Scan.Communication;

namespace Zallevia.Scan
{
    /// <summary>
    /// A device picture plus the spots on it where each communication interface sits.
    /// </summary>
    public class DeviceImage
    {
        private readonly Dictionary<InterfaceType, Rectangle> hotspots = new Dictionary<InterfaceType, Rectangle>();

        public DeviceImage(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }

        /// <summary>File name of the picture (the CIX device types name theirs).</summary>
        public string Name { get; set; }

        public void SetHotspot(InterfaceType interfaceType, Rectangle hotspot)
        {
            hotspots[interfaceType] = hotspot;
        }

        /// <summary>
        /// The area of the interface on the image; an empty rectangle when none is known.
        /// </summary>
        public Rectangle GetHotspot(InterfaceType interfaceType)
        {
            Rectangle hotspot;
            return interfaceType != null && hotspots.TryGetValue(interfaceType, out hotspot) ? hotspot : Rectangle.Empty;
        }
    }
}
