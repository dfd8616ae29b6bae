/*
 * Holds GUID-formatted text values as static fields on a single static class, so they are read
 * directly by field name, with no instance to create and no call order to follow.
 */
namespace Zallevia.SuiteFundamentals.AutomationIds
{
    public static class AutomationIds
    {
        /// <summary>
        /// The values are stored as uppercase hyphenated GUID text rather than System.Guid, so
        /// matching them as strings is case-sensitive under default string equality.
        /// </summary>
        public static string ScanlistId = "E05382D7-DB65-4F36-9FE9-FFBD196C548E";

        public static string DeviceActionsBackId = "8DE6911F-45F2-4A4B-9FE9-E3C7524FD9D9";
        public static string DeviceActionsIdentifyId = "CDB4EA4E-E823-4F82-839F-4E26C4AD68D4";
        public static string DeviceActionsAddToProjectId = "12D7D989-1D06-462C-BB63-A951FEE873A5";
        public static string DeviceActionsRebootId = "C4D60C49-E521-4E6E-AF17-F0645936E9D0";

        public static string DeviceActionsNameId = "C553AED8-5210-4E88-8FEE-06CE9ED5BED5";
        //Network
        public static string DeviceActionsNetworkId = "0F1D0D84-1B0C-4A3B-9163-E3BFB8036C03";
        public static string DeviceActionsDhcpId = "CFB64AEB-746F-47E7-9771-2A796984E948";
        public static string DeviceActionsIpId = "3D86E25A-177D-4844-B9BE-692FE10F4A83";
        public static string DeviceActionsSubnetId = "111435E9-7423-476C-9920-40A5F81ABD9A";
        public static string DeviceActionsGwId = "D3141B8E-6A96-47CC-A193-1C7ED450540A";
        public static string DeviceActionsDnsId = "B3E7EBCE-8D2E-4456-BDFF-4DA64D95277A";
        public static string DeviceActionsNetworkApplyId = "E4B6C7B6-8B5A-4F40-8A8E-7C9ADBFBFE08";
        //Change Name
        public static string DeviceActionsNameNameId = "C72B3158-663D-4E25-8817-C1A112B2666B";
        /// <summary>
        /// Every field here holds a distinct value, and that must stay true: a duplicate would make
        /// two entries indistinguishable to anything matching by value.
        /// </summary>
        public static string DeviceActionsNameApplyId = "5C57A004-E58A-45E7-A013-E3DCF9464034";

    }
}
