using System.Globalization;
using System.Resources;

namespace Zallevia.Suite.Design.Properties
{
    // The button labels read by DialogButtons (and the suite's dialogs) are plain English texts in
    // Resources.resx.

    /// <summary>
    /// Strings of Zallevia.Suite.Design.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Zallevia.Suite.Design.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string Suite_Design_Ok => ResourceManager.GetString("Suite_Design_Ok", Culture);

        public static string Suite_Design_Cancel => ResourceManager.GetString("Suite_Design_Cancel", Culture);

        public static string Suite_Design_Yes => ResourceManager.GetString("Suite_Design_Yes", Culture);

        public static string Suite_Design_No => ResourceManager.GetString("Suite_Design_No", Culture);

        public static string Suite_Design_SendErrorBtn => ResourceManager.GetString("Suite_Design_SendErrorBtn", Culture);

        public static string Suite_Design_DontSendErrorBtn => ResourceManager.GetString("Suite_Design_DontSendErrorBtn", Culture);

        public static string Suite_Design_ShowDetailsBtn => ResourceManager.GetString("Suite_Design_ShowDetailsBtn", Culture);
    }
}
