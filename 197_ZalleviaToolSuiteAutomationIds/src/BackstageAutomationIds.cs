namespace Zallevia.ToolSuite.AutomationIds
{
    /// <summary>
    /// Backstage tab view Ids.
    /// </summary>
    public static class BackstageAutomationIds
    {
        #region repositories

        /// <summary>
        /// Get repositories view Id.
        /// </summary>
        public static string RepositoriesId
        {
            // Each getter returns a constant literal, so every read yields the same id. Callers
            // may cache it or compare it by value.
            get
            {
                // The value is matched as exact text against the automation id set on the element,
                // so case and hyphens must stay as written. Changing it breaks the lookup in both
                // the application and the UI tests unless both sides are rebuilt against this
                // value.
                return "CC692A9F-9C0E-4D09-A73B-B1B0FE113B5C";
            }
        }

        /// <summary>
        /// Get IncompatibleImageId.
        /// </summary>
        public static string IncompatibleImageId
        {
            get
            {
                // The image is looked up by this id only. Any other id here must not reuse it, or
                // a search would find this image instead.
                return "089E78E3-CF79-4B47-9AB3-D9CCD3F42296";
            }
        }

        #endregion

        #region open project

        /// <summary>
        /// Get open project view Id.
        /// </summary>
        public static string OpenId
        {
            get
            {
                // The open-project view and its lists, buttons and preview below each need a
                // distinct id. A search for one must never match another element on the same
                // screen.
                return "CB738D11-5B3F-4160-86E5-8EE010AD968E";
            }
        }

        /// <summary>
        /// Get open project list view Id.
        /// </summary>
        public static string OpenProjectListId
        {
            get
            {
                return "9D1A5369-74B5-4EED-9B9C-4B22E6DE3C00";
            }
        }

        /// <summary>
        /// Get OpenRecentProjectsId.
        /// </summary>
        public static string OpenRecentProjectsId
        {
            get
            {
                return "8F400E44-B9E7-43B6-B970-7927401783B2";
            }
        }

        /// <summary>
        /// Get OpenProjectFolderProjectsId.
        /// </summary>
        public static string OpenProjectFolderProjectsId
        {
            get
            {
                return "9017C8D0-53DE-4B98-A6E3-1BEFD4E6EE65";
            }
        }

        /// <summary>
        /// Get OpenComputerProjectId.
        /// </summary>
        public static string OpenComputerProjectId
        {
            get
            {
                return "3AB60027-E43F-47F1-AAE8-3EB6C1F8E834";
            }
        }

        /// <summary>
        /// Get OpenProjectPreviewButton_Remove Id.
        /// </summary>
        public static string OpenProjectPreviewButtonRemoveId
        {
            get
            {
                // The remove and open preview buttons sit side by side. Their ids differ so a test
                // can tell which one it presses.
                return "EABF3E44-A9C6-4C77-A888-10EBF88D5AF8";
            }
        }

        /// <summary>
        /// Get OpenProjectPreviewButton_Open Id.
        /// </summary>
        public static string OpenProjectPreviewButtonOpenId
        {
            get
            {
                return "BA13F87B-3648-468F-B77A-9EF26F69F6FD";
            }
        }

        #endregion

        #region plugins

        /// <summary>
        /// Get repositories plugins list view Id.
        /// </summary>
        public static string RepositoriesPluginsListId
        {
            get
            {
                // The plugin list and its refresh, install, download and version elements keep
                // separate ids. The extension and firmware regions repeat the same layout with
                // their own values.
                return "C0260460-2ED7-47B2-AC4F-B89F9EE7EF77";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsListRefreshId.
        /// </summary>
        public static string RepositoriesPluginsListRefreshId
        {
            get
            {
                return "466E8CF6-D255-4C13-B3C9-4BE63FEB1800";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsListRefreshTextId.
        /// </summary>
        public static string RepositoriesPluginsListRefreshTextId
        {
            get
            {
                return "19B098AE-5DBA-4AE5-A6F8-C6E874E44950";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsListInstallLocalFile.
        /// </summary>
        public static string RepositoriesPluginsListInstallLocalFile
        {
            get
            {
                return "53333557-BA3C-4F34-86BD-A5F9D2346C70";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsListDownloadAllButtonId.
        /// </summary>
        public static string RepositoriesPluginsListDownloadAllButtonId
        {
            get
            {
                return "365758EF-AF4C-4620-AEC0-1DFD0FE86574";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsId.
        /// </summary>
        public static string RepositoriesPluginsId
        {
            get
            {
                return "1DB0B8F4-489A-44A1-9BC4-6BFBF5E30267";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsInstalledVersionId.
        /// </summary>
        public static string RepositoriesPluginsInstalledVersionId
        {
            get
            {
                return "89E6C91D-6196-4862-BC49-BE7ED36A5029";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsInstalledRemoveId.
        /// </summary>
        public static string RepositoriesPluginsInstalledRemoveId
        {
            get
            {
                return "F6A8DEC6-CFB6-4B9A-9ADD-94D27B514A22";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsUpdateVersionId.
        /// </summary>
        public static string RepositoriesPluginsUpdateVersionId
        {
            get
            {
                return "A73380F3-C714-4841-A883-64789E726B77";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsUpdateInstallId.
        /// </summary>
        public static string RepositoriesPluginsUpdateInstallId
        {
            get
            {
                return "F890A25E-88BC-4BD5-99A8-089A8F51B78F";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsNewVersionId.
        /// </summary>
        public static string RepositoriesPluginsNewVersionId
        {
            get
            {
                return "B93AADC5-9F91-4CD1-8EED-44DE244B7E87";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginsNewInstallId.
        /// </summary>
        public static string RepositoriesPluginsNewInstallId
        {
            get
            {
                return "0BB817ED-AF32-4158-B9CB-C69094E893D6";
            }
        }

        /// <summary>
        /// Get RepositoriesPlugin_IsPreparedId.
        /// </summary>
        public static string RepositoriesPluginIsPreparedId
        {
            get
            {
                // This returns the same string as RepositoriesPluginUpdateIsPreparedId. A search
                // by either name finds the same element, so a test cannot tell the two states
                // apart by id.
                return "BE4A99EF-920A-441D-A602-CD539D62DE15";
            }
        }

        /// <summary>
        /// Get RepositoriesPluginUpdateIsPreparedId.
        /// </summary>
        public static string RepositoriesPluginUpdateIsPreparedId
        {
            get
            {
                // This shares its value with RepositoriesPluginIsPreparedId. Giving one of them a
                // new value separates the two lookups, and every place that sets or queries it
                // must change as well.
                return "BE4A99EF-920A-441D-A602-CD539D62DE15";
            }
        }

        #endregion

        #region extensions

        /// <summary>
        /// Get repositories extensions list view Id.
        /// </summary>
        public static string RepositoriesExtensionsListId
        {
            get
            {
                return "74B57990-C178-4CB1-B69A-C9A96D39ECE9";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsListRefreshId.
        /// </summary>
        public static string RepositoriesExtensionsListRefreshId
        {
            get
            {
                return "31F9ABD2-FB05-4BDA-A032-184CD568154E";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsListRefreshTextId.
        /// </summary>
        public static string RepositoriesExtensionsListRefreshTextId
        {
            get
            {
                return "5A419655-7E2F-4DA4-A57A-17C7E3F46CEC";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsListInstallLocalFile.
        /// </summary>
        public static string RepositoriesExtensionsListInstallLocalFile
        {
            get
            {
                return "A2C1190B-7116-4987-8E6C-7F2C65431B5D";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsListDownloadAllButtonId.
        /// </summary>
        public static string RepositoriesExtensionsListDownloadAllButtonId
        {
            get
            {
                return "72250A7E-3B72-4860-A889-6C1726649019";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsId.
        /// </summary>
        public static string RepositoriesExtensionsId
        {
            get
            {
                return "6D03199B-7F93-49CF-8D21-E4FA0912355B";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsInstalledVersionId.
        /// </summary>
        public static string RepositoriesExtensionsInstalledVersionId
        {
            get
            {
                return "9E946999-CB8F-4173-A45F-836947EF9C39";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsInstalledRemoveId.
        /// </summary>
        public static string RepositoriesExtensionsInstalledRemoveId
        {
            get
            {
                return "E390ED86-C982-4E05-A67F-2F65AA1636E2";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsUpdateVersionId.
        /// </summary>
        public static string RepositoriesExtensionsUpdateVersionId
        {
            get
            {
                return "0E261C01-252A-48F1-846A-7DECA2ED8EAF";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsUpdateInstallId.
        /// </summary>
        public static string RepositoriesExtensionsUpdateInstallId
        {
            get
            {
                return "377FC4ED-7F86-448B-9C3A-3D1C8A9AF599";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsNewVersionId.
        /// </summary>
        public static string RepositoriesExtensionsNewVersionId
        {
            get
            {
                return "D9BF53F2-2814-4541-B696-A3822476126D";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionsNewInstallId.
        /// </summary>
        public static string RepositoriesExtensionsNewInstallId
        {
            get
            {
                return "8017251E-9F45-43B8-8796-DE5CE287C1C5";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensions_IsPreparedId.
        /// </summary>
        public static string RepositoriesExtensionIsPreparedId
        {
            get
            {
                // This returns the same string as RepositoriesExtensionUpdateIsPreparedId. A query
                // by either name matches the same element.
                return "8E3D5E7F-1EF3-4164-A3CB-3889737E06FF";
            }
        }

        /// <summary>
        /// Get RepositoriesExtensionUpdateIsPreparedId.
        /// </summary>
        public static string RepositoriesExtensionUpdateIsPreparedId
        {
            get
            {
                // This shares its value with RepositoriesExtensionIsPreparedId, so the two names
                // are interchangeable for lookup.
                return "8E3D5E7F-1EF3-4164-A3CB-3889737E06FF";
            }
        }

        #endregion

        #region firmware

        /// <summary>
        /// Get repositories firmware view Id.
        /// </summary>
        public static string RepositoriesFirmwareId
        {
            get
            {
                return "29C0F4BD-03E5-4D4C-8BAE-87F4AA7441D6";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareSearchTextId.
        /// </summary>
        public static string RepositoriesFirmwareSearchTextId
        {
            get
            {
                return "9D9775FF-257D-459C-A3C9-A5CB04D526CC";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeId.
        /// </summary>
        public static string RepositoriesFirmwareTreeId
        {
            get
            {
                return "C7007E9A-CD27-4E57-9538-CF55A8EDD7D8";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeRefreshId.
        /// </summary>
        public static string RepositoriesFirmwareTreeRefreshId
        {
            get
            {
                return "3EA1B64C-31BE-4D21-A0BD-169F8B45191C";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeRefreshTextId.
        /// </summary>
        public static string RepositoriesFirmwareTreeRefreshTextId
        {
            get
            {
                return "C1804995-ED8F-4B8A-9D7C-9286790C40CC";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDownloadAllButtonId.
        /// </summary>
        public static string RepositoriesFirmwareTreeDownloadAllButtonId
        {
            get
            {
                return "C42FEC58-9BB1-4843-8E29-4E386988A482";
            }
        }

        /// <summary>
        /// Get RepositoriesTreeGroup_Cloud Id.
        /// </summary>
        public static string RepositoriesTreeGroupCloudId
        {
            get
            {
                // The cloud, update and downloaded tree groups each carry their own id. A test can
                // then expand a single group without matching the others.
                return "760934A2-A0DF-4EE1-9B5A-A4C41DB5FB33";
            }
        }

        /// <summary>
        /// Get RepositoriesTreeGroup_Update Id.
        /// </summary>
        public static string RepositoriesTreeGroupUpdateId
        {
            get
            {
                return "865B14F9-D7F3-48D8-BFDA-41195A42D2E1";
            }
        }

        /// <summary>
        /// Get RepositoriesTreeGroup_Downloaded Id.
        /// </summary>
        public static string RepositoriesTreeGroupDownloadedId
        {
            get
            {
                return "C64FE3BC-2182-4CC0-A8FD-EBFD5F3C890F";
            }
        }

        /// <summary>
        /// Get RepositoriesTreeGroup_Cloud_Text Id.
        /// </summary>
        public static string RepositoriesTreeGroupCloudTextId
        {
            get
            {
                return "522D2D11-9F65-4E3A-8A95-14236E89590B";
            }
        }

        /// <summary>
        /// Get RepositoriesTreeGroup_Downloaded_Text Id.
        /// </summary>
        public static string RepositoriesTreeGroupDownloadedTextId
        {
            get
            {
                return "FF042761-E8B9-4583-B9E4-BBF5F75BA924";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDeviceTypeCloud Id.
        /// </summary>
        public static string RepositoriesFirmwareTreeDeviceTypeCloudId
        {
            get
            {
                // Device-type nodes under the cloud and downloaded groups use different ids. The
                // same device type can then be found in either group on its own.
                return "CFA0AD04-AA0C-4B6F-8799-3EFA22C052A4";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDeviceTypeDownloaded Id.
        /// </summary>
        public static string RepositoriesFirmwareTreeDeviceTypeDownloadedId
        {
            get
            {
                return "09802DE5-1657-48F6-9538-0FEEC7C5D2FF";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDeviceTypeCloudText.
        /// </summary>
        public static string RepositoriesFirmwareTreeDeviceTypeCloudTextId
        {
            get
            {
                return "E432A47D-25ED-4335-994D-92028AAB7296";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDeviceTypeDownloadedText.
        /// </summary>
        public static string RepositoriesFirmwareTreeDeviceTypeDownloadedTextId
        {
            get
            {
                return "08096780-13C5-444B-89C6-1DEE940F8D7F";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeGroupNameId.
        /// </summary>
        public static string RepositoriesFirmwareTreeGroupNameId
        {
            get
            {
                return "48822A53-05EE-424A-8343-3E8771755BF1";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareTreeDeviceTypeNameId.
        /// </summary>
        public static string RepositoriesFirmwareTreeDeviceTypeNameId
        {
            get
            {
                return "6879CA08-5562-43A4-9936-A5F50934E258";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareGroupDetailContainerId.
        /// </summary>
        public static string RepositoriesFirmwareGroupDetailContainerId
        {
            get
            {
                return "414955B3-518E-4077-87E7-DA0CB51EEF7C";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareDeviceTypeDetailContainerId.
        /// </summary>
        public static string RepositoriesFirmwareDeviceTypeDetailContainerId
        {
            get
            {
                return "E948B8CC-16BB-4931-AE53-13B3F99B102C";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareFirmwareListId.
        /// </summary>
        public static string RepositoriesFirmwareFirmwareListId
        {
            get
            {
                return "1173BC6D-DCF2-4C7D-8486-1DAC37D4D3D6";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareDownloadAllOfDeviceType.
        /// </summary>
        public static string RepositoriesFirmwareDownloadAllOfDeviceType
        {
            get
            {
                return "42734A7B-DE11-4219-A940-BAC090AF4D7C";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareDeleteSpecificFw.
        /// </summary>
        public static string RepositoriesFirmwareDeleteSpecificFw
        {
            get
            {
                return "886C4D08-B12D-457E-BAD0-0B26DB36AE0B";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareDownloadSpecificFw.
        /// </summary>
        public static string RepositoriesFirmwareDownloadSpecificFw
        {
            get
            {
                return "D61C76F8-9DEE-4FEE-AFBC-0F98032A13DC";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareIsLocal.
        /// </summary>
        public static string RepositoriesFirmwareIsLocal
        {
            get
            {
                // The local and online markers are separate ids, so a test can check which source
                // a firmware entry comes from.
                return "9CFEDE44-483B-4A47-A867-7CCEA131D3B2";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareIsOnline.
        /// </summary>
        public static string RepositoriesFirmwareIsOnline
        {
            get
            {
                return "54E80FDC-F371-4064-A56B-E3834FE4360F";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareVersionTextId.
        /// </summary>
        public static string RepositoriesFirmwareVersionTextId
        {
            get
            {
                return "18AA72D8-AEE4-435D-826B-712A0BF6B4FD";
            }
        }

        /// <summary>
        /// Get RepositoriesFirmwareFileNameTextId.
        /// </summary>
        public static string RepositoriesFirmwareFileNameTextId
        {
            get
            {
                return "32166E7F-C449-4A4D-B881-6F4B5C1EE6E5";
            }
        }

        /// <summary>
        /// Get RepositoriesReleaseNotesHyperLink.
        /// </summary>
        public static string RepositoriesReleaseNotesHyperLink
        {
            get
            {
                return "35AF1947-9040-462D-B93C-C6D5DAC037DE";
            }
        }

        #endregion

        #region codesys

        /// <summary>
        /// Get repositories codesys id.
        /// </summary>
        public static string RepositoriesCodesysId
        {
            get
            {
                // The entries below in this region are fields rather than getters. Their values
                // are read the same way as the properties.
                return "31E60D5A-EAB2-4B89-89D3-20516A7C616B";
            }
        }

        /// <summary>
        /// Get repositories codesys library repository id.
        /// </summary>
        public static string RepositoriesCodesysLibraryRepoId = "55207BFF-8603-4B3C-8CE3-D6888BB8A0C2";

        /// <summary>
        /// Get repositories codesys device repository id.
        /// </summary>
        public static string RepositoriesCodesysDeviceRepoId = "35C53513-8DAD-4F44-B80F-B15B241A323A";

        /// <summary>
        /// Get repositories codesys package manager id.
        /// </summary>
        public static string RepositoriesCodesysPackageManagerId = "7F7C0E2D-5DD1-4F6E-B3EF-486C55594A4F";
        #endregion

        /// <summary>
        /// Get options view Id.
        /// </summary>
        public static string OptionsId
        {
            get
            {
                return "6D27C4D2-10E9-4478-BD1D-1938736F568D";
            }
        }

        /// <summary>
        /// Get CloseScanId.
        /// </summary>
        public static string CloseScanId
        {
            get
            {
                return "39A38071-C910-495B-B4AC-E2809366F2E2";
            }
        }

        /// <summary>
        /// Get CloseProjectId.
        /// </summary>
        public static string CloseProjectId
        {
            get
            {
                return "874228DD-A299-4FFA-B7D2-4C9CAA5B6093";
            }
        }

        /// <summary>
        /// Get ExportId.
        /// </summary>
        public static string ExportId
        {
            get
            {
                return "063C8A2E-592E-498B-ABC2-ACB7AB742298";
            }
        }

        /// <summary>
        /// Gets the id for the import project ribbon element
        /// </summary>
        public static string ImportId
        {
            get
            {
                return "EB69BBA9-FB0D-48AD-B01E-0C4539E04FCC";
            }
        }

        /// <summary>
        /// Gets the id for the import positioning drives ribbon element
        /// </summary>
        public static string ImportPositioningDrivesId
        {
            get
            {
                return "07CF7993-508F-49BD-B7FE-173544CDCCC4";
            }
        }

        /// <summary>
        /// Gets the id for the import HGO online ribbon element
        /// </summary>
        public static string ImportHandlingGuideOnlineId
        {
            get
            {
                return "56F21F43-A340-44FA-8A13-7C60225DFC36";
            }
        }

        /// <summary>
        /// Gets the id for the import EMS ribbon element
        /// </summary>
        public static string ImportElectricMotionSizingId
        {
            get
            {
                return "055FEF20-A18E-41FC-AEEB-6F413F26C475";
            }
        }

        /// <summary>
        /// Gets the id for the import project archive ribbon element
        /// </summary>
        public static string ImportProjectArchiveId
        {
            get
            {
                return "7DB42C7E-E28A-47EC-90E4-E3185DF64120";
            }
        }

        /// <summary>
        /// Gets the id for the import browse button
        /// </summary>
        public static string ImportBrowseButtonId
        {
            get
            {
                return "7BE40D9B-579D-4988-9BCB-C5C7AEEA94F2";
            }
        }

        /// <summary>
        /// Gets the id for the import button
        /// </summary>
        public static string ImportButtonId
        {
            get
            {
                return "9494839E-08ED-416A-97E6-5EC55A01CF2E";
            }
        }

        /// <summary>
        /// Gets the id for the import from cloud button
        /// </summary>
        public static string ImportFromCloudButtonId
        {
            get
            {
                return "A8B914D8-AB88-4A4B-8467-C2AB53D03871";
            }
        }

        /// <summary>
        /// Gets the id for the import HGO system textbox
        /// </summary>
        public static string ImportHgoSystemTextBoxId
        {
            get
            {
                return "B5ED4F67-002B-4493-AF15-C613231B33A9";
            }
        }

        /// <summary>
        /// Gets the id for the import order code element
        /// </summary>
        public static string ImportOrderCodeId
        {
            get
            {
                return "601D6C0A-0186-4B1A-8300-E69907CF1B8F";
            }
        }

        /// <summary>
        /// Gets the id for the import order code button
        /// </summary>
        public static string ImportOrderCodeButtonId
        {
            get
            {
                return "CF4D1FD7-0086-42A1-A024-9D90A473CCAD";
            }
        }

        /// <summary>
        /// Gets the id for the first import order code textbox
        /// </summary>
        public static string ImportOrderCode1TextBoxId
        {
            get
            {
                return "63A2BB8A-6BA4-42F8-B80E-D607E284DD9F";
            }
        }

        /// <summary>
        /// Gets the id for the second import order code textbox
        /// </summary>
        public static string ImportOrderCode2TextBoxId
        {
            get
            {
                return "74611FD9-24F0-4A18-BB6E-7EFAFDA2A0A3";
            }
        }

        /// <summary>
        /// Get export L5X Id.
        /// </summary>
        public static string ExportL5XId
        {
            get
            {
                return "6968B041-8A79-4756-96E3-21D4B750A5DF";
            }
        }

        /// <summary>
        /// Get export PCK Id.
        /// </summary>
        public static string ExportPckId
        {
            get
            {
                return "6CCB9991-923B-4E48-9F64-A8B78C46036B";
            }
        }

        /// <summary>
        /// Get export aggregate Id.
        /// </summary>
        public static string ExportAggregateId
        {
            get
            {
                return "B846C6BD-2809-4F89-A6E4-4646225157BA";
            }
        }

        /// <summary>
        /// Gets the id for the export project archive ribbon element
        /// </summary>
        public static string ExportProjectArchiveId
        {
            get
            {
                return "993F5387-2DA9-4253-97D3-E0D2C645A699";
            }
        }

        /// <summary>
        /// Gets the id for the export project archive descriptions textbox
        /// </summary>
        public static string ExportProjectArchiveDescriptionsTextBoxId
        {
            get
            {
                return "CC6A557E-81F1-4FD0-AD0E-105EDA12DC95";
            }
        }

        /// <summary>
        /// Gets the id for the export button
        /// </summary>
        public static string ExportExportButtonId
        {
            get
            {
                return "0CCA2FF5-FE26-409F-AA62-6181E977BFB3";
            }
        }

        /// <summary>
        /// Gets the id for the export project archive devices list ribbon element
        /// </summary>
        public static string ExportSupportedDevicesListId
        {
            get
            {
                return "649288FC-E0F4-49DE-8513-3C630CE8709D";
            }
        }

        /// <summary>
        /// Get export Codesys Id.
        /// </summary>
        public static string ExportCodesysId
        {
            get
            {
                return "8ACAC81E-60A5-4E2C-9360-5BF3A40CAAAE";
            }
        }

        /// <summary>
        /// Get codesys export button Id.
        /// </summary>
        public static string CodesysExportButtonId
        {
            get
            {
                return "FBC6115A-FA0F-45CD-9BC1-9AE912E726A2";
            }
        }

        /// <summary>
        /// Get language combo box Id.
        /// </summary>
        public static string LanguageComboBoxId
        {
            get
            {
                // The language combo box is found by id, so tests keep working whatever display
                // language is active.
                return "0AB7BE9B-16D6-42F5-AC41-90A31CC6554D";
            }
        }

        /// <summary>
        /// Get ProxyComboBoxId.
        /// </summary>
        public static string ProxyComboBoxId
        {
            get
            {
                // This differs from ProxyNoneId. A lookup by either name finds only its own
                // element.
                return "C4CFC101-B64F-44A4-84CC-7194D382D5F0";
            }
        }

        /// <summary>
        /// Gets the id for the proxy None item
        /// </summary>
        public static string ProxyNoneId
        {
            get
            {
                // This has its own value, apart from ProxyComboBoxId. A search for the None item
                // matches only the item.
                return "E7B3A5D2-4F61-4C8E-9A17-3D52B6F08C94";
            }
        }

        /// <summary>
        /// Gets the id for the proxy Auto item
        /// </summary>
        public static string ProxyAutoId
        {
            get
            {
                // The Auto, System and User Defined proxy items have their own ids, like None.
                // Each one can be selected directly.
                return "0FBC1A18-D4B9-4DDF-90AF-212CC7053553";
            }
        }

        /// <summary>
        /// Gets the id for the proxy System item
        /// </summary>
        public static string ProxySystemId
        {
            get
            {
                return "4E626E1A-2A8C-4F96-B611-0B61C5586432";
            }
        }

        /// <summary>
        /// Gets the id for the proxy User Defined item
        /// </summary>
        public static string ProxyUserDefinedId
        {
            get
            {
                return "5C64A3D9-5314-4482-9CC7-03470AEA75BA";
            }
        }

        /// <summary>
        /// Get StartupModeComboBoxId.
        /// </summary>
        public static string StartupModeComboBoxId
        {
            get
            {
                return "CDC8BC67-27B3-4287-B083-8A61D67F223F";
            }
        }

        /// <summary>
        /// Get StartupUndefinedId.
        /// </summary>
        public static string StartupUndefinedId
        {
            get
            {
                // Each startup-mode item carries its own id, so a test picks an option by id
                // rather than by its translated text.
                return "4213342C-6241-4DA1-9DBA-518860E05BD7";
            }
        }

        /// <summary>
        /// Get StartupLastProjectId.
        /// </summary>
        public static string StartupLastProjectId
        {
            get
            {
                return "907DA01B-3C98-44B7-B69F-4C65F66B1165";
            }
        }

        /// <summary>
        /// Get StartupNewProjectId.
        /// </summary>
        public static string StartupNewProjectId
        {
            get
            {
                return "37B1EFD9-BF01-4399-B73A-DDEC3F6EBEDF";
            }
        }

        /// <summary>
        /// Get StartupScanId.
        /// </summary>
        public static string StartupScanId
        {
            get
            {
                return "74C03387-7634-4261-9F84-E88CCF25FDC7";
            }
        }

        /// <summary>
        /// Get ProjectFolderPath button Id.
        /// </summary>
        public static string ProjectFolderPathButtonId
        {
            get
            {
                return "F1B552BF-2D83-4F66-B045-92953A644B50";
            }
        }

        /// <summary>
        /// Get update checkbox Id.
        /// </summary>
        public static string UpdateCheckboxId
        {
            get
            {
                return "B5901828-1AB1-4408-87F0-98A104DDD824";
            }
        }

        /// <summary>
        /// Get automatic notification checkbox Id.
        /// </summary>
        public static string AutomaticNotificationCheckboxId
        {
            get
            {
                return "6FDCADFA-834F-43C0-8375-A652D157EB87";
            }
        }

        /// <summary>
        /// Get positioning drives import checkbox Id.
        /// </summary>
        public static string PositioningDrivesImportCheckboxId
        {
            get
            {
                return "5A43C8DD-5482-4194-82C5-13DA1AC86703";
            }
        }

        /// <summary>
        /// Get designer scan add to project button Id.
        /// </summary>
        public static string DesignerScanAddToProjektButtonId
        {
            get
            {
                // This is the add-to-project button in the designer scan. It is a separate element
                // from DeviceActionsAddToProjectId in the device service ids.
                return "DD7DDD66-462A-4C3C-B727-22D7C8C7A941";
            }
        }

        /// <summary>
        /// Get designer scan list Id.
        /// </summary>
        public static string DesignerScanListId
        {
            get
            {
                return "AB89D70A-4438-44E5-B992-99D50E7F8971";
            }
        }

        /// <summary>
        /// Get about view Id.
        /// </summary>
        public static string AboutId
        {
            get
            {
                return "CEF15F95-CC6B-41C6-B151-7830EAB9BC0F";
            }
        }

        /// <summary>
        /// Get about check update button Id.
        /// </summary>
        public static string AboutCheckUpdateButton
        {
            get
            {
                return "EB62CF43-24A1-494C-8FA4-538F9BB16BAC";
            }
        }

        /// <summary>
        /// Get AboutUpdateSearching.
        /// </summary>
        public static string AboutUpdateSearching
        {
            get
            {
                return "0A06E32E-7BCE-4040-B270-7CB2256FE8D3";
            }
        }

        /// <summary>
        /// Get AboutUpdateVersionText.
        /// </summary>
        public static string AboutUpdateVersionText
        {
            get
            {
                return "0D6F20AA-64A0-4780-ACA6-5442FE9C5313";
            }
        }

        /// <summary>
        /// Get AboutUpdateSuiteButton.
        /// </summary>
        public static string AboutUpdateSuiteButton
        {
            get
            {
                return "2114CBA3-D3A4-457F-ACB6-442D984DB44F";
            }
        }

        /// <summary>
        /// Get AboutInstallationPreparingText.
        /// </summary>
        public static string AboutInstallationPreparingText
        {
            get
            {
                return "85BF332E-132F-4D39-9C78-5C66E9DC209B";
            }
        }

        /// <summary>
        /// Get AboutUpdateNewVersionText.
        /// </summary>
        public static string AboutUpdateNewVersionText
        {
            get
            {
                return "4DCFD563-C799-4FCE-BAE6-0E0B9853FD73";
            }
        }

        /// <summary>
        /// Get quit application Id.
        /// </summary>
        public static string QuitApplicationId
        {
            get
            {
                return "C4F29BA9-DBE4-4FB2-9D2F-7BD659575D77";
            }
        }

        /// <summary>
        /// Get RepositoriesApp SearchTextId.
        /// </summary>
        public static string RepositoriesAppSearchTextId
        {
            get
            {
                return "B3CC0225-E8D7-4852-90DE-6D69132D1C03";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeId.
        /// </summary>
        public static string RepositoriesAppTreeId
        {
            get
            {
                // The app repository uses the same layout as the firmware repository, with its own
                // values. No id here may repeat one from the firmware region.
                return "F7A67914-0223-48B1-819A-48A0EA7EEA9A";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeRefreshId.
        /// </summary>
        public static string RepositoriesAppTreeRefreshId
        {
            get
            {
                return "8A26A3B6-E154-4576-82C0-818240229195";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeRefreshTextId.
        /// </summary>
        public static string RepositoriesAppTreeRefreshTextId
        {
            get
            {
                return "5CE2849C-906C-47F6-92B5-B77EE2A14A39";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDownloadAllButtonId.
        /// </summary>
        public static string RepositoriesAppTreeDownloadAllButtonId
        {
            get
            {
                return "ED0CC297-736E-4ACF-A5CE-93B43C1F2AA1";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDeviceTypeCloud Id.
        /// </summary>
        public static string RepositoriesAppTreeDeviceTypeCloudId
        {
            get
            {
                return "D2B9C786-6EDF-413D-A0F1-CB43BD0EFCBE";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDeviceTypeDownloaded Id.
        /// </summary>
        public static string RepositoriesAppTreeDeviceTypeDownloadedId
        {
            get
            {
                return "64F0DEC3-A09F-4832-8D9D-32AFCB3A34D4";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDeviceTypeCloudText.
        /// </summary>
        public static string RepositoriesAppTreeDeviceTypeCloudTextId
        {
            get
            {
                return "93D7C27B-B383-40FB-9408-09368892FF1F";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDeviceTypeDownloadedText.
        /// </summary>
        public static string RepositoriesAppTreeDeviceTypeDownloadedTextId
        {
            get
            {
                return "20C456A2-FF9E-4CD4-81B0-D9A2062B98BC";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeGroupNameId.
        /// </summary>
        public static string RepositoriesAppTreeGroupNameId
        {
            get
            {
                return "20E98A28-B5CB-43D8-849C-6AE6DE21154C";
            }
        }

        /// <summary>
        /// Get RepositoriesApp TreeDeviceTypeNameId.
        /// </summary>
        public static string RepositoriesAppTreeDeviceTypeNameId
        {
            get
            {
                return "6D203E15-4347-4B23-81CB-A3AF235174A9";
            }
        }

        /// <summary>
        /// Get RepositoriesApp GroupDetailContainerId.
        /// </summary>
        public static string RepositoriesAppGroupDetailContainerId
        {
            get
            {
                return "9F3547CE-A75E-4633-94D4-500E42EDB4EA";
            }
        }

        /// <summary>
        /// Get RepositoriesApp DeviceTypeDetailContainerId.
        /// </summary>
        public static string RepositoriesAppDeviceTypeDetailContainerId
        {
            get
            {
                return "42CC48A6-22B4-400D-AAC7-9C9C29B96B3E";
            }
        }

        /// <summary>
        /// Get RepositoriesApp AppListId.
        /// </summary>
        public static string RepositoriesAppAppListId
        {
            get
            {
                return "3461A0E4-2723-4EE6-B678-DF97463E835F";
            }
        }

        /// <summary>
        /// Get RepositoriesApp DownloadAllOfDeviceType.
        /// </summary>
        public static string RepositoriesAppDownloadAllOfDeviceType
        {
            get
            {
                return "FD86BBA2-82DD-451E-9F97-15DE02B25FC4";
            }
        }

        /// <summary>
        /// Get RepositoriesApp DeleteSpecificFw.
        /// </summary>
        public static string RepositoriesAppDeleteSpecificFw
        {
            get
            {
                // The name ends in Fw, yet it is the delete button of the app repository. It has a
                // different value from RepositoriesFirmwareDeleteSpecificFw.
                return "EC56CECB-FC63-4E54-A500-BC4298252882";
            }
        }

        /// <summary>
        /// Get RepositoriesApp DownloadSpecificFw.
        /// </summary>
        public static string RepositoriesAppDownloadSpecificFw
        {
            get
            {
                // The name ends in Fw, yet this is the app repository download button. It is
                // distinct from RepositoriesFirmwareDownloadSpecificFw.
                return "916CBCCB-39EC-47FF-AEF5-0AB84678E757";
            }
        }

        /// <summary>
        /// Get RepositoriesApp IsLocal.
        /// </summary>
        public static string RepositoriesAppIsLocal
        {
            get
            {
                return "4D80F652-B1AA-4298-A313-91149E82C301";
            }
        }

        /// <summary>
        /// Get RepositoriesApp IsOnline.
        /// </summary>
        public static string RepositoriesAppIsOnline
        {
            get
            {
                return "28D38719-DA31-4FBD-BB29-D5DF36E7E56C";
            }
        }

        /// <summary>
        /// Get RepositoriesApp VersionTextId.
        /// </summary>
        public static string RepositoriesAppVersionTextId
        {
            get
            {
                return "59383DB0-7C42-4C1B-9F3F-B2265D40DECB";
            }
        }

        /// <summary>
        /// Get RepositoriesApp FileNameTextId.
        /// </summary>
        public static string RepositoriesAppFileNameTextId
        {
            get
            {
                return "F8161518-DEE2-444D-A9E6-8ADF400EDE38";
            }
        }

        /// <summary>
        /// Get RepositoriesAppId.
        /// </summary>
        public static string RepositoriesAppId
        {
            get
            {
                // The app repository view id sits apart from its child ids above. The view and its
                // children still need distinct values.
                return "F0C6ACD5-BEF8-426F-B45C-EFC87C5CE9A8";
            }
        }

        /// <summary>
        /// Gets the id for the error dialog copy button.
        /// </summary>
        public static string ErrorDialogCopyId
        {
            get
            {
                // The copy button of the error dialog is found by this id. The dialog text can
                // then be read through the clipboard.
                return "2254B5BA-FD7E-467B-929E-09CA44088E58";
            }
        }

        /// <summary>
        /// Get RepositoriesApDevicesId.
        /// </summary>
        public static string RepositoriesApDevicesId
        {
            get
            {
                // The name is used as it stands. Its value has to match the id set on the devices
                // view.
                return "7D98C896-E18C-46B7-9A55-E45683329F66";
            }
        }

        /// <summary>
        /// Get RepositoriesDeviceDescription_IsLocal.
        /// </summary>
        public static string RepositoriesDeviceDescriptionIsLocal
        {
            get
            {
                // The local and online markers for device descriptions differ from the firmware
                // and app ones. Each repository is checked on its own.
                return "652AAF78-5253-462B-BA8E-A8358B604B2C";
            }
        }

        /// <summary>
        /// Get RepositoriesDeviceDescription_IsOnline.
        /// </summary>
        public static string RepositoriesDeviceDescriptionIsOnline
        {
            get
            {
                return "A0985E24-CECD-4CF5-803F-47801C14EECE";
            }
        }

        /// <summary>
        /// Get RepositoriesDeviceInformationId.
        /// </summary>
        public static string RepositoriesDeviceInformationId
        {
            get
            {
                return "0DA50CB0-03EC-44A0-8AE4-D51DD5B03A45";
            }
        }

        /// <summary>
        /// Get RepositoriesDetailsId.
        /// </summary>
        public static string RepositoriesDetailsId
        {
            get
            {
                return "6649831E-B989-4A5E-9A21-4E08CE1EAA53";
            }
        }

        /// <summary>
        /// Get RepositoriesIoLinkId.
        /// </summary>
        public static string RepositoriesIoLinkId
        {
            get
            {
                // This is the last id of the class. A new id should be a fresh GUID so it cannot
                // collide with any existing value.
                return "BCB21AB0-FD2D-4AC1-8D88-768317BCA20B";
            }
        }
    }
}
