using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Checker;
using Zallevia.Common.Links;
using Zallevia.Common.Translation;
using Zallevia.Common.File;
using Zallevia.Common.Versioning;
using Zallevia.TORNETOR.PlugInInterface.Enums;
using Zallevia.TORNETOR.PlugInInterface.Gui;
using Zallevia.TORNETOR.PlugInInterface.PMI;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using CodesysAccess;
using CodesysAccess.CardConfiguration;
using ComAccess = CodesysAccess.ComAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using System.Threading;
using Zallevia.EditorSDK.Checker.Messages;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// Class for integration of Codesys unit
    /// </summary>
    public class CodesysManager : ManagerBase
    {
        #region Patterns 
        private const string ProfibusInBytePattern = "{0}_InByte{1:d2}";
        private const string ProfibusOutBytePattern = "{0}_OutByte{1:d2}";
        #endregion

        private ICodesys codesysInstance;
        private Process codesysProcess;
        private FileSystemWatcher fileWatcher;

        #region ICmxrData interface implementation
        private IEditorServiceProvider ServiceProvider { get { return Plugin.DataManager; } }

        /// <summary>
        /// Get variables of current project 
        /// </summary>
        public ICMXRC2VarsT Params
        {
            get { return VariableAccess.GetVariables(ServiceProvider); }
        }

        /// <summary>
        /// Get translations of current project 
        /// </summary>
        protected CMXRC2TranslationTable Translations
        {
            get { return (CMXRC2TranslationTable)ServiceProvider.TransTable; }
        }
        #endregion

        #region Codesys protected
        /// <summary>
        /// A codesys.pro file is copied into the codesys directory. This is used as a template to create a project.
        /// </summary>
        private string CodesysProjectFile
        {
            get
            {
                string basePath = VariableAccess.GetVariables(ServiceProvider).Runtime.ComponentDataDirectory.Value;
                string codesysDir = Path.Combine(basePath, "codesys");
                return Path.Combine(codesysDir, "tornetor_codesys.pro");
            }
        }

        /// <summary>
        /// This directory is used by TORNETOR to copy compiled application as a codesys object file (für download by codesys tools)
        /// </summary>
        private string CodesysApplicationDir
        {
            get
            {
                string basePath = VariableAccess.GetVariables(ServiceProvider).Runtime.ComponentDataDirectory.Value;
                string codesysDir = Path.Combine(basePath, "codesys");
                string applicationDir = Path.Combine(codesysDir, "application");
                return applicationDir;
            }
        }

        /// <summary>
        /// Query access to Codesys
        /// </summary>
        public bool CodesysAvailable
        { 
            get 
            { 
                return Params.Cmxr.Codesys.CodesysAvailable.Value; 
            }
            private set 
            { 
                Params.Cmxr.Codesys.CodesysAvailable.Value = value; 
            }
        }
        #endregion

        private object codesysLockObject = new object();
        #region ManagerBase members
        /// <summary>
        /// Called after the plugin has been opened
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            // try to create codesys instance
            CodesysAvailable = CodesysFactory.TryCreateInstance(out codesysInstance);

            // access to Codesys is necessary
            if (CodesysAvailable)
            {
                // register codesys command
                ServiceProvider.RegCommandHandler("ResetCodesysProject", CommandEventHandler_ResetCodesysProject);

                // create codesys project without configuration if not already exists
                if (!File.Exists(CodesysProjectFile))
                {
                    // create Project file
                    CreateCodesysProjectFile();
                }
                // create codesys file watcher to detect codesys changes
                CreateCodesysFileWatcher();

                // Run once at open so version, modify time and up-to-date state are filled before
                // any file change occurs.
                UpdateProjectInfo();

                // device path change events need to know by this manager
                Plugin.BeforeDevicePathChanged += Plugin_BeforeDevicePathChanged;
                Plugin.DevicePathChanged += CmxrPlugin_DevicePathChanged;
                Params.Runtime.UploadSyncRunning.ValueChanged += UploadSyncRunning_ValueChanged;
            }
            else
            {
                // prompt to log window
                (Plugin as CmxrPlugin).WriteToOutputWindow(OutputMessageType.Error, Translations.OutputWindowCodesysNotAvailable.TranslatedMsg);
            }
        }

        /// <summary>
        /// If it is the last call check the codesys project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadSyncRunning_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.Runtime.UploadSyncRunning.Value)
            {
                // WORKAROUND
                // if all gui re-read calls are finished check codesys project too
                Thread updateThread = new Thread(UpdateProjectInfo);
                updateThread.Start();
            }
        }

        /// <summary>
        /// Called before the device path changed, before the isasvr connection is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plugin_BeforeDevicePathChanged(object sender, EventArgs e)
        {
            // The watcher is dropped before the device path changes because the project folder
            // depends on it; CmxrPlugin_DevicePathChanged creates a new one for the new path.
            DestroyCodesysFileWatcher();
        }

        /// <summary>
        /// Create file watcher to notice a changed codesys project
        /// When the wfm component is restarted the file copy is too late for the watcher thread.
        /// so o re-create the file watcher manually with a delay need to rise up an event.
        /// </summary>
        private void CreateCodesysFileWatcher()
        {
            // Watches only the template file name and only write-time changes, so other files in
            // the folder raise nothing.
            fileWatcher = new FileSystemWatcher(Path.GetDirectoryName(CodesysProjectFile), Path.GetFileName(CodesysProjectFile));
            fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
            fileWatcher.EnableRaisingEvents = true;
            fileWatcher.Changed += CodesysFile_Changed;
        }

        /// <summary>
        /// Destroys codesys file watcher
        /// </summary>
        private void DestroyCodesysFileWatcher()
        {
            // Assumes a watcher exists; it is created only when CODESYS was available at open, and
            // BeforeClose calls this only in that case.
            fileWatcher.Dispose();
            fileWatcher = null;
        }

        /// <summary>
        /// Device wfm component changed, do update codesys file watcher 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmxrPlugin_DevicePathChanged(object sender, EventArgs e)
        {
            CreateCodesysFileWatcher();
        }

        /// <summary>
        /// Codesys project was changed by user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodesysFile_Changed(object sender, FileSystemEventArgs e)
        {
            // update projct info
            UpdateProjectInfo();
        }

        /// <summary>
        /// Refresh informations in codesys project 
        /// </summary>
        private void UpdateProjectInfo()
        {
            // no concurent update
            if (!Params.Runtime.UploadSyncRunning.Value)
            {
                // Serialises with writes, compiles and BeforeClose, which disposes the instance
                // under the same lock; the null check below depends on that.
                lock (codesysLockObject)
                {
                    if (codesysInstance != null)
                    {
                        // default values if an exception is thrown
                        string codesysVersion = " - ";
                        string modifyTime = " - ";
                        TargetVersion targetVersion = TargetVersion.Unknown;

                        try
                        {
                            using (IProject project = codesysInstance.OpenProject(CodesysProjectFile))
                            {
                                try
                                {
                                    // compare tornetor hash 
                                    string ccxHash = project.GetConfigurationHash();
                                    string tornetorHash = ComAccess.ProjectHashHelper.GetHashOfTornetorConfiguration(GetOptionsCardList());
                                    string lastTornetorHash = Params.Cmxr.Codesys.LastTornetorWrittenProjectHash.Value;
                                    string ipAddress = project.IpAddress;
                                    string nic1IpAddress = string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value);
                                    string nic2IpAddress = string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value);
                                    
                                    // not up to date if the hashes differ or the ip address matches neither controller interface
                                    if (ipAddress == null)
                                    {
                                        ipAddress = string.Empty;
                                    }
                                    // The project counts as current only if its configuration hash
                                    // matches the one computed from TORNETOR settings and its IP equals
                                    // either NIC address; a project pointing at NIC2 is current
                                    // even when NIC1 is chosen.
                                    if (ccxHash != tornetorHash || (!ipAddress.Equals(nic1IpAddress) && !ipAddress.Equals(nic2IpAddress)))
                                    {
                                        Params.Cmxr.Codesys.UpToDate.Value = false;
                                        // An empty lastTornetorHash means TORNETOR has never written this
                                        // project, so a mismatch there is not treated as an
                                        // outside edit.
                                        if (lastTornetorHash != string.Empty && lastTornetorHash != ccxHash)
                                        {
                                            // save codesys to TORNETOR is disabled in wfm and the CCX project is changed by intention
                                            Params.Cmxr.Codesys.CodesysChangedConfig.Value = true;
                                        }
                                        else
                                        {
                                            // CCX project is not changed or has not been written by TORNETOR yet
                                            Params.Cmxr.Codesys.CodesysChangedConfig.Value = false;
                                        }
                                    }
                                    else
                                    {
                                        // CCX and TORNETOR are equals 
                                        Params.Cmxr.Codesys.UpToDate.Value = true;

                                        // CCX project is not changed or has not been written by TORNETOR yet
                                        Params.Cmxr.Codesys.CodesysChangedConfig.Value = false;
                                    }
                                }
                                catch (Exception)
                                {
                                    // problems by hashing the configurations has occured
                                    Params.Cmxr.Codesys.UpToDate.Value = false;

                                    // CCX project is not changed or has not been written by TORNETOR yet
                                    Params.Cmxr.Codesys.CodesysChangedConfig.Value = false;
                                }

                                // read additional information from CCX-file
                                codesysVersion = project.CompilerVersion;
                                modifyTime = project.ModifyTime;
                                targetVersion = project.Target;
                            }
                        }
                        catch (CodesysAccess.Exceptions.InvalidProjectException)
                        {
                            (Plugin as CmxrPlugin).WriteToOutputWindow(OutputMessageType.Error, Translations.OutputWindowCodesysProjectDamaged.TranslatedMsg);
                        }

                        // write informations even if codesys project is invalid to clear informations
                        Params.Runtime.Gui.Codesys.CompilerVersion.Value = codesysVersion;
                        Params.Runtime.Gui.Codesys.ProjectModifyTimeUtc.Value = modifyTime;
                        Params.Runtime.Gui.Codesys.TargetVersion.Value = (int)targetVersion;
                    }
                }
            }
        }

        /// <summary>
        /// Called before the plugin is closed
        /// </summary>
        protected override void BeforeClose()
        {
            // Unsubscribe only when AfterOpen subscribed, which happened only with CODESYS
            // available.
            if (CodesysAvailable)
            {
                Plugin.BeforeDevicePathChanged -= Plugin_BeforeDevicePathChanged;
                Plugin.DevicePathChanged -= CmxrPlugin_DevicePathChanged;
                Params.Runtime.UploadSyncRunning.ValueChanged -= UploadSyncRunning_ValueChanged;

                lock (codesysLockObject)
                {
                    // Unregistered inside the lock so a running update or write finishes before
                    // the instance is disposed.
                    ServiceProvider.UnregCommandHandler("ResetCodesysProject", CommandEventHandler_ResetCodesysProject);

                    if (codesysInstance != null)
                    {
                        // Destroy instance
                        codesysInstance.Dispose();
                        codesysInstance = null;
                    }
                }
                DestroyCodesysFileWatcher();
            }
            base.BeforeClose();
        }
        #endregion

        /// <summary>
        /// Reset project 
        /// </summary>
        private void CommandEventHandler_ResetCodesysProject(string command, CommandEventArgs e)
        {
            ResetProject();
        }

        /// <summary>
        /// Reset project but not secure -> remove all changes by user  
        /// </summary>
        public void ResetProject()
        {
            DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox
                             .Show(((DrivesGuiManager)Plugin.GUIManager).FrameworkForm, ServiceProvider, 
                             Translations.CodesysResetProjectWarning.ID,
                             Translations.CodesysResetProject.ID,
                             MessageBoxButtons.OKCancel,
                             MessageBoxIcon.Exclamation, 
                             MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                CreateCodesysProjectFile();
                // An empty write time marks the recreated project as never written by TORNETOR.
                Params.Cmxr.Codesys.LastWriteTimeUtc.Value = string.Empty;
            }
        }

        /// <summary>
        /// Write configuration data to codesys project
        /// </summary>
        public void WriteCardConfiguation()
        {
            // disable changes by file system watcher
            fileWatcher.EnableRaisingEvents = false;

            try
            {
                lock (codesysLockObject)
                {
                    // open project in exclusive mode, no other changes are possible
                    using (IProject project = codesysInstance.OpenProject(CodesysProjectFile))
                    {
                        // delete all cards 
                        project.RemoveAllCards();

                        // add option cards with there project references
                        IOptionCard[] cardList = GetOptionsCardList();
                        project.AddCards(cardList);

                        // set ip address                        
                        if (!Params.Cmxr.Codesys.UseNIC1AsInterface.Value && Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value)
                        {
                            project.IpAddress = string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value);
                        }
                        else
                        {
                            project.IpAddress = string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value);
                        }
                        
                        // save and close project file
                        project.Save();

                        // remember the configuration written by TORNETOR for a save
                        Params.Runtime.Gui.Codesys.ProjectModifyTimeUtc.Value = project.ModifyTime;

                        // remember write time of project for save operation
                        Params.Cmxr.Codesys.LastWriteTimeUtc.Value = Params.Runtime.Gui.Codesys.ProjectModifyTimeUtc.Value;

                        // remember hash of configured project
                        Params.Cmxr.Codesys.LastTornetorWrittenProjectHash.Value = project.GetConfigurationHash();

                        // configuration is not changed by user
                        Params.Cmxr.Codesys.CodesysChangedConfig.Value = false;
                    }
                }
            }
            finally
            {
                // reenable file watcher
                fileWatcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Get codesys card configuration from tornetor settings
        /// </summary>
        /// <returns></returns>
        public IOptionCard[] GetOptionsCardList()
        {
            List<IOptionCard> cardList = new List<IOptionCard>();

            foreach (CMXRC2VarsT.ITypeCardT card in Params.Cmxr.Configuration.OptionCards)
            {
                // card object CCX format
                IOptionCard ccxCard = null;

                switch (card.Type.Value)
                {
                    case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.D_8E8A_NP_2, (uint)card.Address.Value, card.Name.Value);

                            // D8E8AP2 option card has defined input variables 8-15, other bits are available for user definition
                            int pos = 8;
                            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
                            {
                                // The NameList fills slots upward from 8; after slot 15 the index
                                // wraps to 0, so a ninth entry overwrites the low user bits rather
                                // than running past the 16-slot range.
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.NameListEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;

                                if (pos > 15)
                                {
                                    // If born here something wrong with the enums
                                    pos = 0;
                                }
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.D_6E8A_PN_2, (uint)card.Address.Value, card.Name.Value);

                            // D6E8APN2 option card has defined input variables 6-13, other bits are available for user definition
                            int pos = 6;
                            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.NameListEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;

                                // Same wrap as the D8E8ANP2 case but for the 6-13 window: a ninth
                                // entry lands in slot 0 instead of slot 14.
                                if (pos > 13)
                                {
                                    // If born here something wrong with the enums
                                    pos = 0;
                                }
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.D_14A_2, (uint)card.Address.Value, card.Name.Value);

                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                // Unlike the mixed cards, D14A2 marks every named entry
                                // RC-accessible by its RCVisible flag alone, regardless of entry
                                // type.
                                ccxCard.RcAccessible[pos] = entry.RCVisible.Value;
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.D_16E, (uint)card.Address.Value, card.Name.Value);
                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.A_4E4A_V, (uint)card.Address.Value, card.Name.Value);
                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry in card.AnalogVoltage.ConfigList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                // Only outputs flagged RCVisible are exposed to the robot
                                // controller; inputs are never marked accessible here.
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.AnalogEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;
                            }
                            break;
                        }
					case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.A_4E4A_A, (uint)card.Address.Value, card.Name.Value);
                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry in card.AnalogCurrent.ConfigList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.AnalogEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.A_4A_V, (uint)card.Address.Value, card.Name.Value);
                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry in card.AnalogVoltage.ConfigList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.AnalogEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.A_4E_V, (uint)card.Address.Value, card.Name.Value);
                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry in card.AnalogCurrent.ConfigList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                ccxCard.RcAccessible[pos] = ((entry.Type.Value == CMXRC2VarsT.AnalogEntryTypeEnum.Output) && (entry.RCVisible.Value));
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.C_2G2, (uint)card.Address.Value, card.Name.Value);
                            // A C2G2 card always reads two encoder entries; fewer than two in
                            // EncoderList throws here and aborts the whole card list.
                            string enc1Name = card.Encoder.EncoderList[0].Name.Value;
                            string enc2Name = card.Encoder.EncoderList[1].Name.Value;

                            int pos = 0;
                            // Slot order is fixed: encoder 1, its velocity, encoder 2, its
                            // velocity, then both latches; the project expects exactly six value
                            // names.
                            ccxCard.Names[pos++] = enc1Name;
                            ccxCard.Names[pos++] = string.Format("{0}_velo", enc1Name);
                            ccxCard.Names[pos++] = enc2Name;
                            ccxCard.Names[pos++] = string.Format("{0}_velo", enc2Name);
                            ccxCard.Names[pos++] = string.Format("{0}_latch", enc1Name);
                            ccxCard.Names[pos++] = string.Format("{0}_latch", enc2Name);

                            pos = 0;
                            // Status names are a separate array from Names, so pos restarts at 0
                            // for four error flags.
                            ccxCard.StatusNames[pos++] = string.Format("{0}_err", enc1Name);
                            ccxCard.StatusNames[pos++] = string.Format("{0}_err", enc2Name);
                            ccxCard.StatusNames[pos++] = string.Format("{0}_latch_err", enc1Name);
                            ccxCard.StatusNames[pos] = string.Format("{0}_latch_err", enc2Name);
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.C_2G1, (uint)card.Address.Value, card.Name.Value);
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                        {
                            CardType type;
                            switch (card.Type.Value)
                            {
                                case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                                    {
                                        type = CardType.E_4E_T_P1;
                                        break;
                                    }
                                case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                                    {
                                        type = CardType.E_6E_T_P2;
                                        break;
                                    }
                                default:
                                    {
                                        // Unreachable while the outer case only admits E4ETP1 and
                                        // E6ETP2; it keeps the compiler from seeing type as
                                        // unassigned.
                                        throw new ArgumentException();
                                    }
                            }
                            ccxCard = OptionCard.CreateCard(type, (uint)card.Address.Value, card.Name.Value);

                            int pos = 0;
                            foreach (CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT entry in card.Temperature.ChannelList)
                            {
                                ccxCard.Names[pos] = entry.Name.Value;
                                ccxCard.Comments[pos] = entry.Comment.Value;
                                pos++;
                            }
                            break;
                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                        {
                            string baseName = card.Name.Value;
                            int byteCount;

                            // Select the list of entries
                            switch (card.Profibus.InterfaceType.Value)
                            {
                                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry12Bytes:
                                    {
                                        ccxCard = OptionCard.CreateCard(CardType.F_PB_S_V1_12, (uint)card.Address.Value, card.Name.Value);
                                        byteCount = 12;
                                        break;
                                    }
                                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry32Bytes:
                                    {
                                        ccxCard = OptionCard.CreateCard(CardType.F_PB_S_V1_32, (uint)card.Address.Value, card.Name.Value);
                                        byteCount = 32;
                                        break;
                                    }
                                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry64Bytes:
                                    {
                                        ccxCard = OptionCard.CreateCard(CardType.F_PB_S_V1_64, (uint)card.Address.Value, card.Name.Value);
                                        byteCount = 64;
                                        break;
                                    }
                                default:
                                    {
                                        // An unknown Profibus size aborts the whole card list, so
                                        // a hash or write call fails rather than writing a partial
                                        // project.
                                        throw new ArgumentException("Invalid profibus interface type!");
                                    }
                            }

                            // The entries are read and write byte
                            int pos;
                            for (pos = 0; pos < byteCount; pos++)
                            {
                                // With base name "PB1" and pos 3 this gives "PB1_InByte03"; the d2
                                // format pads to two digits, so names stay two digits up to 64
                                // bytes.
                                ccxCard.Names[pos] = string.Format(ProfibusInBytePattern, baseName, pos);
                            }

                            for (pos = 0; pos < byteCount; pos++)
                            {
                                // Output names follow all input names, so with 32 bytes the inputs
                                // take slots 0-31 and the outputs 32-63; byteCount doubles as the
                                // offset.
                                ccxCard.Names[byteCount + pos] = string.Format(ProfibusOutBytePattern, baseName, pos);
                            }
                            break;

                        }
                    case CMXRC2VarsT.OptionCardTypeEnum.FPBV0:
                        {
                            ccxCard = OptionCard.CreateCard(CardType.F_PB_V1, (uint)card.Address.Value, card.Name.Value);
                            break;
                        }
                } // switch

                // valid CCX card created
                if (ccxCard != null)
                {
                    cardList.Add(ccxCard);
                }
            }
            return cardList.ToArray();
        }

        /// <summary>
        /// Start codesys process with opened project
        /// </summary>
        public void StartCodesys()
        {
            // At most one editor process is tracked; further calls while it runs do nothing.
            if (codesysProcess == null)
            {
                // codesys not runnig, start it
                Params.Runtime.Gui.Codesys.ProcessRunning.Value = true;
                codesysProcess = new Process();
                codesysProcess.Exited += CodesysProcess_Exited;
                // Without this the Exited event is never raised and codesysProcess would stay set,
                // blocking later starts.
                codesysProcess.EnableRaisingEvents = true;
                // The project file itself is started, so the editor that opens it is whatever
                // program the shell associates with the file type.
                codesysProcess.StartInfo = new ProcessStartInfo(CodesysProjectFile);
                codesysProcess.Start();
            }
        }
        
        /// <summary>
        /// Codesys process is no not running any more,
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodesysProcess_Exited(object sender, EventArgs e)
        {
            // Runs on a thread-pool thread; clearing the field lets StartCodesys launch the editor
            // again.
            codesysProcess.Close();
            codesysProcess.Dispose();
            codesysProcess = null;
            Params.Runtime.Gui.Codesys.ProcessRunning.Value = false;
        }

        /// <summary>
        /// Creates the default project to get started
        /// </summary>
        private void CreateCodesysProjectFile()
        {
            // create application directory to put later compiled applications into
            DirectoryInfo directory = new DirectoryInfo(Path.GetDirectoryName(CodesysProjectFile));
            if (!directory.Exists)
            {
                directory.Create();
                Directory.CreateDirectory(CodesysApplicationDir);
            }

            // An existing file is deleted before recreation; any user changes in it are lost,
            // which is why ResetProject asks first.
            if (File.Exists(CodesysProjectFile))
            {
                // close existing project and delete project file
                File.Delete(CodesysProjectFile);
                // Recreated here as well because the directory branch above runs only when the
                // codesys folder itself is missing.
                if (!Directory.Exists(CodesysApplicationDir))
                {
                    Directory.CreateDirectory(CodesysApplicationDir);
                }
            }

            // The project is initial, TORNETOR has not written a CCX yet
            Params.Cmxr.Codesys.LastTornetorWrittenProjectHash.Value = string.Empty;
            CodesysFactory.CreateProjectFile(CodesysProjectFile);
        }

        /// <summary>
        /// Compile code sys project
        /// </summary>
        /// <returns></returns>
        public bool CompileProject()
        {
            bool result;
            // exclusive access to codesys
            lock (codesysLockObject)
            {
                // Compiling opens the project under the same lock as writes and checks, so no
                // other access overlaps a compile.
                using (IProject project = codesysInstance.OpenProject(CodesysProjectFile))
                {
                    result = project.Compile();
                }
            }
            return result;
        }
    }
}
