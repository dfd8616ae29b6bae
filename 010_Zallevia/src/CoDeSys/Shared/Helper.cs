/*
 * Static helpers for device handling in the CoDeSys project tree. The file holds type and id
 * constants for devices and communication channels, lookups in the device repository filtered by
 * version, walks up and down the object tree, and the rules for which sub devices a host connector
 * accepts. UpdateConnectorConstraints is the main caller. It turns a device into a "type/id" key,
 * picks a case by that key, derives versions from the root device's target settings, then writes
 * allow lists on host connectors and recurses into sub devices. The class keeps no state of its
 * own besides constants; everything else is read through the global SystemInstances and
 * ComponentManager objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.DeviceCommunicationEditor;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Engine;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using System.Text.RegularExpressions;
using Zallevia.CoDeSys.Management;
using _3S.CoDeSys.Core.TargetSettings;

namespace Zallevia.CoDeSys.Shared
{
    /// <summary>
    /// Every member is static, so the class is used only as a namespace for constants and
    /// functions.
    /// </summary>
    public class Helper
    {
        #region Device ids and types

        // Zallevia or CDPX device
        public const string ZalleviaId = "103D";                       // Zallevia GmbH
        /// <summary>
        /// IsZalleviaDevice compares this whole string, space included, as a prefix of a device id.
        /// ZalleviaId, by contrast, is only the first part of an id.
        /// </summary>
        public const string CDPXId = "10A3 0001";                   // CPX Diagnostic Profile Expansion

        /// <summary>
        /// Passed to ComponentManager.CreateInstance to get a new, empty device identification
        /// component, which the connector code then fills with type, id and version.
        /// </summary>
        public const string DEVICEIDENTIFICATION_GUID   = "{05ee0b98-6639-4276-bc32-b75578b819ef}";

        // Devices
        // 1x1 control
        public const string CECC_LK_ID        = "103D 9C41";        // CECCC-LK-RTE
        // 1x4 station and DLR modular
        public const string CECC_S_ID         = "103D 9C42";        // CECXC-S-M1-RTE"
        // 1x2 station
        public const string CECC_X_M1_MV_ID   = "103D 9C4D";        // CECXC-X-M1-MV-RTE"
        // Power manager for 4.0
        public const string PMC_ID            = "103D 9C46";        // Power_manager_CECC

        // Device communication channels
        // Modbus TCP Master
        public const int    MODBUS_TCPMASTER_TYPE  = 88;            // Modbus_TCPmaster
        /// <summary>
        /// Type and id together identify a device. The same id string can appear under different
        /// types, as MODBUS_TCPSLAVE_ID and ETHERNET_ID show, so the type must always be compared
        /// as well.
        /// </summary>
        public const string MODBUS_TCPMASTER_ID    = "0000 0003";

        // Modbus TCP Slave
        public const int    MODBUS_TCPSLAVE_TYPE   = 115;           // Modbus_TCPslave
        public const string MODBUS_TCPSLAVE_ID     = "0000 0002";

        // Ethernet/IP Adapter
        public const int    ETHERNET_IP_ADAPTER_TYPE = 120;         // EtherNetIP_Adapter
        public const string ETHERNET_IP_ADAPTER_ID   = "0000 1016";

        // Ethernet TCP/IP
        public const int    ETHERNET_TYPE          = 110;           // Ethernet
        /// <summary>
        /// Joined with type 110 in ETHERNET_COMBINED_ID to form the switch key "110/0000 0002" that
        /// UpdateConnectorConstraints uses for the Ethernet case.
        /// </summary>
        public const string ETHERNET_ID            = "0000 0002";

        // Include Modbus TCP Master and Ethernet TCP/IP
        public const string ETHERNET_COMBINED_ID   = "110/" + ETHERNET_ID;

        // CAN Bus 
        public const int    CAN_TYPE               = 15;            // Common.CANbus
        /// <summary>
        /// UpdateConnectorConstraints matches this id under the literal type prefix "15/", which
        /// equals CAN_TYPE.
        /// </summary>
        public const string CAN_ID                 = "181015";

        // CANopen Manager
        public const int    CANOPEN_MANAGER_TYPE   = 16;            // Common.CANopen 
        /// <summary>
        /// Matched under the literal prefix "16/", which equals CANOPEN_MANAGER_TYPE. The CAN case
        /// also uses this id to collect CANopen Manager descriptions from the repository.
        /// </summary>
        public const string CANOPEN_MANAGER_ID     = "181016";

        // CAN Local Device
        public const int    CAN_LOCAL_DEVICE_TYPE  = 17;            // Common.CAN_local_device
        public const string CAN_LOCAL_DEVICE_ID    = "0000 0011";

        // IO-Link Master
        public const int    IOLINK_MASTER_TYPE     = 160;           //Common.Generic_IOLink_V1_0
        public const string IOLINK_MASTER_1_ID     = "103D 0004";   //IO-Link master 1-Port
        public const string IOLINK_MASTER_4_ID     = "103D 0007";   //IO-Link master 4-Port 

        // CPX IO-Link Device
        public const int    IOLINK_DEVICE_TYPE     = 33200;         // Common.Generic_IOLink_Device
        public const string IOLINK_DEVICE_ID       = "103D 10C0";

        // CDPX IO Devices
        public const int    CDPX_IO_DEVICE_TYPE1   = 34001;         // DTM-less Zallevia - CDPX IO-link device
        public const string CDPX_IO_DEVICE_ID1     = "10A3 1000";
        public const int    CDPX_IO_DEVICE_TYPE2   = 34010;         // DTM-less Zallevia - CDPX Generic Event IO-link device
        public const string CDPX_IO_DEVICE_ID2     = "10A3 1001";

        // GeneralPurposeSerial
        public const int    GENERALPURPOSESERIAL_DEVICE_TYPE = 33300;
        public const string GENERALPURPOSESERIAL_DEVICE_ID   = "103D 2006";

        // CPX C-Bus master
        public const int    CBUS_MASTER_DEVICE_TYPE    = 33201;
        public const string CBUS_MASTER_DEVICE_ID      = "103D 13959210";

        // EtherCAT Master
        public const int    ETHERCAT_MASTER_TYPE   = 64;
        public const string ETHERCAT_MASTER_ID     = "103D 0001";
        #endregion
        #region Common Helpers
        /// <summary>
        /// Returns the device only when exactly one node is selected in the primary project and its
        /// object type implements IDeviceObject. No project, no selection, several selected nodes
        /// or a non-device node all give null.
        /// </summary>
        public static IDeviceObject GetSelectedDevice()
        {
            IDeviceObject deviceObject = null;

            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                ISVNode[] selection = SystemInstances.Engine.Projects.PrimaryProject.SelectedSVNodes;
                if (selection != null && selection.Length == 1)
                {
                    IMetaObjectStub metaObject = selection[0].GetMetaObjectStub();
                    if (typeof(IDeviceObject).IsAssignableFrom(metaObject.ObjectType))
                    {
                        // Opens the object for reading through the object manager, using the
                        // stub's project handle and GUID.
                        deviceObject = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(metaObject.ProjectHandle, metaObject.ObjectGuid).Object;
                    }
                }
            }

            return deviceObject;
        }

        /// <summary>
        /// Returns the device communication page only when the frame's active view is an editor
        /// view and the front editor is a device editor frame. In every other case the result is
        /// null.
        /// </summary>
        public static IDeviceCommunicationEditor GetActiveCommunicationEditor()
        {
            IDeviceCommunicationEditor communicationEditor = null;
            try
            {
                // Any exception raised while reading the frame or editor state is caught below, so
                // the caller gets null instead of an exception.
                if (SystemInstances.Engine.Frame != null && SystemInstances.Engine.Frame.ActiveView is _3S.CoDeSys.Core.Views.IEditorView)
                {
                    _3S.CoDeSys.Core.Views.IEditorView activeEditorView = SystemInstances.Engine.Frame.EditorViewInFront;
                    if (activeEditorView != null && activeEditorView.Editor is _3S.CoDeSys.DeviceEditor.IEditorFrameBase)
                        communicationEditor = ((_3S.CoDeSys.DeviceEditor.IEditorFrameBase)activeEditorView.Editor).GetActiveEditorPage() as IDeviceCommunicationEditor;
                }
            }
            catch
            {
            }

            return communicationEditor;
        }

        /// <summary>
        /// Recursively removes every PictureBox below the given control. The return value is how
        /// far the caller's loop index must move: 0 after a removal, because the next sibling has
        /// shifted into the same index, and 1 otherwise.
        /// </summary>
        public static int RemovePictureBox(System.Windows.Forms.Control control)
        {
            // A PictureBox without a parent cannot be detached. It falls through and returns 1,
            // and its own children are searched instead.
            if (control is System.Windows.Forms.PictureBox && control.Parent != null)
            {
                control.Parent.Controls.Remove(control);
                return 0;
            }

            if (control != null)
                for (int i = 0; i < control.Controls.Count; i += RemovePictureBox(control.Controls[i]))
                {
                }
            return 1;
        }

        /// <summary>
        /// Depth-first search for the first control whose runtime type full name equals
        /// fullTypeName. The control itself is checked first, then its children in index order. A
        /// maxDepth of -1 removes the depth limit.
        /// </summary>
        public static System.Windows.Forms.Control FindControl(System.Windows.Forms.Control control, string fullTypeName, int depth, int maxDepth)
        {
            System.Windows.Forms.Control foundControl = null;
            // Matching uses the exact full type name, so a control of a derived type does not
            // match.
            if (control.GetType().FullName == fullTypeName)
            {
                foundControl = control;
            }

            // Recursive call to find the control
            if (depth <= maxDepth || maxDepth == -1)
            {
                // The loop body is empty. Each step stores the recursive result, and the loop
                // condition stops as soon as a match is found. If the control itself matched, the
                // children are never visited.
                for (int i = 0; foundControl == null && i < control.Controls.Count; foundControl = FindControl(control.Controls[i], fullTypeName, depth+1, maxDepth), i++)
                {
                }
            }

            return foundControl;
        }
        #endregion
        #region DeviceRepository Helpers

        /// <summary>
        /// Same as the three-argument overload with no version filter, so it returns the highest
        /// version of the type and id.
        /// </summary>
        public static IDeviceDescription GetDeviceDescription(int type, string id)
        {
            return GetDeviceDescription(type, id, null);
        }

        /// <summary>
        /// Get the greatest version of the device that fits given the version spezification
        /// </summary>
        public static IDeviceDescription GetDeviceDescription(int type, string id, string version)
        {
            // The device repository is fetched from the component manager on each call, and
            // GetAllDevices is walked linearly.
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

            // Iterate over all devices and find the first/highest matching device
            IDeviceDescription devDesc = null;
            foreach (IDeviceDescription dd in deviceRepository.GetAllDevices())
            {
                if (dd.DeviceIdentification.Type == type && dd.DeviceIdentification.Id == id)
                {
                    if (version == null || dd.DeviceIdentification.Version == version || dd.DeviceIdentification.Version.StartsWith(version + "."))
                    {
                        if (devDesc == null || new Version(dd.DeviceIdentification.Version) > new Version(devDesc.DeviceIdentification.Version))
                        {
                            devDesc = dd;
                        }
                    }
                }
            }
            // Null when no repository entry matches the type, id and version filter.
            return devDesc;
        }

        /// <summary>
        /// Get the greatest device version of the device that fits into the given minVersion and maxVersion range
        /// </summary>
        public static IDeviceDescription GetDeviceDescription(int type, string id, string minVersion, string maxVersion)
        {
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

            // Iterate over all devices and find the first/highest matching device
            IDeviceDescription devDesc = null;
            foreach (IDeviceDescription dd in deviceRepository.GetAllDevices())
            {
                if (dd.DeviceIdentification.Type == type && dd.DeviceIdentification.Id == id)
                {
                    // The bounds are parsed again for every matching entry. A bound that
                    // System.Version cannot parse throws only when at least one entry matches the
                    // type and id.
                    Version minVersionObject = minVersion != null ? new Version(minVersion) : null;
                    Version maxVersionObject = maxVersion != null ? new Version(maxVersion) : null;
                    Version devDescVersion = new Version(dd.DeviceIdentification.Version);

                    if (minVersionObject == null || devDescVersion >= minVersionObject)
                    {
                        if (maxVersionObject == null || devDescVersion <= maxVersionObject)
                        {
                            if (devDesc == null || new Version(dd.DeviceIdentification.Version) > new Version(devDesc.DeviceIdentification.Version))
                            {
                                devDesc = dd;
                            }
                        }
                    }
                }
            }
            return devDesc;
        }

        /// <summary>
        /// Uses the same inclusive range filter as the overload above, but returns every match in
        /// repository order, unsorted. The result is an empty array when nothing fits.
        /// </summary>
        public static IDeviceDescription[] GetDeviceDescriptions(int type, string id, string minVersion, string maxVersion)
        {
            IDeviceRepository deviceRepository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

            // Iterate over all devices
            List<IDeviceDescription> devDescs = new List<IDeviceDescription>();
            foreach (IDeviceDescription dd in deviceRepository.GetAllDevices())
            {
                if (dd.DeviceIdentification.Type == type && dd.DeviceIdentification.Id == id)
                {
                    Version minVersionObject = minVersion != null ? new Version(minVersion) : null;
                    Version maxVersionObject = maxVersion != null ? new Version(maxVersion) : null;
                    Version devDescVersion = new Version(dd.DeviceIdentification.Version);

                    if (minVersionObject == null || devDescVersion >= minVersionObject)
                    {
                        if (maxVersionObject == null || devDescVersion <= maxVersionObject)
                        {
                            devDescs.Add(dd);
                        }
                    }
                }
            }

            return devDescs.ToArray();
        }

        public static string GetMajorMinorPatchRuntimeVersion(IDeviceObject rootDevice)
        {
            // Get runtime version
            ITargetSettings settings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(rootDevice.DeviceIdentification);
            // Null when the device has no target settings or the setting is absent. The method
            // then returns null, and the device lookup treats null as "any version".
            string runtimeVersion = settings != null ? settings.GetStringValue("runtime_identification\\version", null) : null;
            Version runtimeVersionObject = runtimeVersion != null ? new Version(runtimeVersion) : null;

            // Get runtime major minor patch version
            string runtimeMajorMinorPatchVersion = null;
            if (runtimeVersionObject != null)
            {
                // The three parts are joined with dots in the shape that the prefix match in
                // GetDeviceDescription expects.
                runtimeMajorMinorPatchVersion = runtimeVersionObject.Major.ToString() +
                                    "." +
                                    runtimeVersionObject.Minor.ToString() +
                                    "." +
                                    runtimeVersionObject.Build.ToString();
            }
            return runtimeMajorMinorPatchVersion;

        }

        #endregion
        #region Device/SubDevice Helpers

        /// <summary>
        /// A null device gives false. Otherwise the device id must start with ZalleviaId ("103D")
        /// or with the full CDPXId string.
        /// </summary>
        public static bool IsZalleviaDevice(IDeviceObject deviceObject)
        {
            return deviceObject != null && (deviceObject.DeviceIdentification.Id.StartsWith(ZalleviaId) || deviceObject.DeviceIdentification.Id.StartsWith(CDPXId));
        }

        /// <summary>
        /// Resolves the topmost device stub from GetRootDeviceMetaObject and opens that object for
        /// reading. It returns null when there is no device on the path.
        /// </summary>
        public static IDeviceObject GetRootDevice(IMetaObjectStub current)
        {
            IMetaObjectStub deviceObject = GetRootDeviceMetaObject(current);

            // Get Device
            return deviceObject != null ? SystemInstances.ObjectMgr.GetObjectToRead(deviceObject.ProjectHandle, deviceObject.ObjectGuid).Object as IDeviceObject : null;
        }

        /// <summary>
        /// Walks from the stub up to the top of the tree and overwrites the result with each device
        /// it meets. The last device seen, which is the highest device ancestor, is returned. The
        /// start stub counts if it is itself a device.
        /// </summary>
        public static IMetaObjectStub GetRootDeviceMetaObject(IMetaObjectStub current)
        {
            IMetaObjectStub deviceObject = typeof(IDeviceObject).IsAssignableFrom(current.ObjectType) ? current : null;

            // The walk ends at the first stub whose parent GUID is Guid.Empty. Intermediate
            // non-device objects are passed over without stopping the walk.
            while (current.ParentObjectGuid != Guid.Empty)
            {
                current = SystemInstances.ObjectMgr.GetMetaObjectStub(current.ProjectHandle, current.ParentObjectGuid);
                if (typeof(IDeviceObject).IsAssignableFrom(current.ObjectType)) deviceObject = current;
            }

            return deviceObject;
        }

        /// <summary>
        /// Derives the allowed CANopen Manager version range from the root device's CANopenStack
        /// placeholder library setting. Both outputs stay null, meaning unbounded, when the setting
        /// or a version number in it is missing.
        /// </summary>
        public static void GetCANopenManagerMinMaxVersion(IDeviceObject rootDevice, out string minVersion, out string maxVersion)
        {
            // Get CANopen Manager placeholder library version
            ITargetSettings settings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(rootDevice.DeviceIdentification);
            // Both outputs start as null, so every early exit below leaves the range open.
            string canopenStackLibraryVersion = settings != null ? settings.GetStringValue("library-management\\placeholder-libraries\\3S CANopenStack", null) : null;

            minVersion = null;
            maxVersion = null;

            if (canopenStackLibraryVersion != null)
            {
                // Find first occourence of version number in the string of type x.x.x.x
                string versionString = Regex.Match(canopenStackLibraryVersion, @"\d+(\.\d+)+").Value;

                if (versionString != string.Empty)
                {
                    Version canopenStackLibraryVersionObject = new Version(versionString);

                    if (canopenStackLibraryVersionObject < new Version("3.5.1.0"))
                    {
                        // No new CANopen Manager devices for 3.5.0.x
                        minVersion = "3.5.0.0";
                        maxVersion = "3.5.0.99";
                    }
                    else
                    {
                        // Only V3.5.1.x available
                        minVersion = "3.5.1.0";
                    }
                }

            }

        }

        #endregion
        #region DeviceIdentification Helpers

        /// <summary>
        /// Builds the "type/id" key, with the type written in invariant culture, for example
        /// "110/0000 0002". The switch in UpdateConnectorConstraints compares against keys in this
        /// form.
        /// </summary>
        public static string GetDeviceKey(IDeviceIdentification deviceIdentification)
        {
            return deviceIdentification.Type.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                   "/" +
                   deviceIdentification.Id;
        }

        public static string GetUniqueDeviceKey(IDeviceIdentification deviceIdentification)
        {
            return GetDeviceKey(deviceIdentification) +
                   "/" +
                   deviceIdentification.Version;
        }
        #endregion

        // PGU-427 Sub devices must be compatible to the root device.
        #region RootDevice and SubDevice IDs
        public delegate void RemoveUnsupportedDevicesDelegate(int projectHandle, IDeviceObject deviceObject);
        /// <summary>
        /// Recursively deletes sub devices whose type and id are not in the AllowOnlyDevices list
        /// of a matching host connector on their parent. Version is not part of the check. Sub
        /// devices that are kept are searched the same way for nested sub devices, and removed ones
        /// are not searched.
        /// </summary>
        public static void RemoveUnsupportedDevices(int projectHandle, IDeviceObject deviceObject)
        {
            foreach (Guid subObjectIdent in deviceObject.MetaObject.SubObjectGuids)
            {
                IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, subObjectIdent);

                // Sub objects that are not devices are skipped and not searched further.
                if (typeof(IDeviceObject).IsAssignableFrom(metaObjStub.ObjectType))
                {
                    // Get sub device
                    IDeviceObject subDevice = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, subObjectIdent).Object;

                    // Check if sub device is allowd
                    bool foundRootDeviceConnector = false;
                    foreach (IConnector deviceConnector in deviceObject.Connectors)
                    {
                        // Only host connectors of the IConnector8 kind are checked. A null or
                        // empty AllowOnlyDevices list places no limit, so the next connector is
                        // checked instead.
                        if (deviceConnector is IConnector8 && ((IConnector)deviceConnector).ConnectorRole == ConnectorRole.Host)
                        {
                            IDeviceIdentification[] allowedSubDevices = ((IConnector8)deviceConnector).AllowOnlyDevices;
                            if (allowedSubDevices == null || allowedSubDevices.Length == 0) continue;
                            // A list applies only when the sub device has a target connector on
                            // the same interface as this host connector.
                            if (subDevice.Connectors.Cast<IConnector>().Any(subDeviceConnector => subDeviceConnector.ConnectorRole == ConnectorRole.Target
                                                                                               && subDeviceConnector.Interface == deviceConnector.Interface))
                            { 
                                // The flag is true when no allowed entry has both the sub device's
                                // type and id, which means the sub device must be removed. The
                                // loop breaks as soon as one connector sets the flag.
                                foundRootDeviceConnector =  allowedSubDevices.All(allowedSubDevice => allowedSubDevice.Type != subDevice.DeviceIdentification.Type || allowedSubDevice.Id != subDevice.DeviceIdentification.Id);
                            }
                        }
                        if (foundRootDeviceConnector) break;
                    }

                    if (foundRootDeviceConnector)
                    {
                        // Remove sub device
                        try
                        {
                            // Any exception thrown by the removal is swallowed, and the loop goes
                            // on with the next sub object.
                            SystemInstances.ObjectMgr.RemoveObject(projectHandle, subObjectIdent);
                        }
                        catch
                        {
                            /* Don't care */
                        }
                    }
                    else
                    {
                        // Recursive call for nested sub devices
                        RemoveUnsupportedDevices(projectHandle, subDevice);
                    }

                }
            }
        }
        #endregion

        #region ConnectorConstraints

        /// <summary>
        /// Rewrites the AllowOnlyDevices lists on host connectors of deviceObject and then recurses
        /// into all of its sub objects. Nothing happens unless both devices are non-null and the
        /// change type is AdditionalInformationChanged, SubDevicesChanged or Unknown.
        /// </summary>
        public static void UpdateConnectorConstraints(IDeviceObject rootDevice, IDeviceManagement rootManagement, IDeviceObject deviceObject, ChangeType changeType)
        {
            if (rootDevice != null && deviceObject != null)
            {
                if (changeType == ChangeType.AdditionalInformationChanged ||
                    changeType == ChangeType.SubDevicesChanged ||
                    changeType == ChangeType.Unknown)
                {
                    // Adapt allowed sub devices on connecotrs
                    string subDeviceType = GetDeviceKey(deviceObject.DeviceIdentification);

                    // Update connector constraints
                    IDeviceManagement1 deviceManagement1 = rootManagement as IDeviceManagement1;
                    IDeviceManagement2 deviceManagement2 = rootManagement as IDeviceManagement2;

                    // The IDeviceManagement2 query, which also takes the root device, is
                    // preferred. IDeviceManagement1 is used next, and an empty list when the
                    // management object implements neither.
                    IList<IDeviceIdentification> allowedDevs1 = deviceManagement2 == null ? (deviceManagement1 == null ? new List<IDeviceIdentification>() : deviceManagement1.GetAllowedDevices(deviceObject.DeviceIdentification)) : deviceManagement2.GetAllowedDevices(rootDevice.DeviceIdentification, deviceObject.DeviceIdentification);

                    switch (subDeviceType)
                    {
                        // The CAN bus case. Each IConnector8 host connector on "Common.CANbus"
                        // gets a list made of CANopen Manager versions within the range taken from
                        // the root's library setting, plus the management's allowed devices.
                        case "15/" + Shared.Helper.CAN_ID:
                            {
                                foreach (IConnector deviceConnector in deviceObject.Connectors)
                                {
                                    if (deviceConnector.ConnectorRole == ConnectorRole.Host && deviceConnector.Interface == "Common.CANbus")
                                    {
                                        if (deviceConnector is IConnector8)
                                        {
                                            Shared.Connector connector = new Shared.Connector((IConnector8)deviceConnector);
                                            string minVersion;
                                            string maxVersion;

                                            GetCANopenManagerMinMaxVersion(rootDevice, out minVersion, out maxVersion);

                                            IDeviceDescription[] canOpenManagerDevices = GetDeviceDescriptions(Shared.Helper.CANOPEN_MANAGER_TYPE, Shared.Helper.CANOPEN_MANAGER_ID, minVersion, maxVersion);
                                            Dictionary<string, IDeviceIdentification> allowedDevs2 = new Dictionary<string, IDeviceIdentification>();
                                            foreach (IDeviceDescription device in canOpenManagerDevices)
                                            {
                                                // A new identification is built for each repository
                                                // version. Keying by unique key means two entries
                                                // with the same type, id and version collapse into
                                                // one.
                                                IDeviceIdentification devId = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(Shared.Helper.DEVICEIDENTIFICATION_GUID))) { Type = Shared.Helper.CANOPEN_MANAGER_TYPE, Id = Shared.Helper.CANOPEN_MANAGER_ID, Version = device.DeviceIdentification.Version }.Obj;
                                                allowedDevs2[Shared.Helper.GetUniqueDeviceKey(devId)] = devId;

                                            }

                                            // Management entries are added after the repository
                                            // entries, so an entry with the same unique key
                                            // replaces the earlier one.
                                            foreach (IDeviceIdentification devIdent in allowedDevs1)
                                            {
                                                IDeviceIdentification devId = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(Shared.Helper.DEVICEIDENTIFICATION_GUID))) { Type = devIdent.Type, Id = devIdent.Id, Version = devIdent.Version }.Obj;
                                                allowedDevs2[Shared.Helper.GetUniqueDeviceKey(devId)] = devId;
                                            }

                                            // The list is assigned through the Shared.Connector
                                            // wrapper around the IConnector8 connector, and it
                                            // replaces whatever list the connector had before.
                                            connector.AllowOnlyDevices = allowedDevs2.Values.ToArray();
                                        }
                                    }
                                }
                                break;
                            }
                        // The CANopen Manager case runs only for AdditionalInformationChanged and
                        // SubDevicesChanged, not for Unknown.
                        case "16/" + Shared.Helper.CANOPEN_MANAGER_ID:
                            {
                                if (changeType == ChangeType.AdditionalInformationChanged ||
                                changeType == ChangeType.SubDevicesChanged)
                                {
                                    foreach (IConnector connector in deviceObject.Connectors)
                                    {
                                        if (connector.Interface == "Common.CANbus")
                                        {
                                            // Sets six host parameters of the connector to fixed
                                            // values. Each is looked up by numeric id and set only
                                            // if present.
                                            IParameter baudrateParam = connector.HostParameterSet.GetParameter(278L);
                                            if (baudrateParam != null) baudrateParam.Value = "FALSE";

                                            IParameter baudrateAutoParam = connector.HostParameterSet.GetParameter(281L);
                                            if (baudrateAutoParam != null) baudrateAutoParam.Value = "TRUE";

                                            IParameter baudrateIndexParam = connector.HostParameterSet.GetParameter(279L);
                                            if (baudrateIndexParam != null) baudrateIndexParam.Value = "0";

                                            IParameter timingPresetParam = connector.HostParameterSet.GetParameter(273L);
                                            if (timingPresetParam != null) timingPresetParam.Value = "FALSE";

                                            IParameter samplePointsParam = connector.HostParameterSet.GetParameter(256L);
                                            if (samplePointsParam != null) samplePointsParam.Value = "8000";

                                            IParameter arbitraryBitRateParam = connector.HostParameterSet.GetParameter(259L);
                                            if (arbitraryBitRateParam != null) arbitraryBitRateParam.Value = "0";
                                            // Only the first connector on the "Common.CANbus"
                                            // interface is changed, whatever its role.
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        // Matches only type 110 with ETHERNET_ID. Host connectors on
                        // "Common.Ethernet" get the Modbus TCP master and slave entries plus the
                        // management's allowed devices.
                        case ETHERNET_COMBINED_ID:
                            {

                                foreach (IConnector deviceConnector in deviceObject.Connectors)
                                {
                                    if (deviceConnector.ConnectorRole == ConnectorRole.Host && deviceConnector.Interface == "Common.Ethernet")
                                    {
                                        if (deviceConnector is IConnector8)
                                        {
                                            Shared.Connector connector = new Shared.Connector((IConnector8)deviceConnector);
                                            Dictionary<string, IDeviceIdentification> allowedDevs2 = new Dictionary<string, IDeviceIdentification>();

                                            // Add ethernet-default devices
                                            DeviceIdentification did = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(Shared.Helper.DEVICEIDENTIFICATION_GUID)));
                                            // The Modbus version is the highest one whose version
                                            // is the root runtime's major.minor.patch or starts
                                            // with it and a dot.
                                            // When none matches, or the runtime version is
                                            // unknown, the version stays unset while type and id
                                            // are still set.
                                            IDeviceDescription dd = GetDeviceDescription(Shared.Helper.MODBUS_TCPMASTER_TYPE, Shared.Helper.MODBUS_TCPMASTER_ID, GetMajorMinorPatchRuntimeVersion(rootDevice));
                                            // Type and id are assigned after the lookup, so they
                                            // are set even when the version is not.
                                            if (dd != null) { did.Version = dd.DeviceIdentification.Version; }
                                            did.Type = Shared.Helper.MODBUS_TCPMASTER_TYPE;
                                            did.Id = Shared.Helper.MODBUS_TCPMASTER_ID;

                                            DeviceIdentification did_slave = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(Shared.Helper.DEVICEIDENTIFICATION_GUID)));

                                            // The slave entry follows the same rule as the master:
                                            // the highest version matching the runtime's
                                            // major.minor.patch, or no version when none matches.
                                            did_slave.Type = Shared.Helper.MODBUS_TCPSLAVE_TYPE;
                                            did_slave.Id = Shared.Helper.MODBUS_TCPSLAVE_ID;
                                            dd = GetDeviceDescription(Shared.Helper.MODBUS_TCPSLAVE_TYPE, Shared.Helper.MODBUS_TCPSLAVE_ID, GetMajorMinorPatchRuntimeVersion(rootDevice));
                                            if (dd != null) { did_slave.Version = dd.DeviceIdentification.Version; }

                                            // Master and slave have different types, so their
                                            // unique keys differ and both entries are kept.
                                            allowedDevs2[Shared.Helper.GetUniqueDeviceKey(did.Obj)] = did.Obj;
                                            allowedDevs2[Shared.Helper.GetUniqueDeviceKey(did_slave.Obj)] = did_slave.Obj;

                                            // Add allowed ethernet devices
                                            foreach (IDeviceIdentification devIdent in allowedDevs1)
                                            {
                                                IDeviceIdentification devId = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(Shared.Helper.DEVICEIDENTIFICATION_GUID))) { Type = devIdent.Type, Id = devIdent.Id, Version = devIdent.Version }.Obj;
                                                // The key is computed from the source
                                                // identification. Since devId copies its type, id
                                                // and version, this gives the same key, and
                                                // duplicates of the master or slave entries
                                                // overwrite them.
                                                allowedDevs2[Shared.Helper.GetUniqueDeviceKey(devIdent)] = devId;
                                            }

                                            // Master and slave come first in the array, followed
                                            // by the management entries in insertion order.
                                            connector.AllowOnlyDevices = allowedDevs2.Values.ToArray();

                                        }
                                    }
                                }
                                break;
                            }
                    }

                    // Process sub devices
                    foreach (IMetaObject subDevice in (from subObjectId in deviceObject.MetaObject.SubObjectGuids
                                                       select SystemInstances.ObjectMgr.GetObjectToRead(deviceObject.MetaObject.ProjectHandle, subObjectId)))
                    {
                        // Sub objects that are not devices become null through the "as" cast, and
                        // the null check at the top of the recursive call stops there. Device sub
                        // objects receive the same root, management and change type.
                        UpdateConnectorConstraints(rootDevice, rootManagement, subDevice.Object as IDeviceObject, changeType);
                    }
                }
            }
        }
        #endregion
    }


}
