namespace Zallevia.Commissioning.Common.Localization
{
    using System.Globalization;
    using System.Resources;

    // The strongly typed texts that the workflow and the issue causes read, looked up in LocalizedTexts.resx beside this
    // file.

    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        internal LocalizedTexts()
        {
        }

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Commissioning.Common.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string IllegalEnumItem => ResourceManager.GetString("IllegalEnumItem", Culture);

        public static string StringEmpty => ResourceManager.GetString("StringEmpty", Culture);

        public static string StringHasIllegalCharacters => ResourceManager.GetString("StringHasIllegalCharacters", Culture);

        public static string StringNotParsable => ResourceManager.GetString("StringNotParsable", Culture);

        public static string StringTooManyCharacters => ResourceManager.GetString("StringTooManyCharacters", Culture);

        public static string ValueTooBig => ResourceManager.GetString("ValueTooBig", Culture);

        public static string ValueTooBigWarning => ResourceManager.GetString("ValueTooBigWarning", Culture);

        public static string ValueTooSmall => ResourceManager.GetString("ValueTooSmall", Culture);

        public static string ValueTooSmallWarning => ResourceManager.GetString("ValueTooSmallWarning", Culture);

        public static string WorkflowAllreadyExecutingText => ResourceManager.GetString("WorkflowAllreadyExecutingText", Culture);

        public static string WorkflowCanceledByUserText => ResourceManager.GetString("WorkflowCanceledByUserText", Culture);

        public static string WorkflowStepFailedText => ResourceManager.GetString("WorkflowStepFailedText", Culture);
    }
}
