using System;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    /// <summary>
    /// class to store type info for default toolbox settings
    /// bind ImageUrl to the picture to display and store type of object to be dragged
    /// </summary>
    public class ToolBoxData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBoxData"/> class.
        /// </summary>
        /// <param name="imageUrl">The image URL.</param>
        /// <param name="type">The type.</param>
        public ToolBoxData(string imageUrl, Type type)
        {
            // Both values are stored as given, without any null check.
            ImageUrl = imageUrl;
            Type = type;
        }

        /// <summary>
        /// Gets the image URL.
        /// </summary>
        /// <value>
        /// The image URL.
        /// </value>
        public string ImageUrl { get; private set; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public Type Type { get; private set; }
    }
}
