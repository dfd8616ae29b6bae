using System.Collections.Generic;

namespace Zallevia.Firmware.Adapter.FFWP
{
    /// <summary>
    /// A container with firmware image
    /// </summary>
    public class Container
    {
        /// <summary>
        /// Gets or sets the header the inside the container.
        /// </summary>
        public Header Header { get; set; }

        /// <summary>
        /// Gets or sets the firmware images inside the container.
        /// </summary>
        public IList<Image> Images { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Container"/> class.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="images">The firmware images</param>
        public Container(Header header, IList<Image> images)
        {
            // The header and the image list are stored as given, with no copy and no null check.
            Header = header;
            // Images keeps the caller's list, so changes the caller makes later show through this
            // property.
            Images = images;
        }
    }
}
