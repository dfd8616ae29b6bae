/*
 * Builds a new automation project from the device and options chosen in a wizard dialog. Execute
 * creates and opens the project, shows the dialog, and then adds objects in a fixed order: the
 * device, its application, a PLC_PRG program, a task configuration with a cyclic main task, the
 * Standard library, and the optional bus, IO and visualization devices. Each lookup step reads the
 * current children of a parent object and reuses a match before creating anything, so objects the
 * device factory already made are kept. The two private helpers supply names from target settings
 * or device descriptions. The DeviceFilter, DeviceCapability and Title properties must be set
 * before Execute is called, because they are copied into the dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.ScriptEngine;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.CodeModel;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.CodeModel;
using _3S.CoDeSys.ObjectInterfaces;
using _3S.CoDeSys.POUObject;
using _3S.CoDeSys.VarDeclObject;
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.ImplementationObject;
using _3S.CoDeSys.DocumentInterfaces;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.Core.Project;
using _3S.CoDeSys.LibManObject;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.VisualObject;
using Zallevia.CoDeSys.Management;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
    /// <summary>
    /// Implements both wizard interfaces: one for running the wizard and one for the device
    /// capability setting that is passed to the dialog.
    /// </summary>
    public class ProjectWizard : IProjectWizard, IProjectWizardConfig
    {
        #region constants
        //Guids for ObjectFactories
        static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid("{84d12aa5-3225-473b-9df6-18af40889bdf}");
        static readonly Guid GUID_APPLICATIONOBJECT = new Guid("{639B491F-5557-464c-AF91-1471BAC9F549}");
        static readonly Guid GUID_POUOBJECT = new Guid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}");
        static readonly Guid GUID_TASKCONFIGOBJECT = new Guid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}");
        static readonly Guid GUID_TASKOBJECT = new Guid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}");
        static readonly Guid GUID_MANAGEDLIBRARYMANAGER = new Guid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}");
        /// <summary>
        /// This factory id is the only one resolved through the object manager's factory manager
        /// (GetFactory). The other ids here are passed to ComponentManager.CreateInstance.
        /// </summary>
        static readonly Guid GUID_TASKOBJECTFACTORY = new Guid("{EBBE0F73-C9FF-42e3-9DF9-113EF094F267}");
        static readonly Guid GUID_VISUALMANAGERFACTORY = new Guid("{03e744db-fa4e-4651-a932-0696d74d306e}");
        static readonly Guid GUID_WEBVISUOBJECTFACTORY = new Guid("{00c1d27b-9568-43bd-a700-f52ca5155d5f}");
        #endregion

        #region IProjectWizard Members
        /// <summary>
        /// Returns the finished project, or null if the user cancels or if a required selection is
        /// missing. A project returned early because the device has no PLC logic holds only the
        /// device.
        /// </summary>
        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            // The project is created before any user interaction. For that reason, every exit that
            // returns null before the try block closes it first.
            IProject project = SystemInstances.Engine.Projects.CreateProject(stProjectLocation, stProjectName, new Guid[] { ProjectAttributes.Primary, ProjectAttributes.ProvidesLanguageModel });
            if (project == null)
                return null;

            // Only an explicit Yes continues when a file already exists at the project path. The
            // prompt defaults to No, so any other answer closes the new project and returns null.
            if ((System.IO.File.Exists(project.Path)) && (SystemInstances.Engine.MessageService.Prompt(Zallevia.CoDeSys.Shared.ProjectWizard.Resources.ProjectAlreadyExists, PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes))
            {
                project.Close();
                return null;
            }

            // The whole build runs inside the using block because the dialog's option flags are
            // read all the way down to the web visualization step. The form is disposed only after
            // the last of them is read.
            using (WizardForm wizardForm = new WizardForm())
            {
                wizardForm.DeviceFilter = this.DeviceFilter;
                wizardForm.DeviceCapability = this.DeviceCapability;
                wizardForm.Text = this.Title;
                // The dialog is modal and owned by the main frame window. Any result other than OK
                // is treated as a cancel.
                if (wizardForm.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
                {
                    project.Close();
                    return null;
                }

                // A device description is required because its identification drives the device
                // creation and the target settings lookup.
                if (wizardForm.DeviceDescription == null)
                {
                    project.Close();
                    return null;
                }

                // The implementation factory is required because it creates the body of PLC_PRG
                // later, if no PLC_PRG exists yet.
                if (wizardForm.ImplementationObjectFactory == null)
                {
                    project.Close();
                    return null;
                }

                // Every object added below goes into a compound undo action, so an undo reverts
                // the build as a unit. When web visualization is chosen, the build is split into
                // two compound actions. The finally block always closes whichever action is open,
                // including after the early return for a non-programmable device.
                IUndoManager undoMgr = SystemInstances.ObjectMgr.GetUndoManager(project.Handle);
                try
                {
                    // begin compound action
                    undoMgr.BeginCompoundAction(string.Empty);

                    //----------------------------------------------------------------
                    // create device object:
                    //----------------------------------------------------------------

                    IObjectFactory devObjFactory = (IObjectFactory)ComponentManager.Singleton.CreateInstance(GUID_DEVICEOBJECTFACTORY);
                    IDeviceIdentification devId = wizardForm.DeviceDescription.DeviceIdentification;
                    IDeviceObject device;
                    // A module identification carries an extra ModuleId. It is passed as a fourth
                    // argument to the factory, and plain device identifications use the
                    // three-argument overload.
                    if (devId is IModuleIdentification)
                    {
                        device = (IDeviceObject)devObjFactory.Create(devId.Type.ToString(CultureInfo.InvariantCulture), devId.Id, devId.Version, ((IModuleIdentification)devId).ModuleId);
                    }
                    else
                    {
                        device = (IDeviceObject)devObjFactory.Create(devId.Type.ToString(CultureInfo.InvariantCulture), devId.Id, devId.Version);
                    }
                    // A parent of Guid.Empty places the device at the top level of the project.
                    // ObjectCreated is called only after AddObject because the object's guid
                    // exists only from that point on.
                    Guid devGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), device, "Device", -1);
                    devObjFactory.ObjectCreated(project.Handle, devGuid);

                    //----------------------------------------------------------------
                    // find the child object of the device supporting the plc logic interface:
                    // (should be only one)
                    //----------------------------------------------------------------

                    Guid plcLogicGuid = Guid.Empty;
                    // Takes the first child whose object type implements IPlcLogicObject. The
                    // application lookup that follows searches beneath this object.
                    Guid[] devSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, devGuid).SubObjectGuids;
                    foreach (Guid subguid in devSubObjects)
                    {
                        if (typeof(IPlcLogicObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, subguid).ObjectType))
                        {
                            plcLogicGuid = subguid;
                            break;
                        }
                    }
                    // Without a PLC logic child, nothing can be programmed. The user is warned and
                    // the project is returned with only the device, while the finally block still
                    // ends the compound action.
                    if (plcLogicGuid == Guid.Empty)
                    {
                        SystemInstances.Engine.MessageService.Warning(Zallevia.CoDeSys.Shared.ProjectWizard.Resources.DeviceTypeNotProgrammable);
                        return project;
                    }

                    //----------------------------------------------------------------
                    // rename the application:
                    // - get the name of the current application
                    // - try to find information about the target system
                    // - if available, rename the default application to the name
                    //   specified for the target
                    //----------------------------------------------------------------

                    string applicationName = GetApplicationNameFromTargetSettings(devId);

                    Guid applicationGuid = Guid.Empty;
                    // Reuses the first application under the PLC logic object and renames it to
                    // the target-specific name if the names differ.
                    Guid[] plcLogicSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, plcLogicGuid).SubObjectGuids;
                    //should be only one sub object of the plc logic...
                    foreach (Guid subguid in plcLogicSubObjects)
                    {
                        IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, subguid);
                        if (typeof(IApplicationObject).IsAssignableFrom(metaObject.ObjectType))
                        {
                            if (metaObject.Name != applicationName)
                            {
                                try
                                {
                                    // Any exception from the rename is swallowed. The application
                                    // keeps its old name but is still used as the active
                                    // application.
                                    SystemInstances.ObjectMgr.RenameObject(metaObject.ProjectHandle, metaObject.ObjectGuid, applicationName);
                                }
                                catch (Exception)
                                {
                                    // do nothing
                                }
                            }
                            applicationGuid = subguid;
                            break;
                        }
                    }
                    // No application exists under the PLC logic object, so one is created with the
                    // same target-specific name.
                    if (applicationGuid == Guid.Empty)
                    {
                        //create application if not existing
                        IObject appObject = (IObject)ComponentManager.Singleton.CreateInstance(GUID_APPLICATIONOBJECT);
                        applicationGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, plcLogicGuid, Guid.NewGuid(), appObject, applicationName, -1);
                    }
                    // Each later step adds its objects beneath this application.
                    project.ActiveApplication = applicationGuid;

                    //----------------------------------------------------------------
                    // create program PLC_PRG:
                    //----------------------------------------------------------------

                    Guid main = Guid.Empty;

                    //should be only one sub object of the application...
                    Guid[] appSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, applicationGuid).SubObjectGuids;
                    foreach (Guid subguid in appSubObjects)
                    {
                        IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, subguid);
                        // The name comparison is case-sensitive here, unlike the task lookups
                        // below. A POU named plc_prg would not match, and a second POU named
                        // PLC_PRG would be added.
                        if ((metaObject.Name == "PLC_PRG") && typeof(IPOUObject).IsAssignableFrom(metaObject.ObjectType))
                        {
                            main = subguid;
                            break;
                        }
                    }
                    if (main == Guid.Empty)
                    {
                        // create Plc_Prg:
                        IPOUObject pou = (IPOUObject)ComponentManager.Singleton.CreateInstance(GUID_POUOBJECT);
                        ((ITextVarDeclObject)pou.Interface).TextDocument.Text = "PROGRAM PLC_PRG\r\nVAR\r\nEND_VAR";
                        // The body language of PLC_PRG is whatever implementation the factory
                        // chosen in the dialog creates. The declaration part is always the same
                        // empty program header.
                        pou.Implementation = wizardForm.ImplementationObjectFactory.Create();
                        SystemInstances.ObjectMgr.AddObject(project.Handle, applicationGuid, Guid.NewGuid(), pou, "PLC_PRG", -1);
                    }


                    //----------------------------------------------------------------
                    // create TaskConfig:
                    //----------------------------------------------------------------

                    Guid taskConfigGuid = Guid.Empty;
                    // The child list is read again because PLC_PRG may just have been added to the
                    // application.
                    Guid[] appSubObjects1 = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, applicationGuid).SubObjectGuids;
                    foreach (Guid subguid in appSubObjects1)
                    {
                        if (typeof(ITaskConfigObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, subguid).ObjectType))
                        {
                            taskConfigGuid = subguid;
                            break;
                        }
                    }
                    if (taskConfigGuid == Guid.Empty)
                    {
                        IObject taskConfig = (IObject)ComponentManager.Singleton.CreateInstance(GUID_TASKCONFIGOBJECT);
                        // A new task configuration is placed directly under the application and
                        // gets the fixed name "Task Configuration".
                        taskConfigGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, applicationGuid, Guid.NewGuid(), taskConfig, "Task Configuration", -1);
                    }

                    //----------------------------------------------------------------
                    // create main task if there is no task with name MainTask:
                    //----------------------------------------------------------------

                    Guid mainTaskGuid = Guid.Empty;
                    Guid[] taskConfigSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, taskConfigGuid).SubObjectGuids;
                    foreach (Guid subguid in taskConfigSubObjects)
                    {
                        IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, subguid);
                        // search for case-insensitive "maintask"
                        if ((typeof(ITaskObject).IsAssignableFrom(metaObject.ObjectType))
                            && (metaObject.Name.ToLowerInvariant() == "maintask")
                            )
                        {
                            mainTaskGuid = subguid;
                            break;
                        }
                    }
                    if (mainTaskGuid == Guid.Empty)
                    {
                        ITaskObject task = (ITaskObject)ComponentManager.Singleton.CreateInstance(GUID_TASKOBJECT);
                        // New main tasks are cyclic, with the IEC time literal T#200ms as their
                        // interval.
                        task.Interval = "T#200ms";                        
                        task.KindOf = KindOfTask.Cyclic;
                        mainTaskGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, taskConfigGuid, Guid.NewGuid(), task, "MainTask", -1);

                        // The task factory is notified only for a newly created task. An existing
                        // MainTask is left as it is, apart from the POU call added below.
                        IObjectFactory taskFactory = SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(GUID_TASKOBJECTFACTORY);
                        // call ObjectCreated to create default pou call in the task:
                        taskFactory.ObjectCreated(project.Handle, mainTaskGuid);
                    }

                    //----------------------------------------------------------------
                    // Check POU Call in MainTask for PLC_PRG 
                    //----------------------------------------------------------------

                    IMetaObject mainTaskMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, mainTaskGuid);
                    // This block runs whether MainTask was found or created. It appends a PLC_PRG
                    // call to the task's POU list.
                    if (mainTaskMetaObj != null)
                    {
                        ITaskObject mainTask = (ITaskObject)mainTaskMetaObj.Object;
                        mainTask.POUs.Add(mainTask.CreatePOU("PLC_PRG"));

                        // SetObject is called only when the object obtained for modification
                        // reports IsToModify; otherwise the added POU call is not stored.
                        if (mainTaskMetaObj.IsToModify)
                        {
                            // The object obtained for modification is written back here, so the
                            // added call is kept.
                            SystemInstances.ObjectMgr.SetObject(mainTaskMetaObj, true);
                        }
                    }

                    //----------------------------------------------------------------
                    // get all installed libraries:
                    //----------------------------------------------------------------

                    IManagedLibraryManager libMgr = (IManagedLibraryManager)ComponentManager.Singleton.CreateInstance(GUID_MANAGEDLIBRARYMANAGER);
                    // The libraries are collected once and searched twice: once for Standard and
                    // once, when web visualization is chosen, for the visualization library.
                    IManagedLibrary[] allLibraries = libMgr.GetAllLibraries(true);
                    // sort installed libraries ascending by version:
                    Array.Sort(allLibraries, delegate(IManagedLibrary libA, IManagedLibrary libB)
                    {
                        // Entries without a version sort before all versioned ones. For example,
                        // versions 3.5, null and 3.4 end up in the order null, 3.4, 3.5, so
                        // FindLast below picks 3.5.
                        if (libA.Version == null) return libB.Version == null ? 0 : -1;
                        if (libB.Version == null) return 1;
                        return libA.Version.CompareTo(libB.Version);
                    });

                    //----------------------------------------------------------------
                    // load the highest version of the System/Standard library:
                    //----------------------------------------------------------------

                    ILibraryLoader loader = (ILibraryLoader)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILibraryLoader).FullName);
                    // The loader is checked for the newer ILibraryLoader6 interface. That check
                    // decides between adding a placeholder reference and loading a concrete
                    // library version.
                    ILibraryLoader6 newLoader = loader as ILibraryLoader6;
                    // Because the array is sorted by ascending version, FindLast returns the
                    // highest installed System/Standard library. It returns null if none is
                    // installed.
                    IManagedLibrary lib = Array.FindLast<IManagedLibrary>(allLibraries, delegate(IManagedLibrary m) { return m.Company == "System" && m.Title == "Standard"; });
                    // With the newer loader, the Standard placeholder is always added and the
                    // result of the search above is not used.
                    if (newLoader != null)
                    {
                        //always add Standard Placeholder library
                        newLoader.LoadPlaceholderLibrary("Standard", "Standard, * (System)", project.Handle, applicationGuid, Guid.Empty, false);
                    }
                    else if (lib == null || lib.Version == null)
                    {
                        // Without the newer loader and without a versioned Standard library, only
                        // a warning is shown and the build continues.
                        SystemInstances.Engine.MessageService.Warning(Resources.NoStandardLibraryInstalled);
                    }
                    else
                    {
                        // Loads the concrete library by its display name into the active
                        // application.
                        loader.LoadLibrary(lib.DisplayName, project.Handle, applicationGuid, false);
                    }

                    if (wizardForm.WebvisuOption)
                    {
                        // Matching here uses substring containment on both the company and the
                        // title, unlike the exact match for Standard. The highest matching version
                        // is again taken through FindLast.
                        lib = Array.FindLast<IManagedLibrary>(allLibraries, delegate(IManagedLibrary m) { return m.Company.Contains("Zallevia") && m.Title.Contains("Zallevia_CECC_Visu_3"); });
                        if (lib == null || lib.Version == null)
                        {
                            // If no versioned match is found, a warning is shown and the build
                            // continues. The visualization objects are still added further down.
                            SystemInstances.Engine.MessageService.Warning(Resources.NoStandardLibraryInstalled);
                        }
                        else
                        {
                            // This load always uses the base loader, even when the newer loader is
                            // available.
                            loader.LoadLibrary(lib.DisplayName, project.Handle, applicationGuid, false);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add CANOpen or CAN-Local-Device
                    //----------------------------------------------------------------

                    if (wizardForm.CANopenOption || wizardForm.CANLocalDeviceOption)
                    {
                        //add CAN
                        IDeviceDescription deviceDesCAN = Helper.GetDeviceDescription((int)DeviceType.Plc_CANController, "181015");
                        // The CAN controller is added first, directly under the main device. If
                        // its description is not found, neither the CANopen manager nor the local
                        // device is added.
                        if (deviceDesCAN != null)
                        {
                            IDeviceObject deviceCAN = (IDeviceObject)devObjFactory.Create(deviceDesCAN.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesCAN.DeviceIdentification.Id, deviceDesCAN.DeviceIdentification.Version);
                            Guid devGuidCAN = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), deviceCAN, "CAN", -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuidCAN);
                            string minVersion;
                            string maxVersion;
                            // The version range for the CANopen manager is derived from the main
                            // device object, not from the CAN controller that was just added.
                            Helper.GetCANopenManagerMinMaxVersion(device, out minVersion, out maxVersion);

                            IDeviceDescription deviceDes;
                            string defaultInstanceName;
                            // If both options are selected, the CANopen manager wins and no local
                            // device is added, because only one device is placed under the CAN
                            // node.
                            if (wizardForm.CANopenOption)
                            {
                                //add CANopen Manager
                                deviceDes = Helper.GetDeviceDescription((int)DeviceType.Bus_CanOpenManager, "181016", minVersion, maxVersion);
                                defaultInstanceName = "CANopen";
                            }
                            else
                            {
                                //add CAN Local Device
                                deviceDes = Helper.GetDeviceDescription((int)DeviceType.Bus_CanLocalBusDevice, "0000 0011");
                                defaultInstanceName = "CAN_Local_Device";
                            }

                            if (deviceDes != null)
                            {
                                IDeviceObject deviceCANopen = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                                // The bus device is placed under the CAN node rather than under
                                // the main device. Its name comes from the device description when
                                // one is provided there.
                                Guid devGuidCANopen = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuidCAN, Guid.NewGuid(), deviceCANopen, GetDefaultInstanceName(deviceDes, defaultInstanceName), -1);
                                devObjFactory.ObjectCreated(project.Handle, devGuidCANopen);
                            }
                        }
                    }

                    //----------------------------------------------------------------
                    // Add EtherCAT Master
                    //----------------------------------------------------------------

                    if (wizardForm.EtherCatOption)
                    {
                        // The EtherCAT master is placed directly under the main device with a
                        // fixed name, not one taken from the description.
                        IDeviceDescription deviceDes = Helper.GetDeviceDescription((int)DeviceType.Bus_EtherCAT, "103D 0001");
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, "EtherCAT_Master", -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add IO-Link Master
                    //----------------------------------------------------------------

                    if (wizardForm.IOLinkMasterOption)
                    {
                        IDeviceDescription deviceDes = null;
                        
                        // The IO-Link master description depends on the main device id. For any id
                        // other than the three listed, deviceDes stays null and no master is
                        // added, even though the option was selected.
                        if (devId.Id == "103D 9C41") //Zallevia_CECC_x.3
                        {
                            deviceDes = Helper.GetDeviceDescription((int)DeviceType.Include_IOLinkMaster, "103D 0007");
                        }
                        else if (devId.Id == "103D 9C42" || devId.Id == "103D 9C4D") //Zallevia_CECC_x.2
                        {
                            deviceDes = Helper.GetDeviceDescription((int)DeviceType.Include_IOLinkMaster, "103D 0004");
                        }
                        // Like the other optional devices, a description that cannot be found is
                        // skipped without any message.
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, GetDefaultInstanceName(deviceDes, "IO_Link_Master"), -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add IO-Link Device
                    //----------------------------------------------------------------

                    if (wizardForm.IOLinkDeviceOption)
                    {
                        // The IO-Link device is placed directly under the main device, not beneath
                        // the IO-Link master.
                        IDeviceDescription deviceDes = Helper.GetDeviceDescription((int)DeviceType.Io_IOLink, "103D 10C0");
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, GetDefaultInstanceName(deviceDes, "IO_Link_Device"), -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add CDPX IO  Device1
                    //----------------------------------------------------------------

                    if (wizardForm.CDPXIODeviceOption1)
                    {
                        // The two CDPX IO options are independent, and each adds its own device
                        // under the main device when selected.
                        IDeviceDescription deviceDes = Helper.GetDeviceDescription((int)DeviceType.Include_CDPXIO1, "10A3 1000");
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, GetDefaultInstanceName(deviceDes, Zallevia.CoDeSys.Shared.ProjectWizard.Resources.CDPXIODevice1), -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add CDPX IO Device 2
                    //----------------------------------------------------------------

                    if (wizardForm.CDPXIODeviceOption2)
                    {
                        IDeviceDescription deviceDes = Helper.GetDeviceDescription((int)DeviceType.Include_CDPXIO2, "10A3 1001");
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, GetDefaultInstanceName(deviceDes, Zallevia.CoDeSys.Shared.ProjectWizard.Resources.CDPXIODevice2), -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add Serial communication device
                    //----------------------------------------------------------------

                    if (wizardForm.GeneralPurposeSerialDeviceOption)
                    {
                        IDeviceDescription deviceDes = Helper.GetDeviceDescription((int)DeviceType.Io_GeneralPurposeSerialDevice, "103D 2006");
                        if (deviceDes != null)
                        {
                            IDeviceObject device1 = (IDeviceObject)devObjFactory.Create(deviceDes.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDes.DeviceIdentification.Id, deviceDes.DeviceIdentification.Version);
                            // The fallback instance name for the serial device comes from the
                            // Encoder resource string.
                            Guid devGuid1 = SystemInstances.ObjectMgr.AddObject(project.Handle, devGuid, Guid.NewGuid(), device1, GetDefaultInstanceName(deviceDes, Zallevia.CoDeSys.Shared.ProjectWizard.Resources.Encoder), -1);
                            devObjFactory.ObjectCreated(project.Handle, devGuid1);
                        }
                    }

                    //----------------------------------------------------------------
                    // Add web Visu
                    //----------------------------------------------------------------

                    if (wizardForm.WebvisuOption)
                    {
                        // Closes the compound action for everything added so far and opens a new
                        // one. The visualization objects therefore form a separate undo step,
                        // which the finally block closes.
                        undoMgr.EndCompoundAction();
                        undoMgr.BeginCompoundAction(string.Empty);

                        // add visualizationManager
                        IObjectFactory visuMgrFactory = (IObjectFactory)ComponentManager.Singleton.CreateInstance(GUID_VISUALMANAGERFACTORY);
                        IVisualManagerObject visuMgrObj = (IVisualManagerObject)visuMgrFactory.Create();
                        // The visualization manager is placed directly under the application. The
                        // web visualization is then added as its child.
                        Guid visuMgGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, applicationGuid, Guid.NewGuid(), visuMgrObj, "VisualizationManager", -1);
                        visuMgrFactory.ObjectCreated(project.Handle, visuMgGuid);

                        // add webvisualization
                        IObjectFactory webVisuFactory = (IObjectFactory)ComponentManager.Singleton.CreateInstance(GUID_WEBVISUOBJECTFACTORY);
                        IWebVisualizationObject webVisuObj = (IWebVisualizationObject)webVisuFactory.Create();
                        Guid webVisuGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, visuMgGuid, Guid.NewGuid(), webVisuObj, "WebVisualization", -1);
                        webVisuFactory.ObjectCreated(project.Handle, webVisuGuid);
                        
                        // The web visualization is fetched for modification after its factory has
                        // been notified. Its start visualization is set and then written back with
                        // SetObject.
                        IMetaObject webVisuMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, webVisuGuid);
                        ((IWebVisualizationObject)webVisuMetaObj.Object).ViewSettings.StartVisu = "CECCVISU.CECC_LK";
                        SystemInstances.ObjectMgr.SetObject(webVisuMetaObj, true);

                        //add Visu_Task
                        Guid[] taskConfigSubObjects2 = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, taskConfigGuid).SubObjectGuids;
                        // The task configuration's children are read again because the
                        // visualization steps may have added tasks. Tasks are matched by the name
                        // visu_task, ignoring case, and Array.Find returns the first match or
                        // Guid.Empty.
                        Guid visuTaskGuid = Array.Find(taskConfigSubObjects2, tmp =>
                        {
                            IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, tmp);
                            return (typeof(ITaskObject).IsAssignableFrom(metaObject.ObjectType)) && (metaObject.Name.ToLowerInvariant() == "visu_task");                            
                        });
                        // The visu task is opened for modification, its POU list is changed, and
                        // it is written back with SetObject.
                        IMetaObject visuTaskMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, visuTaskGuid);
                        ITaskObject visuTask = (ITaskObject)visuTaskMetaObj.Object;
                        // A call to the library's visualization POU is appended to the visu task's
                        // existing POU list.
                        visuTask.POUs.Add(visuTask.CreatePOU("CECCVISU.CECC_LK_Visu"));
                        SystemInstances.ObjectMgr.SetObject(visuTaskMetaObj, true);
                    }

                    // This is the normal success path. The finally block runs after the return
                    // value is set and ends the open compound action.
                    return project;
                }
                finally
                {
                    undoMgr.EndCompoundAction();
                }
            }
        }

        /// <summary>
        /// get the name of the instance, which can be specified via the device description
        /// property defaultInstanceName. If not available, use the defaultName.
        /// </summary>
        /// <param name="devDesc">device description</param>
        /// <param name="defaultName"></param>
        /// <returns></returns>
        private string GetDefaultInstanceName(IDeviceDescription devDesc, string defaultName)
        {
            // Only a device info that also implements IDeviceInfo2 can supply a name. For example,
            // a null or empty DefaultInstanceName falls back to defaultName.
            IDeviceInfo2 devInfo2 = devDesc.DeviceInfo as IDeviceInfo2;
            if (devInfo2 != null && devInfo2.DefaultInstanceName != null && devInfo2.DefaultInstanceName != string.Empty)
            {
                return devInfo2.DefaultInstanceName;
            }
            return defaultName;
        }

        /// <summary>
        /// determine the name of the default application from the settings
        /// made for the specified device id.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        private string GetApplicationNameFromTargetSettings(IDeviceIdentification deviceId)
        {
            // A null identification or missing target settings both lead to the default name
            // "Application".
            if (deviceId != null)
            {
                // Target settings are looked up by the device identification chosen in the dialog.
                ITargetSettings tset = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(deviceId);
                if (tset != null)
                {
                    // only one application allowed
                    int maxNoOfApps = tset.GetIntValue(@"runtime_features\max_number_of_apps", -1);
                    // only one specific application allowed
                    if (maxNoOfApps == 1)
                    {
                        // The fixed name is used only when the target allows exactly one
                        // application. For example, a maximum of 1 with fixed_app_name "App1"
                        // returns "App1". A maximum of 2, or the missing-key default of -1,
                        // returns "Application".
                        string appName = tset.GetStringValue(@"runtime_features\fixed_app_name", string.Empty);
                        // An empty fixed name counts as not set, so the default name is used.
                        if (appName != string.Empty)
                        {
                            return appName;
                        }
                    }
                }
            }
            return "Application";
        }

        /// <summary>
        /// Copied into the dialog at the start of Execute to limit which devices can be chosen. It
        /// must be set before Execute is called.
        /// </summary>
        public IDeviceCatalogueFilter DeviceFilter { get; set; }
        /// <summary>
        /// Used as the dialog's window caption.
        /// </summary>
        public string Title { get; set; }
        #endregion

        #region IProjectWizardConfig Member


        /// <summary>
        /// Passed to the dialog together with DeviceFilter before it is shown. Changing it later
        /// has no effect on a dialog that is already open.
        /// </summary>
        public Zallevia.CoDeSys.Management.IDeviceCapability DeviceCapability { get; set; }

        #endregion
    }
}
