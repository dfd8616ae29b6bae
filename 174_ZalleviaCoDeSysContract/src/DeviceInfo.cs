using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Plain data carrier for a device description. The arrays are stored as given, not copied, so
    /// a caller can still change their contents.
    /// </summary>
    [Serializable]
    public struct DeviceInfo
    {
        /// <summary>
        /// Shared fallback instance. It is a mutable static field holding arrays, so reassigning it
        /// or changing its arrays affects every user.
        /// </summary>
        public static DeviceInfo Unknown = new DeviceInfo(
            "Unknown",
            "Unknown",
            "Unknown",
            "Unknown",
            new int[0],
            new string[0],
            string.Empty);

        /// <summary>Initializes a new instance of the <see cref="DeviceInfo" /> struct.</summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="vendor">The vendor.</param>
        /// <param name="orderNumber">The order number.</param>
        /// <param name="categories">The categories.</param>
        /// <param name="families">The families.</param>
        /// <param name="custom">The custom attribute.</param>
        public DeviceInfo(
            string name,
            string description,
            string vendor,
            string orderNumber,
            int[] categories,
            string[] families,
            string custom)
        {
            Name = name;
            Description = description;
            Vendor = vendor;
            OrderNumber = orderNumber;
            Categories = categories;
            Families = families;
            Custom = custom;
        }

        /// <summary>Gets the name.</summary>
        /// <value>The name.</value>
        public string Name { get; private set; }

        /// <summary>Gets the description.</summary>
        /// <value>The description.</value>
        public string Description { get; private set; }

        /// <summary>Gets the vendor.</summary>
        /// <value>The vendor.</value>
        public string Vendor { get; private set; }

        /// <summary>Gets the order number.</summary>
        /// <value>The order number.</value>
        public string OrderNumber { get; private set; }

        /// <summary>Gets the categories.</summary>
        /// <value>The categories.</value>
        public int[] Categories { get; private set; }

        /// <summary>Gets the families.</summary>
        /// <value>The families.</value>
        public string[] Families { get; private set; }

        /// <summary>
        /// Free-form custom attribute; empty in Unknown.
        /// </summary>
        public string Custom { get; private set; }
    }
}
