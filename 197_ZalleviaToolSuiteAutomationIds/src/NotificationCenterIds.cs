/*
 * Holds GUID-form string identifiers for the notification center: its list, the mark-all-read and
 * remove-all buttons, the button that shows notifications, and the new-notification circle. Each
 * is a get-only static property set once when the type initializes.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    public static class NotificationCenterIds
    {
        public static string NotificationListId { get; } = "26474D70-56FD-42FE-9992-E78232A70FD6";
        public static string AllReadButtonId { get; } = "B58BD492-51CA-4D4F-8244-0F0FB7C2BE24";
        public static string AllRemoveButtonId { get; } = "432D1416-ABF5-4BE6-833B-32490A64CAB5";
        public static string ShowNotificationButtonId { get; } = "736AEC16-9F00-45D3-A3AA-466ECC28D502";
        public static string NewNotificationCircleId { get; } = "975267AB-70E0-4532-ADF3-C8BD73D1B02A";
    }
}
