/*
 * Keeps a view model of the project's CECC and PLCSystem devices, each with its aliases and IP
 * addresses, plus an HMI address, an HMI name and an auto-update flag, and turns that state into
 * HMI files and a saved configuration. At construction, a saved configuration that can be read is
 * restored and matched to project devices by GUID. SyncWithCodesys then adds new devices and drops
 * vanished ones. Project events, commands and property setters all lead to CreateAllFiles. It
 * takes a snapshot with GetConfiguration, stops when CheckConfiguration finds duplicate IP
 * addresses or alias names, and otherwise writes the HMI files and then the configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.DeviceObject;
using Zallevia.DeviceEditorHMI.Resources;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class Main_VM : ViewModelBase
    {
        #region private backing fields
        private RelayCommand _CreateSymbolsCommand;
        private RelayCommand _LaunchDSCommand;
        private string _IPAddressHMI = "192.168.10.100";
        private string _DeviceNameHMI = "HMI Project";
        private bool _AutoUpdate = true;
        private bool _IsInconsistentConfiguration;
        private string _InfoBoxMessage = "";
        #endregion

        #region constructor

        /// <summary>
        /// With a saved configuration, the event handlers are attached only when the restored
        /// AutoUpdate is on, and files are written only if the project's devices differ from the
        /// saved list. Without one, handlers are attached and files are written unconditionally.
        /// </summary>
        public Main_VM()
        {
            CodesysPLCs = new ObservableCollection<CodesysPLC_VM>();
            
            var config = SerializationTools.ReadConfig();
            if (config != null)
            {
                // SetConfiguration assigns the backing fields directly, so restoring does not run
                // the property setters, which would write the registry and files.
                SetConfiguration(config);
                EventRegistration(_AutoUpdate);
                var projChanged = SyncWithCodesys();
                if (projChanged && _AutoUpdate)
                {
                    CreateAllFiles();
                }
            } else
            {
                EventRegistration(true);
                SyncWithCodesys();
                CreateAllFiles();
            }
        }
        #endregion

        #region commands

        public ICommand CreateSymbolsCommand
        {
            get
            {
                // The command is created on first access and the same instance is returned
                // afterwards.
                if (_CreateSymbolsCommand == null)
                    _CreateSymbolsCommand = new RelayCommand(p => this.CreateSymbolsCommandExecute(p), null);

                return _CreateSymbolsCommand;
            }
        }

        /// <summary>
        /// This is a manual refresh: it re-syncs the device list and regenerates the files even
        /// when nothing changed.
        /// </summary>
        private void CreateSymbolsCommandExecute(object context)
        {
            SyncWithCodesys();
            CreateAllFiles();
        }

        public ICommand LaunchDSCommand
        {
            get
            {
                if (_LaunchDSCommand == null)
                    _LaunchDSCommand = new RelayCommand(p => this.LaunchDSCommandExecute(p), null);

                return _LaunchDSCommand;
            }
        }

        private void LaunchDSCommandExecute(object context)
        {
            Tools.LaunchDS();
        }
        #endregion

        #region string properties
        public ObservableCollection<CodesysPLC_VM> CodesysPLCs { get; set; }

        public string IPAddressHMI
        {
            get
            {
                return _IPAddressHMI;
            }
            set
            {
                // Only a real change passes this check, so assigning the same address again does
                // not touch the registry or rewrite files.
                if (_IPAddressHMI != value)
                {
                    _IPAddressHMI = value;
                    FirePropertyChanged("IPAddressHMI");
                    // The registry is updated before the files are regenerated, and CreateAllFiles
                    // may still reject the configuration, leaving the registry ahead of the files.
                    Tools.SetHMIAddressInRegistry(_IPAddressHMI);
                    CreateAllFiles();
                }
            }
        }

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

        public bool AutoUpdate
        {
            get
            {
                return _AutoUpdate;
            }
            set
            {
                if (_AutoUpdate != value)
                {
                    _AutoUpdate = value;
                    // Turning the flag on attaches the project and compile handlers, and turning
                    // it off detaches them.
                    EventRegistration(_AutoUpdate);
                    FirePropertyChanged("AutoUpdate");
                    if (_AutoUpdate)
                    {
                        SyncWithCodesys(); // update lists
                        CreateAllFiles();
                    }
                    else
                    {
                        // With auto update off, only the configuration is saved, so the off
                        // setting persists without regenerating HMI files.
                        CreateConfigFile();
                    }
                }
            }
        }

        public bool IsInconsistentConfiguration
        {
            get { return _IsInconsistentConfiguration; }
            set
            {
                // Unlike the other setters, this one raises PropertyChanged even when the value is
                // unchanged.
                _IsInconsistentConfiguration = value;
                FirePropertyChanged("IsInconsistentConfiguration");
            }
        }

        public string InfoBoxMessage
        {
            get{ return _InfoBoxMessage; }
            set
            {
                _InfoBoxMessage = value;
                FirePropertyChanged("InfoBoxMessage");
            }
        }
        #endregion

        #region event registration

        public void EventRegistration(bool register)
        {
            // The compile hook exists only when the language model manager implements
            // ILanguageModelManager20. Otherwise only the object-manager events are used.
            var the = SystemInstances.LanguageModelMgr as ILanguageModelManager20;
            if (register)
            {
                SystemInstances.ObjectMgr.ObjectAdded += new _3S.CoDeSys.Core.Objects.ObjectEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ObjectRemoved += new ObjectRemovedEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ObjectRenamed += new ObjectRenamedEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ProjectSaving += new ProjectSavingEventHandler(this.ObjectMgr_ProjectSaving);
                if (the != null)
                {
                    the.AfterGenerateCode += LangModelMngrOnAfterGenerateCode;
                }
            }
            else
            {
                // A newly built delegate removes the earlier one because delegates compare equal
                // by target and method. Removing a handler that was never added does nothing.
                SystemInstances.ObjectMgr.ObjectAdded -= new ObjectEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ObjectRemoved -= new ObjectRemovedEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ObjectRenamed -= new ObjectRenamedEventHandler(this.ObjectMgr_ProjectChanged);
                SystemInstances.ObjectMgr.ProjectSaving -= new ProjectSavingEventHandler(this.ObjectMgr_ProjectSaving);
                if (the != null)
                {
                    the.AfterGenerateCode -= LangModelMngrOnAfterGenerateCode;
                }
            }
        }

        //https://help.codesys.com/webapp/_cds_example_language_model_manager_20,product=codesys.html
        void LangModelMngrOnAfterGenerateCode(object sender,
                                                             CompileEventArgs compileEventArgs)
        {
            // Compiling regenerates the files even when the device list is unchanged.
            CreateAllFiles(true); // true : force file creation even with unchanged plc entries
        }
        void ObjectMgr_ProjectSaving(object sender, ProjectSavingEventArgs e)
        {
            CreateAllFiles(true);
        }
        void ObjectMgr_ProjectChanged(object sender, EventArgs e)
        {
            CreateAllFiles(false); // false : generation only if the plc list changed
        }

        /// <summary>
        /// SyncWithCodesys is evaluated first, so the device list is updated even when force is
        /// true. With the operands swapped, a forced call would skip the sync.
        /// </summary>
        private void CreateAllFiles(bool force)
        {
            if (SyncWithCodesys() || force)
            {
                CreateAllFiles();
            }
        }
        #endregion

        #region helper
        // Checks if the codesys project contains all previous codesys plc devices. Additional/Removed ones will be updated
        public bool SyncWithCodesys()
        {
            // The method returns true if any device was added or removed, or if a kept device's
            // name differs from its project name. A rename is only flagged here, and the entry
            // itself stays in the list.
            bool projectChanged = false;
            var typs = new List<int> { (int)DeviceOrModulType.CECC, (int)DeviceOrModulType.PLCSystem };
            var plcs = AP_Tools.GetDevices(typs);
            foreach (var plc in plcs)
            {
                var projPlc = CodesysPLCs.FirstOrDefault(p => p.Device.MetaObject.ObjectGuid == plc.MetaObject.ObjectGuid);
                if (projPlc == null)
                {
                    // Plc not in our list; add it
                    projPlc = new CodesysPLC_VM(plc, this);
                    // A newly found device starts with one alias that carries the device's name
                    // and the default CECC address.
                    projPlc.AliasList.Add(new AliasPLC_MV( plc.MetaObject.Name, Constants.CECC_DEFAULT_IP, projPlc));
                    CodesysPLCs.Add(projPlc);
                    projectChanged = true;
                }
                else if (projPlc.DeviceName != plc.MetaObject.Name)
                {
                    projectChanged = true;
                }
            }
            // The stale entries are collected into a list first, so CodesysPLCs is not modified
            // while it is being enumerated.
            var rem = CodesysPLCs.Where(c => !plcs.Any(o => o.MetaObject.ObjectGuid == c.Device.MetaObject.ObjectGuid)).ToList();
            if (rem.Count > 0)
            {
                rem.ForEach(x => CodesysPLCs.Remove(x));
                projectChanged = true;
            }
            // Every remaining entry refreshes its UI after adds and removals, whether or not
            // anything changed.
            foreach (var p in CodesysPLCs)
            {
                p.UpdateUI();
            }
            return projectChanged;
        }

        public void CreateAllFiles()
        {
            // The snapshot is checked before anything is written, so an inconsistent configuration
            // produces neither HMI files nor a saved configuration.
            var config = GetConfiguration();
            if (!CheckConfiguration(config))
                return; // inconsistend config
            Tools.CreateHMIFiles(config);
            SerializationTools.WriteConfig(config);
        }

        public void CreateConfigFile()
        {
            var config = GetConfiguration();
            if (CheckConfiguration(config))
                SerializationTools.WriteConfig(config);
        }

        public bool CheckConfiguration(Configuration config)
        {
            var result = true;
            var addresses = new List<string>();
            // IP addresses must be unique across all devices, but alias names only within one
            // device. Two devices may each have an alias with the same name.
            var lists = config.CodesysPLCs.ConvertAll(e => e.AliasList);
            // check ip addresses ( all )
            lists.ForEach(l => addresses.AddRange(l.ConvertAll(e => e.IpAddress)));
            var dupl = getDuplacateString(addresses);
            if (dupl.Count > 0)
            {
                result = false;
                // Only the first duplicate is reported. When several checks fail, the last failing
                // one sets InfoBoxMessage.
                InfoBoxMessage = string.Format(PluginStrings.MultibleUsedIPAddress, dupl[0]);
            }

            // check alias names ( per plc )
            foreach (var p in config.CodesysPLCs)
            {
                dupl = getDuplacateString(p.AliasList.ConvertAll(a => a.Name));
                if (dupl.Count > 0)
                {
                    result = false;
                    InfoBoxMessage = string.Format(PluginStrings.MultibleUsedAliasName, dupl[0]);
                }
            }
            // Each call clears or sets the flag, so a later consistent configuration removes the
            // inconsistency warning.
            IsInconsistentConfiguration = !result;
            return result;
        }
        /// <summary> All duplicates...with new entries</summary>
        private List<string> getDuplacateString(List<string> list)
        {
            // Each group keeps every occurrence after its first. For example, ["a","b","a","a"]
            // gives ["a","a"], and an empty or duplicate-free list gives an empty list.
            return list.GroupBy(s => s).SelectMany(grp => grp.Skip(1)).ToList();
        }


        public void SetConfiguration(Configuration config)
        {
            var typs = new List<int> { (int)DeviceOrModulType.CECC, (int)DeviceOrModulType.PLCSystem };
            var plcs = AP_Tools.GetDevices(typs);
            // Saved entries whose GUID matches no current device are dropped. Devices missing from
            // the configuration are added later by SyncWithCodesys.
            foreach (var el in config.CodesysPLCs)
            {
                // Look up active CodesysPLC
                var p = plcs.FirstOrDefault(d => d.MetaObject.ObjectGuid == el.DeviceGuid);
                if (p != null)
                {
                    var dev = new CodesysPLC_VM(p, this);
                    foreach (var alias in el.AliasList)
                    {
                        dev.AliasList.Add(new AliasPLC_MV(alias.Name, alias.IpAddress, dev));
                    }
                    CodesysPLCs.Add(dev);
                }
            }
            _IPAddressHMI = config.HmiAddress;
            _DeviceNameHMI = config.HmiName;
            _AutoUpdate = config.AutoUpdate;
        }

        public Configuration GetConfiguration()
        {
            Configuration config = new Configuration();
            foreach (var dev in CodesysPLCs)
            {
                // Each entry is keyed by the device GUID, which is what SetConfiguration and
                // SyncWithCodesys match on.
                var plc = new PLCEntry(dev.NodeName, dev.Device.MetaObject.ObjectGuid);
                foreach (var alias in dev.AliasList)
                    plc.AliasList.Add(new AliasEntry(alias.DeviceName, alias.IPAddress));
                config.CodesysPLCs.Add(plc);
            }

            // The values are read through the properties rather than the fields. This mirrors the
            // fields that SetConfiguration restores.
            config.HmiAddress = IPAddressHMI;
            config.HmiName = DeviceNameHMI;
            config.AutoUpdate = AutoUpdate;

            return config;
        }
        #endregion helpers
    }

}
