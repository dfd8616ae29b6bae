/*
 * Static helpers for a device-tree plugin: they find the selected device and the active
 * communication editor page, search WinForms control trees, pick device descriptions from the
 * device repository by type, ID and version, and walk the project object tree. Keys of the form
 * "type/id" and "type/id/version" link the ID constants to the switch in
 * UpdateConnectorConstraints. That method and RemoveUnsupportedDevices each recurse over a
 * device's sub-objects. The first writes AllowOnlyDevices lists onto host connectors and presets
 * some CAN connector parameters. The second deletes child devices that a parent host connector
 * does not allow. Version strings are compared through System.Version, so each version read must
 * parse.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceCommunicationEditor;
using _3S.CoDeSys.DeviceObject;

using Zallevia.CoDeSys.Management;

namespace Zallevia.CoDeSys.Shared
{
    /// <summary>
    /// Holds only static members and constants; nothing keeps state between calls.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// ID prefixes that IsZalleviaDevice tests with StartsWith against a device
        /// identification's Id.
        /// </summary>
        public const string ZalleviaId = "103D";
        public const string CDPXId = "10A3 0001";
      
        /// <summary>
        /// Component GUID passed to ComponentManager.CreateInstance whenever a new identification
        /// object is built before its Type, Id and Version are filled in.
        /// </summary>
        public const string DEVICEIDENTIFICATION_GUID = "{05ee0b98-6639-4276-bc32-b75578b819ef}";
      
        // General
        public const string CECC_LK_ID = "103D 9C41";
        public const string CECC_S_ID = "103D 9C42";
        public const string CECC_X_M1_MV_ID = "103D 9C4D";
        public const string PMC_ID = "103D 9C46";
        /// <summary>
        /// Each *_TYPE and *_ID pair must equal DeviceIdentification.Type and Id exactly.
        /// GetDeviceKey joins them as "type/id", so CAN_TYPE 15 and CAN_ID give "15/181015", the
        /// key of the CAN case in UpdateConnectorConstraints. ETHERNET_COMBINED_ID is ETHERNET_TYPE
        /// and ETHERNET_ID already joined that way.
        /// </summary>
        public const int MODBUS_TCPMASTER_TYPE = 88;
        public const string MODBUS_TCPMASTER_ID = "0000 0003";
        public const int MODBUS_TCPSLAVE_TYPE = 115;
        public const string MODBUS_TCPSLAVE_ID = "0000 0002"; 
        public const int ETHERNET_IP_ADAPTER_TYPE = 120;
        public const string ETHERNET_IP_ADAPTER_ID = "0000 1016";
        public const int ETHERNET_TYPE = 110;
        public const string ETHERNET_ID = "0000 0002";
        public const int CAN_TYPE = 15;
        public const string CAN_ID = "181015";
        
        // CANopen
        public const int CANOPEN_MANAGER_TYPE = 16;
        public const string CANOPEN_MANAGER_ID = "181016";
        public const int CAN_LOCAL_DEVICE_TYPE = 17;
        public const string CAN_LOCAL_DEVICE_ID = "0000 0011";
        
        // IOLink
        public const int IOLINK_MASTER_TYPE = 160;
        public const string IOLINK_MASTER_1_ID = "103D 0004"; 
        public const string IOLINK_MASTER_4_ID = "103D 0007";
        public const int IOLINK_DEVICE_TYPE = 33200;
        public const string IOLINK_DEVICE_ID = "103D 10C0";

        // CDPX Device
        public const int CDPX_IO_DEVICE_TYPE1 = 34001;
        public const string CDPX_IO_DEVICE_ID1 = "10A3 1000";

        public const int CDPX_IO_DEVICE_TYPE2 = 34010;
        public const string CDPX_IO_DEVICE_ID2 = "10A3 1001";

        public const int GENERALPURPOSESERIAL_DEVICE_TYPE = 33300;
        public const string GENERALPURPOSESERIAL_DEVICE_ID = "103D 2006";

        // CBUS Device
        public const int CBUS_MASTER_DEVICE_TYPE = 33201;
        public const string CBUS_MASTER_DEVICE_ID = "103D 13959210";

        // EtherCat
        public const int ETHERCAT_MASTER_TYPE = 64;
        public const string ETHERCAT_MASTER_ID = "103D 0001";

        //CECC-LK EtherCat
        public const string ETHERNET_COMBINED_ID = "110/0000 0002";

        /// <summary>
        /// The signature matches RemoveUnsupportedDevices, so that method can be passed wherever
        /// this delegate is expected.
        /// </summary>
        public delegate void RemoveUnsupportedDevicesDelegate(int projectHandle, IDeviceObject deviceObject);

        /// <summary>
        /// Returns the primary project's selected device object, read through GetObjectToRead. It
        /// returns null when there is no primary project, when zero or more than one node is
        /// selected, or when the single selected node is not a device.
        /// </summary>
        public static IDeviceObject GetSelectedDevice()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                ISVNode[] svNodeArray = SystemInstances.Engine.Projects.PrimaryProject.SelectedSVNodes;
                if (svNodeArray != null && svNodeArray.Length == 1)
                {
                    IMetaObjectStub tempObjectStub = svNodeArray[0].GetMetaObjectStub();

                    // The stub's type is checked before the object is loaded, so non-device nodes
                    // are never read.
                    if (typeof(IDeviceObject).IsAssignableFrom(tempObjectStub.ObjectType))
                    {
                        IMetaObject tempMetaObject = SystemInstances.ObjectMgr.GetObjectToRead(tempObjectStub.ProjectHandle,
                            tempObjectStub.ObjectGuid);

                        return (IDeviceObject)tempMetaObject.Object;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the page in front of the device editor when that page is a communication editor
        /// page, otherwise null. Any exception during the lookup is swallowed and also yields null.
        /// </summary>
        public static IDeviceCommunicationEditor GetActiveCommunicationEditor()
        {
            try
            {
                if (SystemInstances.Engine.Frame != null && 
                    SystemInstances.Engine.Frame.ActiveView is IEditorView)
                {
                    // The guard tests ActiveView, but the editor is taken from EditorViewInFront,
                    // which is therefore checked for null again.
                    IEditorView activeView = SystemInstances.Engine.Frame.EditorViewInFront;
                    if (activeView != null && activeView.Editor is _3S.CoDeSys.DeviceEditor.IEditorFrameBase)
                    {
                        IDeviceCommunicationEditor tempCommunicationEditor =
                            ((_3S.CoDeSys.DeviceEditor.IEditorFrameBase)activeView.Editor).GetActiveEditorPage() as IDeviceCommunicationEditor;
                        return tempCommunicationEditor;
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Removes every PictureBox in the tree below the given control, and the control itself,
        /// depth first. The return value is how far the caller's loop index moves. It is 0 when the
        /// control was removed, because the next sibling then shifts into the same index, and 1
        /// otherwise. Example: with children [Label, PictureBox, Button], at i=1 the PictureBox is
        /// removed and returns 0, so i stays 1 and the Button, now at index 1, is visited next. A
        /// null control returns 1 and changes nothing.
        /// </summary>
        public static int RemovePictureBox(Control control)
        {
            if (control is PictureBox && control.Parent != null)
            {
                control.Parent.Controls.Remove(control);
                return 0;
            }

            if (control != null)
            {
                // The loop body is empty; all the work happens in the increment expression, which
                // recurses and steps by the returned 0 or 1.
                for (int i = 0; i < control.Controls.Count; i += RemovePictureBox(control.Controls[i])) ;
            }

            return 1;
        }

        /// <summary>
        /// Depth-first search for the first control whose runtime type full name equals
        /// fullTypeName, starting with the control itself. Children are searched while depth &lt;=
        /// maxDepth, or without limit when maxDepth is -1, and each level passes depth + 1.
        /// Example: with depth 0 and maxDepth 1, the children and grandchildren are tested, but the
        /// grandchildren's children are not. Returns null when nothing matches. The control must
        /// not be null.
        /// </summary>
        public static Control FindControl(Control control, string fullTypeName, int depth, int maxDepth)
        {
            Control tempControl = null;

            if (control.GetType().FullName == fullTypeName)
            {
                tempControl = control;
            }

            if ((depth <= maxDepth) || (maxDepth == -1))
            {
                // The loop stops at the first match, so the control itself wins over any child,
                // and earlier children win over later ones.
                for (int i = 0; (tempControl == null) && (i < control.Controls.Count); i++)
                {
                    tempControl = FindControl(control.Controls[i], fullTypeName, depth + 1, maxDepth);
                }
            }

            return tempControl;
        }

        /// <summary>
        /// Same as the three-argument overload with no version filter, so the highest version with
        /// this type and ID is returned.
        /// </summary>
        public static IDeviceDescription GetDeviceDescription(int type, string id)
        {
            return GetDeviceDescription(type, id, null);
        }
        public static IDeviceDescription GetDeviceDescription(int type, string id,string version)
        {
            // The repository is fetched from the component manager by interface full name on every
            // call.
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.
                GetSystemInstance(typeof(IDeviceRepository).FullName);

            IDeviceDescription toReturn = null;

            foreach (IDeviceDescription deviceDescription in deviceRepository.GetAllDevices())
            {
                if (deviceDescription.DeviceIdentification.Type == type &&
                    deviceDescription.DeviceIdentification.Id == id)
                {
                    if (version == null || deviceDescription.DeviceIdentification.Version == version || deviceDescription.DeviceIdentification.Version.StartsWith(version + "."))
                    { 
                        // Keeps the higher version; when versions are equal, the first one found
                        // stays.
                        if (toReturn == null ||
                            new Version(deviceDescription.DeviceIdentification.Version) >
                            new Version(toReturn.DeviceIdentification.Version))
                        {
                            toReturn = deviceDescription;
                        }
                    }
                }
            }
            return toReturn;
        }
        public static IDeviceDescription GetDeviceDescription(int type, string id, string minVersion, string maxVersion)
        {
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.
                GetSystemInstance(typeof(IDeviceRepository).FullName);

            IDeviceDescription toReturn = null;

            foreach (IDeviceDescription deviceDescription in deviceRepository.GetAllDevices())
            {
                if (deviceDescription.DeviceIdentification.Type == type &&
                    deviceDescription.DeviceIdentification.Id == id)
                {
                    // The bounds are parsed again for each description whose type and ID match, so
                    // an unparsable bound throws only once such a description is found.
                    Version minVersionParsed = (minVersion != null) ? new Version(minVersion) : null;
                    Version maxVersionParsed = (maxVersion != null) ? new Version(maxVersion) : null;
                    Version actDeviceDescriptionVersion = new Version(deviceDescription.DeviceIdentification.Version);

                    if ((minVersionParsed == null || actDeviceDescriptionVersion >= minVersionParsed) &&
                        (maxVersionParsed == null || actDeviceDescriptionVersion <= maxVersionParsed))
                    {
                        if (toReturn == null ||
                            new Version(deviceDescription.DeviceIdentification.Version) >
                            new Version(toReturn.DeviceIdentification.Version))
                        {
                            toReturn = deviceDescription;
                        }
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Uses the same inclusive range filter as above, but returns every matching description in
        /// repository order, unsorted, and an empty array when none match.
        /// </summary>
        public static IDeviceDescription[] GetDeviceDescriptions(int type, string id, string minVersion, string maxVersion)
        {
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.
                GetSystemInstance(typeof(IDeviceRepository).FullName);

            List<IDeviceDescription> toReturn = new List<IDeviceDescription>();

            foreach (IDeviceDescription deviceDescription in deviceRepository.GetAllDevices())
            {
                if (deviceDescription.DeviceIdentification.Type == type &&
                    deviceDescription.DeviceIdentification.Id == id)
                {
                    Version minVersionParsed = (minVersion != null) ? new Version(minVersion) : null;
                    Version maxVersionParsed = (maxVersion != null) ? new Version(maxVersion) : null;
                    Version actDeviceDescriptionVersion = new Version(deviceDescription.DeviceIdentification.Version);

                    if ((minVersionParsed == null || actDeviceDescriptionVersion >= minVersionParsed) &&
                        (maxVersionParsed == null || actDeviceDescriptionVersion <= maxVersionParsed))
                    {
                        toReturn.Add(deviceDescription);
                    }
                }
            }
            return toReturn.ToArray();
        }

        public static string GetMajorMinorPatchRuntimeVersion(IDeviceObject rootDevice)
        {
            ITargetSettings targetSettings = SystemInstances.TargetSettingsMgr.Settings.
              GetTargetSettingsById(rootDevice.DeviceIdentification);

            string runtimeVersionString = targetSettings?.GetStringValue("runtime_identification\\version", null);
            Version runtimeVersion = (runtimeVersionString != null) ? new Version(runtimeVersionString) : null;
            return (runtimeVersion != null) ? string.Format("{0}.{1}.{2}",runtimeVersion.Major,runtimeVersion.Minor,runtimeVersion.Build) : null;
        }

        /// <summary>
        /// Determines if the given device object is a zallevia device
        /// </summary>
        /// <param name="deviceObject">The device object</param>
        /// <returns>true if the given device object is a zallevia device, otherwise false</returns>
        public static bool IsZalleviaDevice(IDeviceObject deviceObject)
        {
            // Only the Id prefix is tested; Type and Version play no part.
            return deviceObject != null && 
                (deviceObject.DeviceIdentification.Id.StartsWith(ZalleviaId) || deviceObject.DeviceIdentification.Id.StartsWith(CDPXId));
        }

        /// <summary>
        /// Returns the root device (master) for a given meta object stub.
        /// </summary>
        /// <param name="current">The meta object stub for which you want to know the root device (master).</param>
        /// <returns>The root device (master).</returns>
        public static IDeviceObject GetRootDevice(IMetaObjectStub current)
        {
            IMetaObjectStub rootDeviceMetaObject = GetRootDeviceMetaObject(current);
            // The stub is loaded for reading, and the as-cast gives null if the loaded object is
            // not a device.
            return rootDeviceMetaObject == null ? null : 
                SystemInstances.ObjectMgr.GetObjectToRead(rootDeviceMetaObject.ProjectHandle, rootDeviceMetaObject.ObjectGuid).Object as IDeviceObject;
        }

        /// <summary>
        /// Returns the root device (master) for a given meta object stub.
        /// </summary>
        /// <param name="current">The meta object stub for which you want to know the root device (master).</param>
        /// <returns>The root device (master).</returns>
        public static IMetaObjectStub GetRootDeviceMetaObject(IMetaObjectStub current)
        {
            // Follows parent GUIDs up to the top of the tree and keeps the last device stub seen.
            // The result is therefore the top-most device ancestor, which may be current itself,
            // or null when neither current nor any ancestor is a device.
            IMetaObjectStub getRootDevice = typeof(IDeviceObject).IsAssignableFrom(current.ObjectType) ? current : null;

            while (current.ParentObjectGuid != Guid.Empty)
            {
                current = SystemInstances.ObjectMgr.GetMetaObjectStub(current.ProjectHandle, current.ParentObjectGuid);
                if (
                typeof(IDeviceObject).IsAssignableFrom(current.ObjectType))
                {
                    getRootDevice = current;
                }
            }
            return getRootDevice;
        }

        public static void GetCANopenManagerMinMaxVersion(IDeviceObject rootDevice, out string minVersion, out string maxVersion)
        {
            string minVersionForw3SCanOpenStackWith152Firmware = "3.5.1.0";
            string maxVersionFor3SCanOpenStackWith150Firmwhare = "3.5.0.99";

            ITargetSettings targetSettings = SystemInstances.TargetSettingsMgr.Settings.
              GetTargetSettingsById(rootDevice.DeviceIdentification);

            string libManaVersion = targetSettings?.GetStringValue(
                "library-management\\placeholder-libraries\\3S CANopenStack", null);

            minVersion = null;
            maxVersion = null;

            if (libManaVersion != null)
            {
                // Keeps only the first dotted number, so text around it is dropped. The pattern
                // needs at least one dot, so a bare "3" yields an empty string.
                string libManaVersionCleared = Regex.Match(libManaVersion, @"\d+(\.\d+)+").Value;
                if (libManaVersionCleared != string.Empty)
                {
                    if (new Version(libManaVersionCleared) < new Version(minVersionForw3SCanOpenStackWith152Firmware))
                    {
                        minVersion = "3.5.0.0";
                        maxVersion = maxVersionFor3SCanOpenStackWith150Firmwhare;
                    }
                    else
                    {
                        minVersion = minVersionForw3SCanOpenStackWith152Firmware;
                    }
                }
            }
        }

        /// <summary>
        /// Builds "type/id" with the type formatted in invariant culture, so the key matches the
        /// string cases of the switch in UpdateConnectorConstraints. Example: type 16 with
        /// CANOPEN_MANAGER_ID gives "16/181016".
        /// </summary>
        public static string GetDeviceKey(IDeviceIdentification deviceIdentification)
        {
            return (deviceIdentification.Type.ToString(CultureInfo.InvariantCulture) + '/' +
                deviceIdentification.Id);
        }

        public static string GetUniqueDeviceKey(IDeviceIdentification deviceIdentification)
        {
            return (GetDeviceKey(deviceIdentification) + '/' + deviceIdentification.Version);
        }

        /// <summary>
        /// For each direct child device, checks every host connector of the parent that has a
        /// non-empty AllowOnlyDevices list. The child is removed when it has a device-role
        /// connector on the same interface and its type and ID, ignoring version, are missing from
        /// that list. Checking stops at the first connector that decides removal. Children that
        /// stay are processed the same way recursively, and the subtree of a removed child is not
        /// visited.
        /// </summary>
        public static void RemoveUnsupportedDevices(int projectHandle, IDeviceObject deviceObject)
        {
            foreach (Guid subDeviceGuid in deviceObject.MetaObject.SubObjectGuids)
            {
                IMetaObjectStub subDeviceMetaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, subDeviceGuid);
                if (typeof(IDeviceObject).IsAssignableFrom(subDeviceMetaObject.ObjectType))
                {
                    IDeviceObject subDevice = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, subDeviceGuid).Object;
                    bool removeSubDevice = false;
                    foreach (IConnector deviceConnector in deviceObject.Connectors)
                    {
                        IConnector8 deviceConnector8 = deviceConnector as IConnector8;
                        if (deviceConnector8 != null &&
                            deviceConnector8.ConnectorRole == ConnectorRole.Host)
                        {
                            IDeviceIdentification[] allowedSubDevices = deviceConnector8.AllowOnlyDevices;
                            // Host connectors without a restriction list are skipped and never
                            // cause removal.
                            if (allowedSubDevices == null || allowedSubDevices.Length == 0) continue;
                            IEnumerable<IConnector> subDeviceConnectors = subDevice.Connectors.Cast<IConnector>();
                            if (subDeviceConnectors.Any(subDeviceConnector => subDeviceConnector.ConnectorRole == ConnectorRole.Device &&
                                                                            subDeviceConnector.Interface == deviceConnector.Interface))
                            {
                                // True only when no allowed entry has both the child's type and
                                // the child's ID.
                                removeSubDevice = allowedSubDevices.All(allowedSubDevice => allowedSubDevice.Type != subDevice.DeviceIdentification.Type ||
                                                                                            allowedSubDevice.Id != subDevice.DeviceIdentification.Id);
                            }
                        }
                        if (removeSubDevice) break;
                    }
                    if (removeSubDevice)
                    {
                        // A failed removal is ignored; the child then stays in the project but is
                        // not searched further.
                        try
                        {
                            SystemInstances.ObjectMgr.RemoveObject(projectHandle, subDeviceGuid);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        RemoveUnsupportedDevices(projectHandle, subDevice);
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to calculate and set AllowOnlyDevices constraints based on the current
        /// RootDevice IDeviceObject and IDeviceManagement.
        /// The method is typically called at the beginning (after full project load),
        /// whenever a device is inserted or removed from the project and when a device version is changed.
        /// </summary>
        /// <param name="rootDevice">the rootDevice IDeviceObject</param>
        /// <param name="deviceObject">the device for which to calculate and set the AllowOnlyDevices constraints</param>
        /// <param name="changeType">the change type for which this method is called</param>
        public static void UpdateConnectorConstraints(IDeviceObject rootDevice, IDeviceManagement rootManagement,
            IDeviceObject deviceObject, ChangeType changeType)
        {
            // Null inputs end the call. This also ends the recursion for sub-objects that are not
            // devices, because the Select at the end yields null for them.
            if (rootDevice == null || deviceObject == null) return;
            //Only when devices changes parameter (upgrade/downgrde are possible, to not override user changes
            //the constraints have be set only for adding and version changes of devices
            switch (changeType)
            {
                // Add, VersionChanged and Remove continue; every other change type returns with
                // nothing changed.
                case ChangeType.Add:
                case ChangeType.VersionChanged:
                case ChangeType.Remove:
                    break;
                default:
                    return;
            }
            // The "type/id" key selects one of the three cases below. Devices with any other key
            // get no constraints here, but their sub-devices are still visited.
            string deviceKey = GetDeviceKey(deviceObject.DeviceIdentification);
            //first try IDeviceManagement2, then IDeviceManagement1
            IDeviceManagement1 deviceManagement1 = rootManagement as IDeviceManagement1;
            IDeviceManagement2 deviceManagement2 = rootManagement as IDeviceManagement2;

            IList<IDeviceIdentification> allowedSubDevices = null;
            // The second management interface also receives the root device identification. With
            // neither interface the allowed list is empty, so only the built-in entries below are
            // set.
            if (deviceManagement2 != null)
            {
                allowedSubDevices = deviceManagement2.GetAllowedDevices(rootDevice.DeviceIdentification, deviceObject.DeviceIdentification);
            }
            else if (deviceManagement1 != null)
            {
                allowedSubDevices = deviceManagement1.GetAllowedDevices(deviceObject.DeviceIdentification);
            }
            else
            {
                allowedSubDevices = new List<IDeviceIdentification>();
            }

            switch (deviceKey)
            {
                // CAN
                case ("15/" + CAN_ID):
                    // Every host connector on the CAN bus interface gets one list. It holds each
                    // CANopen manager description inside the version range from
                    // GetCANopenManagerMinMaxVersion, plus each device the management allows.
                    foreach (IConnector deviceConnector in deviceObject.Connectors)
                    {
                        if ((deviceConnector.ConnectorRole == ConnectorRole.Host) && (deviceConnector.Interface == "Common.CANbus"))
                        {
                            IConnector8 deviceConnector8 = deviceConnector as IConnector8;
                            if (deviceConnector8 != null)
                            {
                                Connector zalleviaConnector = new Connector(deviceConnector8);

                                //Get min/max CANManager version based on the used 3S CanOpen version
                                string minVersion, maxVersion;
                                GetCANopenManagerMinMaxVersion(rootDevice, out minVersion, out maxVersion);
                                IDeviceDescription[] canOpenManagerDescription = Helper.GetDeviceDescriptions
                                    (Helper.CANOPEN_MANAGER_TYPE, Helper.CANOPEN_MANAGER_ID, minVersion, maxVersion);

                                // Keyed by type, ID and version, so an allowed device equal to a
                                // manager entry overwrites that entry instead of duplicating it.
                                Dictionary<string, IDeviceIdentification> deviceAllowedForCAN = 
                                    new Dictionary<string, IDeviceIdentification>();

                                //Add all available CANOpenManagers
                                foreach (IDeviceDescription actCanOpenManagerDescription in canOpenManagerDescription)
                                {
                                    // Each entry is a new identification object created through
                                    // the component GUID and then filled in; Obj yields its
                                    // IDeviceIdentification.
                                    IDeviceIdentification deviceIdentificationCanOpenManager = new DeviceIdentification(
                                        (IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(
                                            Helper.DEVICEIDENTIFICATION_GUID)))
                                    {
                                        Type = Helper.CANOPEN_MANAGER_TYPE,
                                        Id = Helper.CANOPEN_MANAGER_ID,
                                        Version = actCanOpenManagerDescription.DeviceIdentification.Version
                                    }.Obj;
                                    deviceAllowedForCAN[Helper.GetUniqueDeviceKey(deviceIdentificationCanOpenManager)] = deviceIdentificationCanOpenManager;
                                }


                                //Add all which are allowed by device management
                                foreach(IDeviceIdentification allowedSubDevice in allowedSubDevices)
                                {
                                    IDeviceIdentification deviceIdentification = new DeviceIdentification(
                                        (IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(
                                            Helper.DEVICEIDENTIFICATION_GUID)))
                                    {
                                        Type = allowedSubDevice.Type,
                                        Id = allowedSubDevice.Id,
                                        Version = allowedSubDevice.Version
                                    }.Obj;
                                    deviceAllowedForCAN[Helper.GetUniqueDeviceKey(deviceIdentification)] = deviceIdentification;
                                }

                                // The built list replaces the connector's AllowOnlyDevices,
                                // written through Connector.
                                zalleviaConnector.AllowOnlyDevices = deviceAllowedForCAN.Values.ToArray();
                            }
                        }
                    }
                    break;

                // CANopen Manager
                case ("16/" + CANOPEN_MANAGER_ID):
                    //Hack because of defect "FLR-1889": Only right before a device is added (Classic, undo, yet not redo),
                    //the Interface parameters for speed etc. for CAN bus must be setted, as they will be automatically be reset by CoDeSys
                    //after calling the devices add, which would result in "one shot" actions on the device which can
                    //not be fixed via documentations
                    if (changeType == ChangeType.Add || changeType == ChangeType.VersionChanged)
                    {
                        // Runs only on Add and VersionChanged, so on Remove this case leaves the
                        // parameters untouched. Only the first connector with the CAN bus
                        // interface, of any role, is changed, because the loop breaks after it.
                        foreach (IConnector subDeviceConnector in deviceObject.Connectors)
                        {
                            if (subDeviceConnector.Interface == "Common.CANbus")
                            {
                                // Each parameter is looked up by numeric ID and set only if
                                // present, so a device lacking one of them still gets the others.
                                IParameter parameter = subDeviceConnector.HostParameterSet.GetParameter(278L); //use_nmt_master
                                if (parameter != null) parameter.Value = "FALSE";
                                parameter = subDeviceConnector.HostParameterSet.GetParameter(281L); //use_node_modifiers
                                if (parameter != null) parameter.Value = "TRUE";
                                parameter = subDeviceConnector.HostParameterSet.GetParameter(279L); //use_reboot
                                if (parameter != null) parameter.Value = "0";
                                parameter = subDeviceConnector.HostParameterSet.GetParameter(273L); //boot_active
                                if (parameter != null) parameter.Value = "FALSE";
                                parameter = subDeviceConnector.HostParameterSet.GetParameter(256L); //bitrate
                                if (parameter != null) parameter.Value = "8000";
                                parameter = subDeviceConnector.HostParameterSet.GetParameter(259L); //sdo_retries
                                if (parameter != null) parameter.Value = "0";
                                break;
                            }
                        }
                    }
                    break;

                // Ethernet
                case ETHERNET_COMBINED_ID:
                    // Host connectors on the Ethernet interface get the Modbus TCP master and
                    // slave identifications plus every device the management allows.
                    foreach (IConnector deviceConnector in deviceObject.Connectors)
                    {
                        if (deviceConnector.ConnectorRole == ConnectorRole.Host && deviceConnector.Interface == "Common.Ethernet")
                        {
                            IConnector8 deviceConnector8 = deviceConnector as IConnector8;
                            if (deviceConnector8 != null)
                            {
                                Connector zalleviaConnector = new Connector(deviceConnector8);
                                Dictionary<string, IDeviceIdentification> deviceAllowedForCAN =
                                    new Dictionary<string, IDeviceIdentification>();

                                //Add both, because they contain both the same interface type
                                DeviceIdentification deviceIdentificationMMaster = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(
                                    new Guid(Helper.DEVICEIDENTIFICATION_GUID)));
                                // The version is the highest repository version starting with the
                                // root runtime's major.minor.patch. If no description matches, the
                                // new identification keeps the Version it was created with.
                                IDeviceDescription deviceModbusMasterDescription =  Helper.GetDeviceDescription(
                                    Helper.MODBUS_TCPMASTER_TYPE, Helper.MODBUS_TCPMASTER_ID,Helper.GetMajorMinorPatchRuntimeVersion(rootDevice));
                                if(deviceModbusMasterDescription!=null)
                                {
                                    deviceIdentificationMMaster.Version= deviceModbusMasterDescription.DeviceIdentification.Version;
                                }
                                // Type and Id are set even when no description was found.
                                deviceIdentificationMMaster.Type = MODBUS_TCPMASTER_TYPE;
                                deviceIdentificationMMaster.Id = MODBUS_TCPMASTER_ID;

                                DeviceIdentification deviceIdentificationMSlave = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(
                                    new Guid(Helper.DEVICEIDENTIFICATION_GUID)));
                                deviceIdentificationMSlave.Type = MODBUS_TCPSLAVE_TYPE;
                                deviceIdentificationMSlave.Id = Helper.MODBUS_TCPSLAVE_ID;
                                deviceModbusMasterDescription = Helper.GetDeviceDescription(
                                   Helper.MODBUS_TCPSLAVE_TYPE, Helper.MODBUS_TCPSLAVE_ID,Helper.GetMajorMinorPatchRuntimeVersion(rootDevice));
                                if (deviceModbusMasterDescription != null)
                                {
                                    deviceIdentificationMSlave.Version = deviceModbusMasterDescription.DeviceIdentification.Version;
                                }

                                deviceAllowedForCAN[Helper.GetUniqueDeviceKey(deviceIdentificationMMaster.Obj)] = deviceIdentificationMMaster.Obj;
                                deviceAllowedForCAN[Helper.GetUniqueDeviceKey(deviceIdentificationMSlave.Obj)] = deviceIdentificationMSlave.Obj;

                                // An allowed device with the same type, ID and version as the
                                // master or slave entry replaces that entry.
                                foreach (IDeviceIdentification deviceIdentification in allowedSubDevices)
                                { 
                                    IDeviceIdentification toaddDeviceIdentification = new DeviceIdentification(
                                        (IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(
                                            Helper.DEVICEIDENTIFICATION_GUID)))
                                    {
                                        Type = deviceIdentification.Type,
                                        Id = deviceIdentification.Id,
                                        Version = deviceIdentification.Version
                                    }.Obj;
                                    // The key comes from the source identification, which carries
                                    // the same type, ID and version as the copy that is stored.
                                    deviceAllowedForCAN[Helper.GetUniqueDeviceKey(deviceIdentification)] = toaddDeviceIdentification;
                                }
                                zalleviaConnector.AllowOnlyDevices = deviceAllowedForCAN.Values.ToArray();
                            }
                        }
                    }
                    break;
            }

            // Then visits every direct sub-object with the same root and change type, so the whole
            // subtree below deviceObject is processed. Sub-objects that are not devices arrive as
            // null and return at once.
            foreach (IDeviceObject subDevice in deviceObject.MetaObject.SubObjectGuids.Select(subObjectId =>
                     SystemInstances.ObjectMgr.GetObjectToRead(deviceObject.MetaObject.ProjectHandle, subObjectId).Object as IDeviceObject))
            {
                UpdateConnectorConstraints(rootDevice, rootManagement, subDevice, changeType);
            }
        }
    }
}
