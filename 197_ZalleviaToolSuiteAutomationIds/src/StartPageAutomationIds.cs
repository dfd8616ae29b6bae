/*
 * Holds GUID-form string identifiers for the start page entries that open the last used project, a
 * new project, the scan, two install actions and import. Each is a get-only static property, so
 * its value cannot be replaced at run time.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    public static class StartPageAutomationIds
    {
        public static string OpenLastUsedProjectId { get; } = "215C76FD-C6F4-4A8B-8D7D-EC2DB5466B96";
        public static string OpenNewProjectId { get; } = "E17D184C-D011-4259-828E-B6574D1D6C49";
        public static string OpenScanId { get; } = "434A0ADC-42ED-40D3-882C-DAF93583DFC7";
        public static string OpenInstallPluginId { get; } = "8423995E-3C2C-49F0-9FC2-092DDF545F4B";
        public static string OpenInstallCodesysId { get; } = "F485D8D6-F9CE-4482-A4F2-80C04E0FC823";
        public static string OpenImportId { get; } = "DE7C8A86-750C-4DFE-A83D-08A611C897D1";
    }
}
