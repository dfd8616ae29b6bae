namespace Zallevia.Commissioning.Common.UI.WPF.Localization
{
    using System.Globalization;
    using System.Resources;

    // The strongly typed texts that the assistant view models and controls read, looked up in LocalizedTexts.resx beside
    // this file.

    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        internal LocalizedTexts()
        {
        }

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Commissioning.Common.UI.WPF.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string AssistantBottomControlApplyText => ResourceManager.GetString("AssistantBottomControlApplyText", Culture);

        public static string AssistantBottomControlBackText => ResourceManager.GetString("AssistantBottomControlBackText", Culture);

        public static string AssistantBottomControlCancelText => ResourceManager.GetString("AssistantBottomControlCancelText", Culture);

        public static string AssistantBottomControlFinishText => ResourceManager.GetString("AssistantBottomControlFinishText", Culture);

        public static string AssistantBottomControlNextText => ResourceManager.GetString("AssistantBottomControlNextText", Culture);

        public static string AssistantStepDisabledMessageText => ResourceManager.GetString("AssistantStepDisabledMessageText", Culture);

        public static string AssistantStepDisabledTitle => ResourceManager.GetString("AssistantStepDisabledTitle", Culture);

        // Read by the trace profile name wizard (321) and the trace views (326); no designer names its text, so the
        // resource has none and the lookup gives null.
        public static string EnteredTextContainsIllegalCharactersText => ResourceManager.GetString("EnteredTextContainsIllegalCharactersText", Culture);

        public static string EnteredTextIsTooLongText => ResourceManager.GetString("EnteredTextIsTooLongText", Culture);
    }
}
