using System;
using System.Text;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.ObjectsWin;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.DeviceIdentification;
using _3S.CoDeSys.LibManObject;
using System.Windows.Forms;
using Zallevia.CoDeSys.Management.ProjectWizard;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
    public class ProjectWizard : IProjectWizard, Zallevia.CoDeSys.Management.IProjectWizardConfig
    {
        private static readonly Guid GUID_TASKOBJECT = new Guid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}");
        private static readonly Guid GUID_TASKOBJECTFACTORY = new Guid("{EBBE0F73-C9FF-42e3-9DF9-113EF094F267}");
        private static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid("{84d12aa5-3225-473b-9df6-18af40889bdf}");
        private static readonly Guid GUID_APPLICATIONOBJECT = new Guid("{639B491F-5557-464c-AF91-1471BAC9F549}");
        private static readonly Guid GUID_POUOBJECT = new Guid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}");
        private static readonly Guid GUID_MANAGEDLIBRARYMANAGER = new Guid("{2846ad45-4ab1-4511-8fb7-fa0376c588d6}");
        private static readonly Guid TASKCONFIGOBJECT_GUID = new Guid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}");

        public bool EtherCatMasterIsSelected { get; set; } = false;
        public bool ZalleviaRoboticsOptionIsSelected { get; set; } = false;

        #region IProjectWizard Members

        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            IProject iprModel = SystemInstances.Engine.Projects.CreateProject(stProjectLocation, stProjectName, new Guid[] { ProjectAttributes.Primary, ProjectAttributes.ProvidesLanguageModel });
            if (iprModel == null) return null;
            if (System.IO.File.Exists(iprModel.Path))
            {
                if (SystemInstances.Engine.MessageService.Prompt(Resources.ProjectAlreadyExists, PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes)
                {
                    iprModel.Close();
                    return null;
                }
            }
            using (WizardForm wzr = new WizardForm())
            {
                wzr.DeviceFilter = this.DeviceFilter;
                wzr.DeviceCapability = this.DeviceCapability;
                wzr.Text = this.Title;
                if (wzr.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
                {
                    iprModel.Close();
                    return null;
                }
                if (wzr.DeviceDescription == null)
                {
                    iprModel.Close();
                    return null;
                }
                if (wzr.ImplementationObjectFactory == null)
                {
                    iprModel.Close();
                    return null;
                }
                IObjectManager iomGeneral = SystemInstances.ObjectMgr;
                iomGeneral.GetUndoManager(iprModel.Handle);
                IObjectFactory iofObjects = ComponentManager.Singleton.CreateInstance(GUID_DEVICEOBJECTFACTORY) as IObjectFactory;
                IDeviceIdentification idfDevice = wzr.DeviceDescription.DeviceIdentification;
                IModuleIdentification imdDevice = idfDevice as IModuleIdentification;
                IDeviceObject dvoDevice;
                if (imdDevice != null)
                    dvoDevice = iofObjects.Create(new string[] { imdDevice.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), imdDevice.Id, imdDevice.Version, imdDevice.ModuleId }) as IDeviceObject;
                else
                    dvoDevice = iofObjects.Create(new string[] { idfDevice.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), idfDevice.Id, idfDevice.Version }) as IDeviceObject;
                Guid guidDevice = iomGeneral.AddObject(iprModel.Handle, Guid.Empty, Guid.NewGuid(), dvoDevice as IObject, "Device", -1);
                iofObjects.ObjectCreated(iprModel.Handle, guidDevice);
                Guid guidApplHost = Guid.Empty;
                foreach (Guid guid in iomGeneral.GetMetaObjectStub(iprModel.Handle, guidDevice).SubObjectGuids)
                {
                    if (typeof(IPlcLogicObject).IsAssignableFrom(iomGeneral.GetMetaObjectStub(iprModel.Handle, guid).ObjectType))
                    {
                        guidApplHost = guid;
                        break;
                    }
                }
                if (guidApplHost == Guid.Empty)
                {
                    SystemInstances.Engine.MessageService.Warning(Resources.DeviceTypeNotProgrammable);
                    return iprModel;
                }
                string strAppName = GetApplicationNameFromTargetSettings(idfDevice);
                Guid guidAppl = Guid.Empty;
                foreach (Guid guid in iomGeneral.GetMetaObjectStub(iprModel.Handle, guidApplHost).SubObjectGuids)
                {
                    IMetaObjectStub mb = iomGeneral.GetMetaObjectStub(iprModel.Handle, guid);
                    if (typeof(_3S.CoDeSys.ApplicationObject.IApplicationObject).IsAssignableFrom(mb.ObjectType))
                    {
                        if (mb.Name != strAppName)
                        {
                            try
                            {
                                iomGeneral.RenameObject(mb.ProjectHandle, mb.ObjectGuid, strAppName);
                            }
                            catch (Exception)
                            {
                                //empty catch block: error could be caused by
                                //that the application was renamed already
                            }
                        }
                        guidAppl = guid;
                        break;
                    }
                }
                if (guidAppl == Guid.Empty)
                {
                    IObject iObjectApplication = ComponentManager.Singleton.CreateInstance(GUID_APPLICATIONOBJECT) as IObject;
                    guidAppl = iomGeneral.AddObject(iprModel.Handle, guidApplHost, Guid.NewGuid(), iObjectApplication, strAppName, -1);
                }
                iprModel.ActiveApplication = guidAppl;
                //see if exists, if not create PLC_PRG and assign the implementation
                Guid guidPOU = Guid.Empty;
                foreach (Guid guid in iomGeneral.GetMetaObjectStub(iprModel.Handle, guidAppl).SubObjectGuids)
                {
                    IMetaObjectStub mb = iomGeneral.GetMetaObjectStub(iprModel.Handle, guid);
                    if (mb.Name == "PLC_PRG" && typeof(_3S.CoDeSys.POUObject.IPOUObject).IsAssignableFrom(mb.ObjectType))
                    {
                        guidPOU = guid;
                        break;
                    }
                }
                if (guidPOU == Guid.Empty)
                {
                    _3S.CoDeSys.POUObject.IPOUObject pouPLCPRG = ComponentManager.Singleton.CreateInstance(GUID_POUOBJECT) as _3S.CoDeSys.POUObject.IPOUObject;
                    ((_3S.CoDeSys.VarDeclObject.ITextVarDeclObject)pouPLCPRG.Interface).TextDocument.Text = "PROGRAM PLC_PRG\r\nVAR\r\nEND_VAR";
                    pouPLCPRG.Implementation = wzr.ImplementationObjectFactory.Create();
                    iomGeneral.AddObject(iprModel.Handle, guidAppl, Guid.NewGuid(), pouPLCPRG as IObject, "PLC_PRG", -1);
                }
                //task config + main task
                Guid guidTaskCfg = Guid.Empty;
                foreach (Guid guid in iomGeneral.GetMetaObjectStub(iprModel.Handle, guidAppl).SubObjectGuids)
                {
                    IMetaObjectStub mb = iomGeneral.GetMetaObjectStub(iprModel.Handle, guid);
                    if (typeof(_3S.CoDeSys.TaskConfig.ITaskConfigObject).IsAssignableFrom(mb.ObjectType))
                    {
                        guidTaskCfg = guid;
                        break;
                    }
                }
                if (guidTaskCfg == Guid.Empty)
                {
                    IObject iobTaskConfig = ComponentManager.Singleton.CreateInstance(TASKCONFIGOBJECT_GUID) as IObject;
                    guidTaskCfg = iomGeneral.AddObject(iprModel.Handle, guidAppl, Guid.NewGuid(), iobTaskConfig, "Task Configuration", -1);
                }
                Guid guidMainTask = Guid.Empty;
                foreach (Guid guid in iomGeneral.GetMetaObjectStub(iprModel.Handle, guidTaskCfg).SubObjectGuids)
                {
                    IMetaObjectStub mb = iomGeneral.GetMetaObjectStub(iprModel.Handle, guid);
                    if (typeof(_3S.CoDeSys.TaskConfig.ITaskObject).IsAssignableFrom(mb.ObjectType))
                        if (mb.Name.ToLowerInvariant() == "maintask")
                        {
                            guidMainTask = guid;
                            break;
                        }
                }

                // The MainTask is no longer needed if zallevia robotics is selected. 
                if (!wzr.ZalleviaRoboticsOption)
                {
                    _3S.CoDeSys.Core.Objects.IMetaObject imoMainTask;
                    if (guidMainTask == Guid.Empty)
                    {
                        _3S.CoDeSys.TaskConfig.ITaskObject iObjectMainTask = ComponentManager.Singleton.CreateInstance(GUID_TASKOBJECT) as _3S.CoDeSys.TaskConfig.ITaskObject;
                        iObjectMainTask.Interval = "T#200ms";
                        iObjectMainTask.KindOf = _3S.CoDeSys.TaskConfig.KindOfTask.Cyclic;
                        guidMainTask = iomGeneral.AddObject(iprModel.Handle, guidTaskCfg, Guid.NewGuid(), iObjectMainTask as IObject, "MainTask", -1);
                        iomGeneral.ObjectFactoryManager.GetFactory(GUID_TASKOBJECTFACTORY).ObjectCreated(iprModel.Handle, guidMainTask);
                    }
                    try
                    {
                        imoMainTask = iomGeneral.GetObjectToModify(iprModel.Handle, guidMainTask);
                    }
                    catch (Exception)
                    {
                        imoMainTask = null;
                        //empty catch block: will only occur when the undo
                        //has been canceled during the task creation
                    }
                    if (imoMainTask != null)
                    {
                        _3S.CoDeSys.TaskConfig.ITaskObject tskMainTask = imoMainTask.Object as _3S.CoDeSys.TaskConfig.ITaskObject;
                        tskMainTask.POUs.Add(tskMainTask.CreatePOU("PLC_PRG"));
                        if (imoMainTask.IsToModify)
                            iomGeneral.SetObject(imoMainTask, true, null);
                    }
                }

                ILibraryLoader libraryLoader = null;
                _3S.CoDeSys.LibManObject.IManagedLibrary[] allLibraries = (ComponentManager.Singleton.CreateInstance(GUID_MANAGEDLIBRARYMANAGER) as _3S.CoDeSys.LibManObject.IManagedLibraryManager).GetAllLibraries(true);
                System.Array.Sort(allLibraries, delegate (_3S.CoDeSys.LibManObject.IManagedLibrary libA, _3S.CoDeSys.LibManObject.IManagedLibrary libB) { if (libA.Version == null) return libB.Version == null ? 0 : -1; if (libB.Version == null) return 1; return libA.Version.CompareTo(libB.Version); });
                libraryLoader = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILibraryLoader).FullName) as ILibraryLoader;
                LoadStandardLibraries(libraryLoader, allLibraries, iprModel.Handle, guidAppl);
                if (wzr.CANopenOption || wzr.CANLocalDeviceOption)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(15, "181015");
                    if (devDesc != null)
                    {
                        IDeviceObject dvoCan = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoCan as IObject, "CAN", -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                        string strMinVers, strMaxVers;
                        Helper.GetCANopenManagerMinMaxVersion(dvoDevice, out strMinVers, out strMaxVers);
                        string strDefaultInstanceName;
                        if (wzr.CANopenOption)
                        {
                            devDesc = Helper.GetDeviceDescription(16, "181016", strMinVers, strMaxVers);
                            strDefaultInstanceName = "CANopen";
                        }
                        else
                        {
                            devDesc = Helper.GetDeviceDescription(17, "0000 0011");
                            strDefaultInstanceName = "CAN_Local_Device";
                        }
                        if (devDesc != null)
                        {
                            dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                            Guid guidCanOpen = iomGeneral.AddObject(iprModel.Handle, guidDummy, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, strDefaultInstanceName), -1);
                            iofObjects.ObjectCreated(iprModel.Handle, guidCanOpen);
                        }
                    }
                }
                if (wzr.EtherCatOption)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(64, "103D 0001");
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, "EtherCAT_Master", -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                        EtherCatMasterIsSelected = true;
                    }
                }
                if (wzr.IOLinkMasterOption)
                {
                    IDeviceDescription devDesc = null;
                    if (idfDevice.Id == "103D 9C41")
                    {
                        devDesc = Helper.GetDeviceDescription(160, "103D 0007");
                    }
                    else if (idfDevice.Id == "103D 9C42" || idfDevice.Id == "103D 9C4D")
                    {
                        devDesc = Helper.GetDeviceDescription(160, "103D 0004");
                    }
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, "IO_Link_Master"), -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                    }
                }
                if (wzr.IOLinkDeviceOption)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(33200, "103D 10C0");
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, "IO_Link_Device"), -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                    }
                }
                if (wzr.CDPXIODeviceOption1)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(34001, "10A3 1000");
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, Resources.CDPXIODevice1), -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                    }
                }
                if (wzr.CDPXIODeviceOption2)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(34010, "10A3 1001");
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, Resources.CDPXIODevice2), -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                    }
                }
                if (wzr.GeneralPurposeSerialDeviceOption)
                {
                    IDeviceDescription devDesc = Helper.GetDeviceDescription(33300, "103D 2006");
                    if (devDesc != null)
                    {
                        dvoDevice = iofObjects.Create(new string[] { devDesc.DeviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture), devDesc.DeviceIdentification.Id, devDesc.DeviceIdentification.Version }) as IDeviceObject;
                        Guid guidDummy = iomGeneral.AddObject(iprModel.Handle, guidDevice, Guid.NewGuid(), dvoDevice as IObject, GetDefaultInstanceName(devDesc, Resources.Encoder), -1);
                        iofObjects.ObjectCreated(iprModel.Handle, guidDummy);
                    }
                }
                if (wzr.ZalleviaRoboticsOption)
                {
                    ZalleviaRoboticsOptionIsSelected = true;
                }
            }
            return iprModel;
        }

        private void LoadStandardLibraries(ILibraryLoader libraryLoader, _3S.CoDeSys.LibManObject.IManagedLibrary[] installedLibraries, int projectHandle, Guid applicationGuid)
        {
            LoadLibrary(libraryLoader, installedLibraries, projectHandle, applicationGuid, "System", "Standard");
        }

        private void LoadLibrary(ILibraryLoader libraryLoader, _3S.CoDeSys.LibManObject.IManagedLibrary[] installedLibraries, int projectHandle, Guid applicationGuid, string companyName, string libName)
        {
            _3S.CoDeSys.LibManObject.ILibraryLoader6 ll6 = libraryLoader as _3S.CoDeSys.LibManObject.ILibraryLoader6;
            _3S.CoDeSys.LibManObject.IManagedLibrary lm = Array.FindLast<_3S.CoDeSys.LibManObject.IManagedLibrary>(installedLibraries, delegate (_3S.CoDeSys.LibManObject.IManagedLibrary m) { return m.Company == companyName && m.Title == libName; });
            if (lm == null || lm.Version == null)
            {
                SystemInstances.Engine.MessageService.Warning("Failed to load (placeholder) library '" + libName + "'. Library is not installed.");
                return;
            }
            if (ll6 != null)
                ll6.LoadPlaceholderLibrary(libName, libName + ", * (" + companyName + ")", projectHandle, applicationGuid, Guid.Empty, false);
            else
                libraryLoader.LoadLibrary(lm.DisplayName, projectHandle, applicationGuid, false);
        }

        private string GetDefaultInstanceName(IDeviceDescription devDesc, string defaultName)
        {
            IDeviceInfo2 di2 = devDesc.DeviceInfo as IDeviceInfo2;
            if (di2 != null
             && di2.DefaultInstanceName != null
             && di2.DefaultInstanceName != string.Empty)
                return di2.DefaultInstanceName;
            else
                return defaultName;
        }

        private string GetApplicationNameFromTargetSettings(IDeviceIdentification deviceId)
        {
            if (deviceId != null)
            {
                _3S.CoDeSys.Core.TargetSettings.ITargetSettings targetSettings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(deviceId);
                if (targetSettings != null)
                {
                    if (targetSettings.GetIntValue("runtime_features\\max_number_of_apps", -1) == 1)
                    {
                        //if a runtime targetsetting exists and limits the number of 
                        //applications to one, the application will be 
                        //called after the name provided in the targetsetting
                        string instanceName = targetSettings.GetStringValue("runtime_features\\fixed_app_name", string.Empty);
                        if (instanceName != string.Empty)
                            return instanceName;
                    }
                }
            }
            return "Application";
        }

        public IDeviceCatalogueFilter DeviceFilter { get; set; } = null;

        public string Title { get; set; } = null;

        public Zallevia.CoDeSys.Management.IDeviceCapability DeviceCapability { get; set; } = null;

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string CDPXIODevice1 {
            get {
                return ResourceManager.GetString("CDPXIODevice1", resourceCulture);
            }
        }
        public static string CDPXIODevice2 {
            get {
                return ResourceManager.GetString("CDPXIODevice2", resourceCulture);
            }
        }
        public static string DeviceTypeNotProgrammable {
            get {
                return ResourceManager.GetString("DeviceTypeNotProgrammable", resourceCulture);
            }
        }
        public static string Encoder {
            get {
                return ResourceManager.GetString("Encoder", resourceCulture);
            }
        }
        public static string NoStandardLibraryInstalled {
            get {
                return ResourceManager.GetString("NoStandardLibraryInstalled", resourceCulture);
            }
        }
        public static string ProjectAlreadyExists {
            get {
                return ResourceManager.GetString("ProjectAlreadyExists", resourceCulture);
            }
        }
    }
}
