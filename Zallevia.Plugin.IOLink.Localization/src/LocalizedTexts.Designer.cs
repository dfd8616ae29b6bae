namespace Zallevia.Plugin.IOLink.Localization
{
    using System.Globalization;
    using System.Resources;

    // Neither this class nor its .resx is in the checkout; written with the texts the REST API (043) reads (worded from
    // their names).

    /// <summary>
    /// The IO-Link plug-in's localizable texts.
    /// </summary>
    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Plugin.IOLink.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string ConfigureTracePageCreateNewTraceChannelText => ResourceManager.GetString("ConfigureTracePageCreateNewTraceChannelText", Culture);

        public static string NoText => ResourceManager.GetString("NoText", Culture);

        public static string YesText => ResourceManager.GetString("YesText", Culture);
    }
}
