namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Localization
{
    using System.Globalization;
    using System.Resources;

    // The texts that the parameter comparison entries of 331 read, looked up in LocalizedTexts.resx beside this file.

    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        internal LocalizedTexts()
        {
        }

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Commissioning.PlugInEssentials.Interfaces.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// The value text of a parameter whose value can't be read from the device.
        /// </summary>
        public static string NotSupported => ResourceManager.GetString("NotSupported", Culture);
    }
}
