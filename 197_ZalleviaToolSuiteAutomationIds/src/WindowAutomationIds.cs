/*
 * Holds GUID-form string identifiers for the main window, the splash screen and the project name
 * display, the help, scan and designer tabs, and two topic lists. All are public static fields
 * read at run time.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    public static class WindowAutomationIds
    {
        public static string MainWindowId = "FC6055E7-23EF-4EE0-B509-F989EE601A0F";
        public static string SplashScreenId = "A1E3502E-D440-48DD-B719-EB0308006840";
        public static string ProjectNameId = "A1B8D3B2-E3B0-4874-BD35-E6DCFE0DA6CA";
        /// <summary>
        /// The asterisk next to the project name has its own value, separate from the name text.
        /// </summary>
        public static string ProjectNameAsteriskId = "7B5A26DE-B7C1-4CFB-8A80-80D7EC8EBDC9";

        public static string HelpTabId = "9222530E-3787-4C95-8C42-15DC911BA6E7";
        public static string ScanTabId = "514447E0-4F59-4D10-982D-8189D09FD779";
        public static string DesignerTabId = "DDBB2097-5A84-4A0A-95A0-8C62C8B66303";
        /// <summary>
        /// The main topic list and the plugin topic list carry separate values, like the tabs above
        /// them.
        /// </summary>
        public static string MainTopicList = "24F381ED-1AEB-441D-B630-26BEC45699EF";
        public static string PlugInTopicList = "28337B00-A477-4B29-A278-8217AF1BE9AB";


    }
}
