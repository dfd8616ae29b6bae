/*
 * Builds a new CoDeSys project from a wizard dialog: it creates the project, asks the user for a
 * device and an implementation factory, then fills in a standard object tree beneath the chosen
 * device. Execute walks down the tree in a fixed order (device, PLC logic, application, PLC_PRG,
 * task configuration, MainTask), reusing the first matching sub-object at each level and creating
 * one only when none is found, since each step needs the Guid of the level above. It then attaches
 * the Standard library and adds a further device under the root device for each option ticked in
 * the form. The private helpers choose application and instance names, and the configuration
 * properties are handed to the form before it is shown.
 */
namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using _3S.CoDeSys;
	using _3S.CoDeSys.POUObject;
	using _3S.CoDeSys.Core;
	using _3S.CoDeSys.Core.Expressions;
	using _3S.CoDeSys.Core.Objects;
	using _3S.CoDeSys.Core.Components;
	using _3S.CoDeSys.Core.Commands;
	using _3S.CoDeSys.Core.Device;
	using _3S.CoDeSys.DeviceObject;
	using _3S.CoDeSys.TaskConfig;
	using _3S.CoDeSys.LibManObject;
	using _3S.CoDeSys.VarDeclObject;
	using _3S.CoDeSys.PlcLogicObject;
	using _3S.CoDeSys.ApplicationObject;

	using Zallevia.CoDeSys.Management;

	public class ProjectWizard : IProjectWizard, IProjectWizardConfig
	{
		/// <summary>
		/// Component type Guids handed to ComponentManager.Singleton.CreateInstance or to the
		/// factory manager to obtain object factories and fresh object instances of the matching
		/// kind.
		/// </summary>
		static readonly Guid GUID_DEVICEOBJECTFACTORY			= new Guid("84d12aa5-3225-473b-9df6-18af40889bdf");
		static readonly Guid GUID_APPLICATIONOBJECT				= new Guid("639B491F-5557-464c-AF91-1471BAC9F549");
		static readonly Guid GUID_POUOBJECT						= new Guid("6F9DAC99-8DE1-4efc-8465-68AC443B7D08");
		static readonly Guid GUID_TASKCONFIGOBJECT				= new Guid("AE1DE277-A207-4a28-9EFB-456C06BD52F3");
		static readonly Guid GUID_TASKOBJECT					= new Guid("98A2708A-9B18-4f31-82ED-A1465B24FA2D");
		static readonly Guid GUID_MANAGEDLIBRARYMANAGER			= new Guid("2846AD45-4AB1-4511-8FB7-FA0376C588D6");
		static readonly Guid GUID_TASKOBJECTFACTORY				= new Guid("EBBE0F73-C9FF-42e3-9DF9-113EF094F267");
		static readonly Guid GUID_VISUALMANAGERFACTORY			= new Guid("03e744db-fa4e-4651-a932-0696d74d306e");
		static readonly Guid GUID_WEBVISUOBJECTFACTORY			= new Guid("00c1d27b-9568-43bd-a700-f52ca5155d5f");
		#region IProjectWizard Members

		/// <summary>
		/// Returns the filled project, or null when the project cannot be created or the user backs
		/// out; every null return after creation closes the project first, so the caller never
		/// receives a half-initialised project in that case.
		/// </summary>
		public IProject Execute(string stProjectName, string stProjectLocation)
		{
			// The project is created as primary and language-model-providing before any dialog is
			// shown, so each later abort path below must close it explicitly.
			IProject project = SystemInstances.Engine.Projects.CreateProject(stProjectLocation, stProjectName, new Guid[]{ ProjectAttributes.Primary, ProjectAttributes.ProvidesLanguageModel });

			if (project == null)
				return null;

			// Overwriting an existing project file needs an explicit Yes; the prompt defaults to
			// No, so dismissing it also closes the project and aborts.
			if (File.Exists(project.Path) && SystemInstances.Engine.MessageService.Prompt(Resources.ProjectAlreadyExists, PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes)
			{
				project.Close();
				return null;
			}

			using (WizardForm wizardForm = new WizardForm())
			{
				// The form is configured from this object's properties, so a caller must set
				// DeviceFilter, DeviceCapability and Title before calling Execute for them to take
				// effect.
				wizardForm.DeviceFilter = DeviceFilter;
				wizardForm.DeviceCapability = DeviceCapability;
				wizardForm.Text = Title;

				// The dialog is owned by the main frame; Cancel, a missing device description or a
				// missing implementation factory all abort the same way.
				if (wizardForm.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
				{
					project.Close();
					return null;
				}

				if (wizardForm.DeviceDescription == null)
				{
					project.Close();
					return null;
				}

				if (wizardForm.ImplementationObjectFactory == null)
				{
					project.Close();
					return null;
				}

				SystemInstances.ObjectMgr.GetUndoManager(project.Handle);

				// device
				IObjectFactory deviceObjectFactory = (IObjectFactory)ComponentManager.Singleton.CreateInstance(GUID_DEVICEOBJECTFACTORY);

				IDeviceIdentification deviceId = wizardForm.DeviceDescription.DeviceIdentification;
				// A module identification carries an extra ModuleId, so it goes through the
				// four-argument Create overload; a plain device identification uses the
				// three-argument one.
				IModuleIdentification moduleId = deviceId as IModuleIdentification;
				IDeviceObject deviceObject;
				if (moduleId != null)
				{
					deviceObject = (IDeviceObject)deviceObjectFactory.Create(moduleId.Type.ToString(CultureInfo.InvariantCulture), moduleId.Id, moduleId.Version, moduleId.ModuleId);
				}
				else
				{
					deviceObject = (IDeviceObject)deviceObjectFactory.Create(deviceId.Type.ToString(CultureInfo.InvariantCulture), deviceId.Id, deviceId.Version);
				}
				// The root device is added at project top level (parent Guid.Empty) under the name
				// "Device"; ObjectCreated is then called on the same factory so it can finish
				// setting up the new object before its sub-objects are read.
				Guid deviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), deviceObject, "Device", -1);
				deviceObjectFactory.ObjectCreated(project.Handle, deviceGuid);

				// device object
				Guid deviceObjectGuid = Guid.Empty;

				// device has get sub objects
				Guid[] deviceSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, deviceGuid).SubObjectGuids;
				// search the plc logic object
				foreach (Guid objectGuid in deviceSubObjects)
				{
					// The first sub-object whose type is a PLC logic object is taken as the
					// container for the application; later matches are ignored.
					IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);

					// is device object
					if (typeof(IPlcLogicObject).IsAssignableFrom(metaObjectStub.ObjectType))
					{
						deviceObjectGuid = objectGuid;
						break;
					}
				}

				// no device object created: nothing to modify, only device will be created
				if (deviceObjectGuid == Guid.Empty)
				{
					// A device without a PLC logic child is not programmable: the user is warned
					// and the project is returned holding only the root device, with no
					// application, task or libraries.
					SystemInstances.Engine.MessageService.Warning(Resources.DeviceTypeNotProgrammable);
					return project;
				}

				// The name is worked out before the application search so that an existing
				// application can be renamed to it, not only a new one created with it.
				string applicationName = GetApplicationNameFromTargetSettings(deviceId);

				// application
				Guid applicationGuid = Guid.Empty;

				// device object has get sub objects
				Guid[] applicationSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, deviceObjectGuid).SubObjectGuids;
				// search anything, primary project defined: maximum one application, visualisation may exist too
				foreach (Guid objectGuid in applicationSubObjects)
				{
					IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);

					// is application
					if (typeof(IApplicationObject).IsAssignableFrom(metaObjectStub.ObjectType))
					{
						// An application created along with the device keeps its place but is
						// renamed when its name differs; if the rename throws, the exception is
						// swallowed and the application is still used under its old name.
						if (metaObjectStub.Name != applicationName)
						{
							try
							{
								SystemInstances.ObjectMgr.RenameObject(metaObjectStub.ProjectHandle, metaObjectStub.ObjectGuid, applicationName);
							}
							catch (Exception)
							{
							}
						}
						applicationGuid = objectGuid;
						break;
					}
				}

				// no application created: create
				if (applicationGuid == Guid.Empty)
				{
					IObject implObject = (IObject)ComponentManager.Singleton.CreateInstance(GUID_APPLICATIONOBJECT);
					// Only reached when the PLC logic object had no application child; the new one
					// is placed directly under the PLC logic object.
					applicationGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceObjectGuid, Guid.NewGuid(), implObject, applicationName, -1);
				}

				// set application active
				project.ActiveApplication = applicationGuid;

				// application has get sub objects
				Guid[] programsSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, applicationGuid).SubObjectGuids;

				// PLC_PRG is matched by exact, case-sensitive name and must also be a POU, so an
				// object named PLC_PRG of another type does not stop a new program being created.
				Guid programGuid = Guid.Empty;

				// search already existing "PLC_PRG"
				foreach (Guid objectGuid in programsSubObjects)
				{
					IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);

					// is plc_prg of correct type
					if (metaObjectStub.Name == "PLC_PRG" && typeof(IPOUObject).IsAssignableFrom(metaObjectStub.ObjectType))
					{
						programGuid = objectGuid;
						break;
					}
				}

				// no program created: create
				if (programGuid == Guid.Empty)
				{
					IPOUObject pou = (IPOUObject)ComponentManager.Singleton.CreateInstance(GUID_POUOBJECT);
					((ITextVarDeclObject)pou.Interface).TextDocument.Text = "PROGRAM PLC_PRG\r\nVAR\r\nEND_VAR";
					pou.Implementation = wizardForm.ImplementationObjectFactory.Create();
					SystemInstances.ObjectMgr.AddObject(project.Handle, applicationGuid, Guid.NewGuid(), pou, "PLC_PRG", -1);
				}

				Guid taskConfigGuid = Guid.Empty;

				// The application's children are read again here so that a PLC_PRG just added
				// above is part of the list searched for the task configuration.
				Guid[] subObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, applicationGuid).SubObjectGuids;

				foreach (Guid objectGuid in subObjects)
				{
					IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);

					// is task config of correct type
					if (typeof(ITaskConfigObject).IsAssignableFrom(metaObjectStub.ObjectType))
					{
						taskConfigGuid = objectGuid;
						break;
					}
				}

				// no task config created: create
				if (taskConfigGuid == Guid.Empty)
				{
					IObject implObject = (IObject)ComponentManager.Singleton.CreateInstance(GUID_TASKCONFIGOBJECT);
					// A missing task configuration is created directly under the application with
					// the fixed name "Task Configuration".
					taskConfigGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, applicationGuid, Guid.NewGuid(), implObject, "Task Configuration", -1);
				}

				Guid mainTaskGuid = Guid.Empty;

				// task config has get sub objects
				Guid[] taskConfigSubObjects = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, taskConfigGuid).SubObjectGuids;

				// search already existing "MainTask"
				foreach (Guid objectGuid in taskConfigSubObjects)
				{
					IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);
					// is main task
					if (typeof(ITaskObject).IsAssignableFrom(metaObjectStub.ObjectType) && metaObjectStub.Name.ToLowerInvariant() == "maintask")
					{
						mainTaskGuid = objectGuid;
						break;
					}
				}

				// no task created: create
				if (mainTaskGuid == Guid.Empty)
				{
					ITaskObject implObject = (ITaskObject)ComponentManager.Singleton.CreateInstance(GUID_TASKOBJECT);
					// A newly made main task runs cyclically every 200 ms; the task object factory
					// is then told about it in the same way the device factory is for devices.
					implObject.Interval = "T#200ms";
					implObject.KindOf = KindOfTask.Cyclic;
					mainTaskGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, taskConfigGuid, Guid.NewGuid(), implObject, "MainTask", -1);
					SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(GUID_TASKOBJECTFACTORY).ObjectCreated(project.Handle, mainTaskGuid);
				}

				// modify main task
				IMetaObject metaObject = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, mainTaskGuid);
				if (metaObject != null)
				{
					ITaskObject taskObject = (ITaskObject)metaObject.Object;
					taskObject.POUs.Add(taskObject.CreatePOU("PLC_PRG"));
					if (metaObject.IsToModify)
						SystemInstances.ObjectMgr.SetObject(metaObject, true, null);
				}

				// get all libs sorted ascending by version, take the latest one installed
				IManagedLibrary[] installedLibs = ((IManagedLibraryManager)ComponentManager.Singleton.CreateInstance(GUID_MANAGEDLIBRARYMANAGER)).GetAllLibraries(true);
				// Entries with a null Version sort before all versioned ones and versioned ones
				// ascend, so FindLast below yields the highest version; for example null, 3.5.1,
				// 3.5.4 leaves 3.5.4 last.
				Array.Sort(installedLibs, delegate(IManagedLibrary libA, IManagedLibrary libB) { if (libA.Version == null) return libB.Version == null ? 0 : -1; if (libB.Version == null) return 1; return libA.Version.CompareTo(libB.Version); });

				ILibraryLoader libraryLoader = (ILibraryLoader)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILibraryLoader).FullName);

				// add standard.lib default
				ILibraryLoader6 libraryLoader6 = libraryLoader as ILibraryLoader6;

				// find latest installed standard.lib
				IManagedLibrary lib = Array.FindLast(installedLibs, delegate(IManagedLibrary m) { return m.Company == "System" && m.Title == "Standard"; });
				// When the loader supports placeholder libraries, Standard is added as a
				// placeholder with a wildcard version and the sorted search result is not used;
				// only the older loader path loads a concrete installed library by display name.
				if (libraryLoader6 != null)
				{
					libraryLoader6.LoadPlaceholderLibrary("Standard", "Standard, * (System)", project.Handle, applicationGuid, Guid.Empty, false);
				}
				else
				{
					// With no placeholder support, a missing Standard library or one without a
					// version only produces a warning; project creation carries on without it.
					if (lib == null || lib.Version == null)
					{
						SystemInstances.Engine.MessageService.Warning(Resources.NoStandardLibraryInstalled);
					}
					else
					{
						libraryLoader.LoadLibrary(lib.DisplayName, project.Handle, applicationGuid, false);
					}
				}

				// Either CAN option creates one CAN device under the root device; a second device
				// is then placed under that CAN node, and CANopen wins when both options are set.
				if (wizardForm.CANopenOption || wizardForm.CANLocalDeviceOption)
				{
					// create CAN instance
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(15, "181015");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid canDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, "CAN", -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, canDeviceGuid);

						// create CANopen manager instances
						string min, max;
						// The version bounds are derived from the root device object and only
						// restrict the lookup of the CANopen description; the local-device lookup
						// does not use them.
						Helper.GetCANopenManagerMinMaxVersion(deviceObject, out min, out max);

						string deviceObjectInstanceName;
						if (wizardForm.CANopenOption)
						{
							// CANopen
							deviceDesc = Helper.GetDeviceDescription(16, "181016", min, max);
							deviceObjectInstanceName = "CANopen";
						}
						else
						{
							// CAN_Local_Device
							deviceDesc = Helper.GetDeviceDescription(17, "0000 0011");
							deviceObjectInstanceName = "CAN_Local_Device";
						}

						// If the second description is not found, the CAN node stays in the
						// project with no child under it.
						if (deviceDesc != null)
						{
							IObjectFactory deviceObjectFactory3 = (IObjectFactory)deviceObjectFactory;
							IDeviceObject deviceObject3 = (IDeviceObject)deviceObjectFactory3.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);

							// The instance name comes from the device description when it supplies
							// one, falling back to "CANopen" or "CAN_Local_Device".
							Guid canManagerDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, canDeviceGuid, Guid.NewGuid(), deviceObject3, GetDefaultInstanceName(deviceDesc, deviceObjectInstanceName), -1);
							deviceObjectFactory3.ObjectCreated(project.Handle, canManagerDeviceGuid);
						}
					}
				}

				// All optional devices from here on are added under the root device, not under the
				// PLC logic or application, and each is announced to the device factory after
				// being added.
				if (wizardForm.EtherCatOption)
				{
					// create EtherCAT_Master instances
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(64, "103D 0001");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid etherCatDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, "EtherCAT_Master", -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, etherCatDeviceGuid);
					}
				}

				if (wizardForm.IOLinkMasterOption)
				{
					// create IOLink-Master instances
					IDeviceDescription deviceDesc = null;
					// The IO-Link master description depends on the root device's id; for any id
					// other than the three listed, deviceDesc stays null and no master is added
					// even though the option was set.
					if (deviceId.Id == "103D 9C41")
					{
						deviceDesc = Helper.GetDeviceDescription(160, "103D 0007");
					}
					else
					{
						if (deviceId.Id == "103D 9C42" || deviceId.Id == "103D 9C4D")
						{
							deviceDesc = Helper.GetDeviceDescription(160, "103D 0004");
						}
					}
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid iOLinkDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, GetDefaultInstanceName(deviceDesc, "IO_Link_Master"), -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, iOLinkDeviceGuid);
					}
				}
				// Each remaining option follows the same pattern: look up one fixed device
				// description, and only if it is found create the device, add it under the root
				// device and notify the factory.
				if (wizardForm.IOLinkDeviceOption)
				{
					// create IOLink-Device instances
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(33200, "103D 10C0");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid iOLinkDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, GetDefaultInstanceName(deviceDesc, "IO_Link_Device"), -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, iOLinkDeviceGuid);
					}
				}
				if (wizardForm.CDPXIODeviceOption1)
				{
					// create CDPXIODevice instances
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(34001, "10A3 1000");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						// The fallback instance names for the two CDPX options and the serial
						// device come from localized resources rather than fixed strings.
						Guid cdpxioDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, GetDefaultInstanceName(deviceDesc, Resources.CDPXIODevice1), -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, cdpxioDeviceGuid);
					}
				}
				if (wizardForm.CDPXIODeviceOption2)
				{
					// create CDPXIODevice instances
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(34010, "10A3 1001");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid cdpxioDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, GetDefaultInstanceName(deviceDesc, Resources.CDPXIODevice2), -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, cdpxioDeviceGuid);
					}
				}
				if (wizardForm.GeneralPurposeSerialDeviceOption)
				{
					// create General Purpose Serial Device instances
					IDeviceDescription deviceDesc = Helper.GetDeviceDescription(33300, "103D 2006");
					if (deviceDesc != null)
					{
						IObjectFactory deviceObjectFactory2 = (IObjectFactory)deviceObjectFactory;

						IDeviceObject deviceObject2;
						{
							deviceObject2 = (IDeviceObject)deviceObjectFactory2.Create(deviceDesc.DeviceIdentification.Type.ToString(CultureInfo.InvariantCulture), deviceDesc.DeviceIdentification.Id, deviceDesc.DeviceIdentification.Version);
						}

						Guid serialDeviceGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, deviceGuid, Guid.NewGuid(), deviceObject2, GetDefaultInstanceName(deviceDesc, Resources.Encoder), -1);
						deviceObjectFactory2.ObjectCreated(project.Handle, serialDeviceGuid);
					}
				}


				// Reaching this point means the full tree was built; the using block disposes the
				// form on every return path, including the early one for non-programmable devices.
				return project;
			}
		}

		/// <summary>
		/// Get the instance name to use from device description or, if not possible, use given default name
		/// </summary>
		/// <param name="devDesc">Device Description to take default instance name from</param>
		/// <param name="defaultName">Default for instance name to use</param>
		/// <returns>Instance name to use</returns>
		private string GetDefaultInstanceName(IDeviceDescription devDesc, string defaultName)
		{
			// Only device info that implements IDeviceInfo2 can provide a default instance name;
			// both null and empty count as no name, so the given default is returned.
			IDeviceInfo2 devInfo = devDesc.DeviceInfo as IDeviceInfo2;
			if (devInfo != null && devInfo.DefaultInstanceName != null && devInfo.DefaultInstanceName != string.Empty)
			{
				return devInfo.DefaultInstanceName;
			}
			return defaultName;
		}

		/// <summary>
		/// If the target settings allow only one application and specify a fixed application name, that name is used,
		/// "Application" otherwise.
		/// </summary>
		/// <param name="deviceId">The device id as selected in the wizards first step</param>
		/// <returns>Application Name from target setting if specified, "Application" otherwise</returns>
		private string GetApplicationNameFromTargetSettings(IDeviceIdentification deviceId)
		{
			if (deviceId != null)
			{
				// Settings are looked up per device identification; a device with no target
				// settings falls through to the default name.
				_3S.CoDeSys.Core.TargetSettings.ITargetSettings settings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(deviceId);

				// The fixed name is honoured only when max_number_of_apps is exactly 1; a missing
				// key reads as -1, so for example a limit of 2 or no limit gives "Application", as
				// does a limit of 1 with an empty fixed_app_name.
				if (settings != null && settings.GetIntValue("runtime_features\\max_number_of_apps", -1) == 1)
				{
					string appName = settings.GetStringValue("runtime_features\\fixed_app_name", string.Empty);

					if (appName != string.Empty)
						return appName;
				}
			}
			return "Application";
		}

		#endregion

		#region IProjectWizardConfig Members

		/// <summary>
		/// Passed to the wizard form to restrict which catalogue devices can be picked.
		/// </summary>
		public IDeviceCatalogueFilter DeviceFilter{ get; set; }

		/// <summary>
		/// Used as the caption of the wizard form.
		/// </summary>
		public string Title{ get; set; }

		/// <summary>
		/// Passed to the wizard form as the device capability it is set up with.
		/// </summary>
		public IDeviceCapability DeviceCapability{ get; set; }

		#endregion
	}
}
