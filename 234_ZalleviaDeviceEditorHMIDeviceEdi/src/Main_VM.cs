/*
 * Keeps a list of PLC view models in step with the PLC devices of the open CoDeSys project and
 * turns that list plus the HMI address, name and auto-update flag into a Configuration that is
 * validated, written as HMI files and saved. The constructor restores a saved Configuration if one
 * exists, otherwise it starts from defaults. When auto-update is on, project events (objects
 * added, removed or renamed, saving, code generated) call SyncWithCodesys and then regenerate the
 * files. CreateAllFiles and CreateConfigFile both go through GetConfiguration and
 * CheckConfiguration, so an inconsistent configuration is never written.
 */
using _3S.CoDeSys.DeviceObject;
using System.Security.Cryptography;
using Zallevia.DeviceEditorHMI.Resources;
using System;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using _3S.CoDeSys.Core.Application;
using System.Linq;
using System.Security.AccessControl;
using System.Runtime.Remoting.Services;
using _3S.CoDeSys.Core.LanguageModel;
using System.CodeDom;
using Zallevia.DeviceEditorHMI.DeviceEditor.Settings;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class Main_VM : ViewModelBase
    {
        public Main_VM()
        {
            CodesysPLCs = new ObservableCollection<CodesysPLC_VM>();

            // SetConfiguration assigns the backing fields directly, so restoring a saved
            // configuration does not fire the property setters. It therefore writes no registry
            // entry and does not regenerate files on its own.
            Configuration config = SerializationTools.ReadConfig();

            if (config != null)
            {
                SetConfiguration(config);
                
                EventRegistration(_AutoUpdate);
                // The files are regenerated at startup only when the device list differs from the
                // saved one and auto-update is on. Otherwise the saved files are left as they are.
                if (SyncWithCodesys() && _AutoUpdate)
                {
                    CreateAllFiles();
                }
            }
            else
            {
                // With nothing saved, the defaults apply, so events are always registered and the
                // files are generated once. This also saves a first configuration.
                EventRegistration(true);
                SyncWithCodesys();
                CreateAllFiles();
            }
        }

        #region Command Methods

        private RelayCommand _CreateSymbolsCommand;

        public System.Windows.Input.ICommand CreateSymbolsCommand
        {
            get
            {
                if (_CreateSymbolsCommand == null)
                {
                    _CreateSymbolsCommand = new RelayCommand(p => this.CreateSymbolsCommandExecute(p), null);
                }
                return this._CreateSymbolsCommand;
            }
        }
        /// <summary>
        /// A manual trigger that syncs and regenerates even when AutoUpdate is off.
        /// </summary>
        private void CreateSymbolsCommandExecute(object context)
        {
            SyncWithCodesys();
            CreateAllFiles();
        }

        private RelayCommand _LaunchDSCommand;

        public System.Windows.Input.ICommand LaunchDSCommand
        {
            get
            {
                if (_LaunchDSCommand == null)
                {
                    _LaunchDSCommand = new RelayCommand(p => this.LaunchDSCommandExecute(p), null);
                }
                return this._LaunchDSCommand;
            }
        }
        private void LaunchDSCommandExecute(object context)
        {
            Tools.LaunchDS();
        }
        #endregion
        #region Properties

        public ObservableCollection<CodesysPLC_VM> CodesysPLCs { get; set; }

        private string _IPAddressHMI = "192.168.10.100";
        /// <summary>
        /// Changing the address saves it to the registry and regenerates the files at once,
        /// whatever AutoUpdate is set to.
        /// </summary>
        public string IPAddressHMI
        {
            get
            {
                return _IPAddressHMI;
            }
            set
            {
                if (_IPAddressHMI != value)
                {
                    _IPAddressHMI = value;
                    FirePropertyChanged("IPAddressHMI");
                    Tools.SetHMIAddressInRegistry(_IPAddressHMI);
                    CreateAllFiles();
                }
            }
        }

        private string _DeviceNameHMI = "HMI Project";
        public string DeviceNameHMI
        {
            get
            {
                return _DeviceNameHMI;
            }
            set
            {
                if (_DeviceNameHMI != value)
                {
                    _DeviceNameHMI = value;
                    FirePropertyChanged("DeviceNameHMI");
                    CreateAllFiles();
                }
            }
        }

        private bool _AutoUpdate = true;
        public bool AutoUpdate
        {
            get
            {
                return _AutoUpdate;
            }
            set
            {
                // The equality guard matters because EventRegistration(true) adds handlers again
                // on every call. Setting the same value twice must not subscribe the handlers
                // twice.
                if (_AutoUpdate != value)
                {
                    _AutoUpdate = value;
                    EventRegistration(_AutoUpdate);
                    FirePropertyChanged("AutoUpdate");
                    if (_AutoUpdate)
                    {
                        SyncWithCodesys();
                        CreateAllFiles();
                    }
                    else
                    {
                        // With auto-update off, only the configuration is saved so that the flag
                        // persists. The HMI files are not regenerated.
                        CreateConfigFile();
                    }
                }
            }
        }

        private bool _IsInconsistentConfiguration;
        public bool IsInconsistentConfiguration
        {
            get
            {
                return _IsInconsistentConfiguration;
            }
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged.
                // CheckConfiguration assigns it on each validation.
                _IsInconsistentConfiguration = value;
                FirePropertyChanged("IsInconsistentConfiguration");
            }
        }

        private string _InfoBoxMessage = "";
        public string InfoBoxMessage
        {
            get
            {
                return _InfoBoxMessage;
            }
            set
            {
                _InfoBoxMessage = value;
                FirePropertyChanged("InfoBoxMessage");
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Subscribes or unsubscribes all project handlers as one set. The false branch removes the
        /// same handlers the true branch added, so toggling AutoUpdate leaves at most one
        /// subscription.
        /// </summary>
        public void EventRegistration(bool register)
        {
            ILanguageModelManager20 languageModelManager = _3S.CoDeSys.Core.SystemInstances.LanguageModelMgr as ILanguageModelManager20;

            if (register)
            {
                SystemInstances.ObjectMgr.ObjectAdded += ObjectMgr_ProjectChanged;
                SystemInstances.ObjectMgr.ObjectRemoved += ObjectMgr_ProjectChanged;
                SystemInstances.ObjectMgr.ObjectRenamed += ObjectMgr_ProjectChanged; ;
                SystemInstances.ObjectMgr.ProjectSaving += ObjectMgr_ProjectSaving;

                if (languageModelManager != null)
                {
                    ((ILanguageModelManager15)languageModelManager).AfterGenerateCode += LangModelMngrOnAfterGenerateCode;
                }
            }
            else
            {
                SystemInstances.ObjectMgr.ObjectAdded -= ObjectMgr_ProjectChanged;
                SystemInstances.ObjectMgr.ObjectRemoved -= ObjectMgr_ProjectChanged;
                SystemInstances.ObjectMgr.ObjectRenamed -= ObjectMgr_ProjectChanged; ;
                SystemInstances.ObjectMgr.ProjectSaving -= ObjectMgr_ProjectSaving;

                if (languageModelManager != null)
                {
                    ((ILanguageModelManager15)languageModelManager).AfterGenerateCode -= LangModelMngrOnAfterGenerateCode;
                }
            }
        }

        private void LangModelMngrOnAfterGenerateCode(object sender, CompileEventArgs compileEventArgs)
        {
            // After code generation and before saving, the files are rebuilt even when the device
            // list is unchanged (force = true).
            CreateAllFiles(true);
        }

        private void ObjectMgr_ProjectSaving(object sender, _3S.CoDeSys.Core.Objects.ProjectSavingEventArgs e)
        {
            CreateAllFiles(true);
        }

        private void ObjectMgr_ProjectChanged(object sender, EventArgs e)
        {
            // Structural changes to the project rebuild the files only if SyncWithCodesys reports
            // a difference in the device list.
            CreateAllFiles(false);
        }

        private void CreateAllFiles(bool force)
        {
            // The non-short-circuit | makes SyncWithCodesys run even when force is true, so the
            // device list is always refreshed before the files are built.
            if (SyncWithCodesys() | force)
            {
                CreateAllFiles();
            }
        }
        #endregion

        #region Methode
        /// <summary>
        /// Reconciles CodesysPLCs with the project's devices by ObjectGuid and returns true if
        /// anything differs. For example, if the project holds A and B and the list holds A and C,
        /// B is added with one default alias named after the device, C is removed, and the result
        /// is true. A device that keeps its GUID but has been renamed is also reported as a change.
        /// </summary>
        public bool SyncWithCodesys()
        {
            bool change = false;
            List<int> types = new List<int>
            {
                4096,
                4102
            };
            List<_3S.CoDeSys.DeviceObject.IDeviceObject> plcs = AP_Tools.GetDevices(types);

            foreach (var plc in plcs)
            {
                CodesysPLC_VM codesysPLC = CodesysPLCs.FirstOrDefault(p => p.Device.MetaObject.ObjectGuid == plc.MetaObject.ObjectGuid);
                if (codesysPLC == null)
                {
                    codesysPLC = new CodesysPLC_VM(plc, this);
                    codesysPLC.AliasList.Add(new AliasPLC_MV(plc.MetaObject.Name, Constants.CECC_DEFAULT_IP, codesysPLC));
                    CodesysPLCs.Add(codesysPLC);
                    change = true;
                }
                else
                {
                    if (codesysPLC.DeviceName != plc.MetaObject.Name)
                    {
                        change = true;
                    }
                }
            }

            // Removal is collected into a separate list first, because removing items from the
            // ObservableCollection while the Where query enumerates it would fail.
            List<CodesysPLC_VM> removeP = CodesysPLCs.Where(c => !plcs.Any(o => o.MetaObject.ObjectGuid == c.Device.MetaObject.ObjectGuid)).ToList();
            if (removeP.Count > 0)
            {
                removeP.ForEach(x => CodesysPLCs.Remove(x));
                change = true;
            }

            // Each remaining entry refreshes its UI, whether or not anything changed.
            foreach (CodesysPLC_VM codesysPLC in CodesysPLCs)
            {
                codesysPLC.UpdateUI();
            }
            return change;
        }

        /// <summary>
        /// Builds a fresh snapshot, validates it, and on success writes the HMI files and then the
        /// saved configuration. If validation fails, nothing is written and only
        /// IsInconsistentConfiguration and InfoBoxMessage are updated.
        /// </summary>
        public void CreateAllFiles()
        {
            Configuration config = GetConfiguration();
            if (!CheckConfiguration(config))
            {
                return;
            }
            Tools.CreateHMIFiles(config);
            SerializationTools.WriteConfig(config);
        }

        public void CreateConfigFile()
        {
            Configuration config = GetConfiguration();
            if (CheckConfiguration(config))
            {
                SerializationTools.WriteConfig(config);
            }
        }

        public bool CheckConfiguration(Configuration config)
        {
            bool correct = true;
            List<string> addresses = new List<string>();

            // IP addresses are checked across all PLCs together, so one address may not appear
            // under two different PLCs either.
            config.CodesysPLCs.ConvertAll(e => e.AliasList).ForEach(l =>
            {
                addresses.AddRange(l.ConvertAll(e => e.IpAddress));
            });

            List<string> duplacateList = getDuplacateString(addresses);
            if (duplacateList.Count > 0)
            {
                correct = false;
                InfoBoxMessage = string.Format(PluginStrings.MultibleUsedIPAddress, duplacateList[0]);
            }
            
            // Alias names are checked only within each PLC, so two PLCs may use the same alias
            // name. Later findings overwrite InfoBoxMessage, so only the last duplicate found is
            // shown.
            foreach (var plcEntry in config.CodesysPLCs)
            {
                duplacateList = getDuplacateString(plcEntry.AliasList.ConvertAll(a => a.Name));
                if (duplacateList.Count > 0)
                {
                    correct = false;
                    InfoBoxMessage = string.Format(PluginStrings.MultibleUsedAliasName, duplacateList[0]);
                }
            }
            IsInconsistentConfiguration = !correct;
            return correct;
        }

        List<string> getDuplacateString(List<string> list)
        {
            // Returns each extra occurrence beyond the first. For example, ["a","b","a","a"]
            // groups into a×3 and b×1, and skipping one per group yields ["a","a"]. An empty
            // result means there are no duplicates, and index 0 is a duplicated value.
            return list.GroupBy(s => s).SelectMany(grp => grp.Skip(1)).ToList();
        }

        public void SetConfiguration(Configuration config)
        {
            List<int> types = new List<int>
            {
                4096,
                4102
            };
            // Saved PLC entries are matched to current devices by GUID. An entry whose device is
            // no longer in the project is dropped, along with its aliases.
            List<_3S.CoDeSys.DeviceObject.IDeviceObject> plcs = AP_Tools.GetDevices(types);

            foreach (var plc in config.CodesysPLCs)
            {
                var codesysPlc = plcs.FirstOrDefault(d => d.MetaObject.ObjectGuid == plc.DeviceGuid);
                if (codesysPlc != null)
                {
                    var codesysPLC = new CodesysPLC_VM(codesysPlc, this);

                    foreach (var aliasEntry in plc.AliasList)
                    {
                        codesysPLC.AliasList.Add(new AliasPLC_MV(aliasEntry.Name, aliasEntry.IpAddress, codesysPLC));
                    }

                    CodesysPLCs.Add(codesysPLC);
                }

            }

            _IPAddressHMI = config.HmiAddress;
            _DeviceNameHMI = config.HmiName;
            // Assigning the backing fields avoids the side effects of the setters. The constructor
            // registers events itself, based on _AutoUpdate.
            _AutoUpdate = config.AutoUpdate;
        }

        public Configuration GetConfiguration()
        {
            Configuration config = new Configuration();

            foreach (var codesysPLC in CodesysPLCs)
            {
                // The PLC entry stores the view model's NodeName and the device GUID. The GUID is
                // the key that SetConfiguration uses to match entries on the next load.
                PLCEntry plcEntry = new PLCEntry(codesysPLC.NodeName, codesysPLC.Device.MetaObject.ObjectGuid);
                foreach (AliasPLC_MV alias in codesysPLC.AliasList)
                {
                    plcEntry.AliasList.Add(new AliasEntry(alias.DeviceName, alias.IPAddress));
                }
                config.CodesysPLCs.Add(plcEntry);
            }
            config.HmiAddress = IPAddressHMI;
            config.HmiName = DeviceNameHMI;
            config.AutoUpdate = AutoUpdate;
            return config;
        }
        #endregion
    }
}
