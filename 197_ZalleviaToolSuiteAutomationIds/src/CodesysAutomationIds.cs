namespace Zallevia.ToolSuite.AutomationIds
{
    /// <summary>
    /// Codesys Element Ids.
    /// </summary>
    public static class CodesysAutomationIds
    {
        /// <summary>
        /// Gets the id for the codesys export treeview ribbon element
        /// </summary>
        public static string ExportTreeViewId
        {
            get
            {
                // The export tree, its item checkboxes and its item text each have their own id. A
                // test can tick an item and read its label separately.
                return "260C2C4B-5AB2-43A4-B3CC-E006100456B1";
            }
        }

        /// <summary>
        /// Gets the id for the codesys export treeview item checkbox ribbon element
        /// </summary>
        public static string ExportTreeViewItemCheckboxId
        {
            get
            {
                // Every item in the tree shares this id. A search returns the checkbox of each
                // item, so a test narrows it down through the item.
                return "86B7D50E-B9D2-4CE4-95AE-810AC584799D";
            }
        }

        /// <summary>
        /// Gets the id for the codesys export treeview item text ribbon element
        /// </summary>
        public static string ExportTreeViewItemTextId
        {
            get
            {
                // Like the checkbox id, this one repeats on every tree item. It must stay distinct
                // from the checkbox id so that text and checkbox can be told apart.
                return "80F4B4FC-0EAE-4298-B62E-535F7A30BBCB";
            }
        }

        #region Module status icon
        /// <summary>
        /// Gets module OK Icon Id.
        /// </summary>
        public static string ModuleOKId = "BB5DC9C4-08F4-4C6C-AC65-484C55B9F872";

        /// <summary>
        /// Gets module error icon id.
        /// </summary>
        public static string ModuleErrorId = "91714126-B91C-4459-BC95-2E8A78B40204";

        /// <summary>
        /// Gets module error diagnosis icon id.
        /// </summary>
        public static string ModuleErrorDiagnosisId = "687E8ACC-7025-4E89-915A-86231A634CE0";

        /// <summary>
        /// Gets module connecting icon id.
        /// </summary>
        public static string ModuleConnectingId = "2909609E-4853-4605-AC71-B0D55019DA42";

        /// <summary>
        /// Gets module diagnosis icon id.
        /// </summary>
        public static string ModuleDiagnosisId = "B678B749-359B-4B00-8086-3754B496F7A3";

        /// <summary>
        /// Gets module no license icon id.
        /// </summary>
        public static string ModuleNoLicenseId = "919A73E1-9DF2-4956-BFC8-CA7FACB357FB";

        /// <summary>
        /// Gets module no license diagnosis icon id.
        /// </summary>
        public static string ModuleNoLicenseDiagnosisId = "DAE82821-D05F-4787-8BD0-E1269B4A1E52";

        /// <summary>
        /// Gets module redundancy passive icon id.
        /// </summary>
        public static string ModuleRedundancyPassiveId = "202446F6-E754-4011-ACB5-D42303F8256A";

        /// <summary>
        /// Gets module redundancy passive diagnosis icon id.
        /// </summary>
        public static string ModuleRedundancyPassiveDiagnosisId = "C154B278-DC94-4F43-8DE4-4CEA6B486EF7";

        /// <summary>
        /// Gets module unknown icon id.
        /// </summary>
        public static string ModuleUnknownId = "93B09B5F-502C-4AEA-9D20-FB6E5B957326";

        /// <summary>
        /// Gets module warning icon id.
        /// </summary>
        public static string ModuleWarningId = "3EC0B6D6-5668-46BB-8FB0-3995713BD9B5";

        /// <summary>
        /// Gets module warning diagnosis icon id.
        /// </summary>
        public static string ModuleWarningDiagnosisId = "3245B316-DB8A-4CBC-8351-6FFF32E61A68";
        #endregion

        #region TFS status icon

        /// <summary>
        /// Gets bound TFS item icon.
        /// </summary>
        public static string SourceControlBoundId = "B30DC5A1-5B5E-48CC-A40F-2CBE298B3146";

        /// <summary>
        /// Gets bound TFS item to me icon.
        /// </summary>
        public static string SourceControlBoundCheckedOutToMeId = "B8798F21-0B4A-4D0E-8D52-C8AE55A1E42F";

        /// <summary>
        /// Gets bound TFS item to someone else icon.
        /// </summary>
        public static string SourceControlBoundCheckedOutToSbElseId = "957FF7D7-3FE7-410E-8D64-B2A38F63AC74";

        /// <summary>
        /// Gets foreign TFS item icon id.
        /// </summary>
        public static string SourceControlBoundForeignId = "F6FD4285-C24B-4648-8718-AE5837DB31DF";

        /// <summary>
        /// Gets foreign TFS item checkedout to me icon id.
        /// </summary>
        public static string SourceControlBoundForeignCheckedOutToMeId = "78A27C27-F118-4303-955F-4696C3E70D0A";

        /// <summary>
        /// Gets foreign TFS item checkedout to someone else icon id.
        /// </summary>
        public static string SourceControlBoundForeignCheckedOutToSbElseId = "4A184116-25FF-41DD-9D4D-6A7B1B8BE2A1";

        /// <summary>
        /// Gets clean status icon id.
        /// </summary>
        public static string CleanId = "09FF9134-4097-49CC-8822-3D4D77C2E87D";

        /// <summary>
        /// Gets download status icon id.
        /// </summary>
        public static string DownloadId = "66169D91-2E1E-4017-8613-1C0489446475";

        #endregion
    }
}
