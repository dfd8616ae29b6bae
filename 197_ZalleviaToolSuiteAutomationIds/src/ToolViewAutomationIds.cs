/*
 * Holds GUID-form string identifiers for the tool view: a context list, the device connection
 * dashboard and an undock button. All are public static fields, not constants or get-only
 * properties. Their values are therefore read at run time and can be assigned by any code. Unlike
 * the other classes, most members here omit the Id suffix, and the status entries end in TB
 * instead.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    public static class ToolViewAutomationIds
    {
        /// <summary>
        /// The context list is kept apart from the Device Dashboard group that follows.
        /// </summary>
        public static string ContextListAutomationId = "00DFE2CD-7C88-48A0-A834-EF3C838F77E7";

        // Device Dashboard
        public static string ConnectionDashboardConnectButton = "79B28E26-6946-4383-95AD-00D8F615A027";
        /// <summary>
        /// The connect, cancel and disconnect buttons each have their own value, so one button can
        /// be found without the others.
        /// </summary>
        public static string ConnectionDashboardCancelConnectButton = "57DB0B66-AE6F-4884-B4A5-0647DDE10BFC";
        public static string ConnectionDashboardDisconnectButton = "4D2EFA28-1FC8-4619-847A-B5C36FE04683";
        public static string ConnectionDashboardDeviceNameTextBox = "0606A057-70F3-4E82-B7E8-0E16385188B9";
        public static string ConnectionDashboardDeviceTypeTextBlock = "4EE59981-F533-427E-A6C6-BCDDF7C57CDA";
        public static string ConnectionDashboardDeviceRouteTextBlock = "2611B5DF-7634-4517-9F58-CD900075812B";
        /// <summary>
        /// The online indicator button, then one text block for each connection state (connecting,
        /// disconnected, disconnecting) and for each message level: no error, info, warning, error
        /// and bad connection.
        /// </summary>
        public static string ConnectionDashboardOnlineIndButton = "06261B9A-FD05-40AC-AFA9-8EFCC9F01D69";
        public static string ConnectionDashboardConnectingTB = "D74678D8-190B-4712-B0AE-34DB25A61352";
        public static string ConnectionDashboardDisConnectedTB = "1E240F75-0F70-4C74-A511-901DB21262A0";
        public static string ConnectionDashboardDisConnectingTB = "FF1447D5-7C75-45DD-9FB7-661928EE666D";
        public static string ConnectionDashboardNoErrorTB = "872C0213-B2B4-44DE-8876-8CA7A7B57DC6";
        public static string ConnectionDashboardInfoTB = "7DEFEF64-2F04-4F6B-BF45-255B7F51C556";
        public static string ConnectionDashboardWarnTB = "E9786825-F572-4D0C-95BC-75A1DC978A1E";
        public static string ConnectionDashboardErrorTB = "2D822948-9B80-462E-86C5-A9A82A645130";
        public static string ConnectionDashboardBadConnectionTB = "2800EC19-35DB-4113-B0B4-9EA23D5C775A";
        /// <summary>
        /// The identify, network settings and change-name entries have the same names as the
        /// HomeAutomationIds Scan entries but different values, so the dashboard and scan versions
        /// stay distinct.
        /// </summary>
        public static string ConnectionDashboardIdentifyId = "2AC33634-C4B5-4703-96EE-3BD1A0D3FC6A";
        public static string ConnectionDashboardNetworkSettingsId = "CFA5A1F0-5E76-4D32-A8B9-FC0DEA5EA57A";
        public static string ConnectionDashboardChangeDeviceNameId = "298FE4CF-F351-493F-93DD-70F8EC56C4DF";
        /// <summary>
        /// The undock button has no ConnectionDashboard prefix, so it is not part of that group.
        /// </summary>
        public static string UndockButton = "13859E21-391A-4CC0-B4C5-B466FF7ADB88";
    }
}
