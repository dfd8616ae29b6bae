namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite
{
    /// <summary>
    /// Class concerning handling of the <see cref="NavigationServiceStatics"/>.
    /// </summary>
    public static class NavigationServiceStatics
    {
        #region Private fields

        private const string ChmSuiteHelpPathPrefix = "help"; // is concatenated with the name of the used culture and the helpIdentifierString
        private const string ChmHelpPageNamePostfix = ".htm";
        private const string ChmHyperTextPageArgument = "?";

        private const string HtmlSuiteHelpPathPrefix = "html"; // is concatenated with each level of the navigation tree
        private const string HtmlHelpPageNamePostfix = ""; // no postfix, because last identifier in the navigation tree already built up the complete specification
        private const string HtmlHyperTextPageArgument = "?topic=";

        #endregion

        #region Public properties
        /// <summary>
        /// The path prefix for accessing resources in suite context.
        /// </summary>
        public static string SuiteContextPathPrefix { get; private set; }

        /// <summary>
        /// Gets the suite help path prefix for viewing specification files,
        /// e. g. hmi/en-US/help/howto/recipeNavigation.htm .
        /// </summary>
        public static string SuiteHelpPathPrefix { get; private set; }

        /// <summary>
        /// Gets the help page name postfix for viewing specification files
        /// that complies with the standard format for using HTML specifications in the Automation Suite,
        /// e. g. hmi/en-US/help/howto/recipeNavigation.htm .
        /// </summary>
        /// <remarks>
        /// This may vary for a customer specific format, e. g. when the ToolSuite is used alone and not with the Zallevia.Suite.HMI,
        /// e. g. hmi/en-US/help/howto/recipeNavigation.htm
        /// e. g. hmi/en-US/help/howto/recipeNavigation_recipe_setting.htm
        /// </remarks>
        public static string HelpPageNamePostfix { get; private set; }

        /// <summary>
        /// Gets the hyper-text page argument for viewing specification files,
        /// e. g. hmi/en-US/help/howto/recipeNavigation.htm?topic=html/procrec_syncronize_recipe.htm .
        /// </summary>
        public static string HyperTextPageArgument { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// A static constructor for <see cref="NavigationServiceStatics"/>.
        /// </summary>
        static NavigationServiceStatics()
        {
            // Until a profile setter is called, help links use the CHM format with the "local"
            // suite context prefix.
            SuiteContextPathPrefix = "local";
            SetChmHelpProfile();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the help profile for pages in Compiled HTML format.
        /// </summary>
        public static void SetChmHelpProfile()
        {
            // The three properties are always set together so a prefix, argument and postfix from
            // different profiles never mix.
            SuiteHelpPathPrefix = ChmSuiteHelpPathPrefix;

            HyperTextPageArgument = ChmHyperTextPageArgument;
            HelpPageNamePostfix = ChmHelpPageNamePostfix;
        }

        /// <summary>
        /// Sets the help profile for pages in XHTML format.
        /// </summary>
        public static void SetHtmlHelpProfile()
        {
            // The HTML postfix is empty because the last navigation identifier already names the
            // full page, so adding ".htm" would double the extension.
            SuiteHelpPathPrefix = HtmlSuiteHelpPathPrefix;
            HyperTextPageArgument = HtmlHyperTextPageArgument;
            HelpPageNamePostfix = HtmlHelpPageNamePostfix;
        }

        /// <summary>
        /// Sets the help profile for pages in custom format.
        /// </summary>
        public static void SetCustomHelpProfile(string suiteHelpPathPrefix, string hyperTextPageArgument, string helpPageNamePostfix)
        {
            // Values are stored as given, without null checks, and replace whichever profile was
            // active for every later help link in the process.
            SuiteHelpPathPrefix = suiteHelpPathPrefix;
            HyperTextPageArgument = hyperTextPageArgument;
            HelpPageNamePostfix = helpPageNamePostfix;
        }

        #endregion
    }
}
