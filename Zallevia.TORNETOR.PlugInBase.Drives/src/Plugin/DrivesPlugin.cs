// The drive plug-ins of tornetor_a/b/c derive from it: CmmxBasePlugIn, CmmoBasePlugIn, CmxrPlugin, CMAXPlugIn;
// the members are the ones they override or call through base.
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>
    /// A drive plug-in: the plug-in base with the drive workflow of upload, download, synchronisation, storing and going
    /// online, each guarded by its check.
    /// </summary>
    public abstract partial class DrivesPlugin : PlugIn
    {
        public DrivesCommManager DrivesCommManager
        {
            get { return CommManager as DrivesCommManager; }
        }

        public DrivesGuiManager DrivesGuiManager
        {
            get { return GUIManager as DrivesGuiManager; }
        }

        public DrivesDataManager DrivesDataManager
        {
            get { return DataManager as DrivesDataManager; }
        }

        public DefaultsManager DefaultsManager { get; private set; }

        /// <summary>The plug-in's defaults manager (the base one: no default rules of its own).</summary>
        protected virtual DefaultsManager CreateDefaultsManager()
        {
            return new DrivesDefaultsManager();
        }

        protected override void AfterInitializePlugIn()
        {
            DefaultsManager = CreateDefaultsManager();
            if (DefaultsManager != null) DefaultsManager.Init(null, DataManager);
            AddTreeViewImages();
        }

        protected override void AfterExitPlugIn()
        {
            if (DefaultsManager != null) DefaultsManager.Exit();
        }

        /// <summary>The command bar's and the online menu's commands run the drive workflow while the plug-in is open.</summary>
        protected override void AfterOpenPlugIn()
        {
            DataManager.RegCommandHandler("OnlineOfflineCommand", OnOnlineOfflineCommand);
            DataManager.RegCommandHandler("UploadCommand", OnUploadCommand);
            DataManager.RegCommandHandler("DownloadCommand", OnDownloadCommand);
            DataManager.RegCommandHandler("SyncCommand", OnSyncCommand);
            DataManager.RegCommandHandler("SaveCommand", OnSaveCommand);
        }

        protected override void BeforeClosePlugIn()
        {
            DataManager.UnregCommandHandler("OnlineOfflineCommand", OnOnlineOfflineCommand);
            DataManager.UnregCommandHandler("UploadCommand", OnUploadCommand);
            DataManager.UnregCommandHandler("DownloadCommand", OnDownloadCommand);
            DataManager.UnregCommandHandler("SyncCommand", OnSyncCommand);
            DataManager.UnregCommandHandler("SaveCommand", OnSaveCommand);
        }

        private void OnOnlineOfflineCommand(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            ToggleOnline();
        }

        private void OnUploadCommand(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            Upload();
        }

        private void OnDownloadCommand(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            Download();
        }

        private void OnSyncCommand(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            Sync();
        }

        private void OnSaveCommand(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            Store(false);
        }

        /// <summary>Whether a synchronisation may be a plain upload.</summary>
        protected virtual bool AllowUploadOnlySync
        {
            get { return false; }
        }

        protected virtual bool RemoveAllCyclicCallsBeforeStore
        {
            get { return false; }
        }

        protected virtual void AddTreeViewImages()
        {
        }

        protected virtual bool CheckIfDownloadIsPossible()
        {
            return CommManager != null && CommManager.Online;
        }

        protected virtual bool CheckIfSyncIsPossible()
        {
            return CommManager != null && CommManager.Online;
        }

        protected virtual bool CheckIfStoreIsAllowed()
        {
            return CommManager != null && CommManager.Online;
        }

        protected virtual SyncAccessResult CheckSyncAccess()
        {
            return SyncAccessResult.Unrestricted;
        }

        protected virtual bool CheckIfTornetorControlIsActive()
        {
            return CommManager != null && CommManager.Online;
        }

        /// <summary>
        /// Whether the device is under TORNETOR control (online); the message (translation key) is written when it is not.
        /// It does not call the overridable check: a plug-in's override calls this one through base.
        /// </summary>
        protected bool CheckIfTornetorControlIsActive(string messageTranslationKey)
        {
            bool active = CommManager != null && CommManager.Online;
            if (!active) WriteToOutputWindow(OutputMessageType.Warning, messageTranslationKey);
            return active;
        }

        /// <summary>Moves all the device's data into the plug-in (the adapters of the GUI manager).</summary>
        protected virtual void Upload()
        {
            if (DrivesCommManager != null)
            {
                DrivesCommManager.Upload(Adapters());
            }
        }

        protected virtual void AfterUploadToVariableCollectionClone()
        {
        }

        /// <summary>An upload has filled the variable clone (before its values are taken).</summary>
        internal void OnUploadedToClone()
        {
            AfterUploadToVariableCollectionClone();
        }

        /// <summary>Moves the plug-in's data into the device.</summary>
        protected virtual void Download()
        {
            if (!CheckIfDownloadIsPossible()) return;
            if (DrivesCommManager != null && DrivesCommManager.Download(Adapters()))
            {
                AfterDownload();
            }
        }

        /// <summary>A download of the macro data; the base downloads everything.</summary>
        protected virtual void DownloadMacro()
        {
            Download();
        }

        protected virtual void AfterDownload()
        {
        }

        protected virtual void Sync()
        {
            if (CheckSyncAccess() == SyncAccessResult.Cancel || !CheckIfSyncIsPossible()) return;
            if (DrivesCommManager != null && DrivesCommManager.Sync(Adapters()))
            {
                SyncPostUpload();
            }
        }

        protected virtual void SyncPostUpload()
        {
        }

        protected virtual void AskForStore()
        {
        }

        /// <summary>Stores the data in the device (after asking the user, if wanted).</summary>
        protected virtual void Store(bool askUser)
        {
            if (askUser) AskForStore();
            if (CheckIfStoreIsAllowed() && DataManager != null)
            {
                DrivesCommManager.StoreDataInDevice();
                DataManager.StoreChanges();
            }
        }

        protected virtual void ToggleOnline()
        {
            if (CommManager == null) return;
            if (CommManager.Online) CommManager.GoOffline();
            else CommManager.GoOnline();
        }

        private CommunicationAdapter[] Adapters()
        {
            return DrivesGuiManager != null ? DrivesGuiManager.GetCommunicationAdapters() : new CommunicationAdapter[0];
        }
    }
}
