/*
 * Holds the GUID-form string identifiers for the login and logout buttons as get-only static
 * properties, so no caller can reassign them.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    public static class LoginAutomationIds
    {
        public static string LoginButtonId { get; } = "5DCF508D-F7EA-44F2-9168-678979984844";
        public static string LogoutButtonId { get; } = "3D6C1E4F-D94D-4082-B294-643D71F541A1";
    }
}
