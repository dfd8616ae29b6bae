namespace Zallevia.ProductDefinition.EngpXmlHandling.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx (the device description schemas by version).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.ProductDefinition.EngpXmlHandling.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        /// <summary>The device description schema 0.9.</summary>
        internal static string Device0_9 => ResourceManager.GetString("Device0_9", Culture);

        /// <summary>The device description schema 0.10.</summary>
        internal static string Device0_10 => ResourceManager.GetString("Device0_10", Culture);

        /// <summary>The device description schema 0.11.</summary>
        internal static string Device0_11 => ResourceManager.GetString("Device0_11", Culture);

        /// <summary>The device description schema 0.12.</summary>
        internal static string Device0_12 => ResourceManager.GetString("Device0_12", Culture);

        /// <summary>The device description schema 0.13.</summary>
        internal static string Device0_13 => ResourceManager.GetString("Device0_13", Culture);

        /// <summary>The device description schema 0.14.</summary>
        internal static string Device0_14 => ResourceManager.GetString("Device0_14", Culture);

        /// <summary>The device description schema 0.15.</summary>
        internal static string Device0_15 => ResourceManager.GetString("Device0_15", Culture);

        /// <summary>The device description schema 0.16 (current).</summary>
        internal static string Device => ResourceManager.GetString("Device", Culture);
    }
}
