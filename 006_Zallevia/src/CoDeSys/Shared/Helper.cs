using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using _3S.CoDeSys.DeviceCommunicationEditor;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.PackageManagement;

namespace Zallevia.CoDeSys.Shared
{
    /// <summary>
    /// Api helper class for all Zallevia.CDPX PLC plugins
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Delegate with the signature of RemoveUnsupportedDevices
        /// </summary>
        /// <param name="projectHandle"></param>
        /// <param name="deviceObject"></param>
        public delegate void RemoveUnsupportedDevicesDelegate(int projectHandle, IDeviceObject deviceObject);

        /// <summary>
        /// Zallevia Id in CODESYS
        /// </summary>
        public const string ZalleviaId = "103D";

        /// <summary>
        /// CPX-E CDPX Common Id in CODESYS
        /// </summary>
        public const string CDPXId = "10A3 0001";

        /// <summary>
        /// Device identification guid
        /// </summary>
        public const string DEVICEIDENTIFICATION_GUID = "{05ee0b98-6639-4276-bc32-b75578b819ef}";

        /// <summary>
        /// CECC-LK Id in CODESYS
        /// </summary>
        public const string CECC_LK_ID = "103D 9C41";

        /// <summary>
        /// CECC-S Id in CODESYS
        /// </summary>
        public const string CECC_S_ID = "103D 9C42";
        
        /// <summary>
        /// CECC-X-M1-MV Id in CODESYS
        /// </summary>
        public const string CECC_X_M1_MV_ID = "103D 9C4D";
     
        /// <summary>
        /// PMC Id in CODESYS
        /// </summary>
        public const string PMC_ID = "103D 9C46";

        /// <summary>
        /// Modbus Tcp master type in CODESYS
        /// </summary>
        public const int MODBUS_TCPMASTER_TYPE = 88;

        /// <summary>
        /// Modbus Tcp master id in CODESYS
        /// </summary>
        public const string MODBUS_TCPMASTER_ID = "0000 0003";

        /// <summary>
        /// Modbus Tcp slave type in CODESYS
        /// </summary>
        public const int MODBUS_TCPSLAVE_TYPE = 115;

        /// <summary>
        /// Modbus Tcp slave id in CODESYS
        /// </summary>
        public const string MODBUS_TCPSLAVE_ID = "0000 0002";

        /// <summary>
        /// Ethernet IP adapter type in CODESYS
        /// </summary>
        public const int ETHERNET_IP_ADAPTER_TYPE = 120;

        /// <summary>
        /// Ethernet IP adapter id in CODESYS
        /// </summary>
        public const string ETHERNET_IP_ADAPTER_ID = "0000 1016";

        /// <summary>
        /// Ethernet interface type
        /// </summary>
        public const int ETHERNET_TYPE = 110;

        /// <summary>
        /// Ethernet interface ID
        /// </summary>
        public const string ETHERNET_ID = "0000 0002";

        /// <summary>
        /// CAN Interface type
        /// </summary>
        public const int CAN_TYPE = 15;

        /// <summary>
        /// CAN Interface ID
        /// </summary>
        public const string CAN_ID = "181015";

        /// <summary>
        /// CANopen Manager type
        /// </summary>
        public const int CANOPEN_MANAGER_TYPE = 16;

        /// <summary>
        /// CANopen Manager ID
        /// </summary>
        public const string CANOPEN_MANAGER_ID = "181016";

        /// <summary>
        /// CANopen-Local_Device type
        /// </summary>
        public const int CAN_LOCAL_DEVICE_TYPE = 17;

        /// <summary>
        /// CANopen-Local_Device ID
        /// </summary>
        public const string CAN_LOCAL_DEVICE_ID = "0000 0011";

        /// <summary>
        /// IoLink Master type in CODESYS
        /// </summary>
        public const int IOLINK_MASTER_TYPE = 160;

        /// <summary>
        /// IoLink Master 1 port id in CODESYS
        /// </summary>
        public const string IOLINK_MASTER_1_ID = "103D 0004";

        /// <summary>
        /// IoLink Master 4 port id in CODESYS
        /// </summary>
        public const string IOLINK_MASTER_4_ID = "103D 0007";

        /// <summary>
        /// CPX IoLink device type in CODESYS
        /// </summary>
        public const int IOLINK_DEVICE_TYPE = 33200;

        /// <summary>
        /// CPX IoLink device id in CODESYS
        /// </summary>
        public const string IOLINK_DEVICE_ID = "103D 10C0";

        /// <summary>
        /// CPX-E CDPX IO device type 1 in CODESYS
        /// </summary>
        public const int CDPX_IO_DEVICE_TYPE1 = 34001;

        /// <summary>
        /// CPX-E CDPX IO device id 1 in CODESYS
        /// </summary>
        public const string CDPX_IO_DEVICE_ID1 = "10A3 1000";

        /// <summary>
        /// CPX-E CDPX IO device type 2 in CODESYS
        /// </summary>
        public const int CDPX_IO_DEVICE_TYPE2 = 34010;

        /// <summary>
        /// CPX-E CDPX IO device id 2 in CODESYS
        /// </summary>
        public const string CDPX_IO_DEVICE_ID2 = "10A3 1001";

        /// <summary>
        /// CPX-E Generalpurpos serial device type in CODESYS
        /// </summary>
        public const int GENERALPURPOSESERIAL_DEVICE_TYPE = 33300;

        /// <summary>
        /// CPX-E Generalpurpose serial device id in CODESYS
        /// </summary>
        public const string GENERALPURPOSESERIAL_DEVICE_ID = "103D 2006";

        /// <summary>
        /// CBUS master type
        /// </summary>
        public const int CBUS_MASTER_DEVICE_TYPE = 33201;

        /// <summary>
        /// CBUS master id
        /// </summary>
        public const string CBUS_MASTER_DEVICE_ID = "103D 13959210";

        /// <summary>
        /// EtherCAT Master type
        /// </summary>
        public const int ETHERCAT_MASTER_TYPE = 64;

        /// <summary>
        /// EtherCAT Master id, the same as encoded in _Device_Ethercat.xml 
        /// </summary>
        public const string ETHERCAT_MASTER_ID = "103D 0001";

        /// <summary>
        /// Ethernet interface type + id as used in _TargetSettings_*.xml
        /// </summary>
        public const string ETHERNET_COMBINED_ID = "110/0000 0002";

        /// <summary>
        /// SBRDQ device type in CODESYS
        /// </summary>
        public const int SBRDQ_DEVICE_TYPE = 34500;

        /// <summary>
        /// SBRDQ device id in CODESYS
        /// </summary>
        public const string SBRDQ_DEVICE_ID = "103D 0001";

        /// <summary>
        /// CECC-LK-S_EP-M1 device type in CODESYS
        /// </summary>
        public const int CPX_E_CEC_M1_EP_TYPE = 4102;

        /// <summary>
        /// CECC-LK-S_EP-M1 device id in CODESYS
        /// </summary>
        public const string CPX_E_CEC_M1_EP_ID = "103D 9C52";

        /// <summary>
        /// CPX-E-CEC-M1-PN device type in CODESYS
        /// </summary>
        public const int CPX_E_CEC_M1_PN_TYPE = 4102;

        /// <summary>
        /// CPX-E-CEC-M1-PN device id in CODESYS
        /// </summary>
        public const string CPX_E_CEC_M1_PN_ID = "103D 9C50";

        /// <summary>
        /// CPX-E-CEC-LK-M1 device type in CODESYS
        /// </summary>
        public const int CPX_E_CEC_M1_TYPE = 4102;

        /// <summary>
        /// CPX-E-CEC-LK-M1 device id in CODESYS
        /// </summary>
        public const string CPX_E_CEC_M1_ID = "103D 9C56";

        /// <summary>
        /// Guid of the package manager, which is required by all methods about packaggemanagemt
        /// </summary>
        private const string PACKAGE_MANAGER_GUID = "{ec45d9ad-b9b5-43dd-b51a-4e4edc1c54bd}";

        /// <summary>
        /// A project might contain multiple root devices, but the one selected one will be returned.
        /// </summary>
        /// <returns></returns>
        public static IDeviceObject GetSelectedDevice()
        {
            // Without an open primary project there is no selection to read, so null is returned
            // before anything is touched.
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return null;

            var selectedNodes = SystemInstances.Engine.Projects.PrimaryProject.SelectedSVNodes;
            // Exactly one selected node is required. No selection or several selected nodes both
            // give null, so a multi-selection never picks one device at random.
            if (selectedNodes == null || selectedNodes.Length != 1)
                return null;

            // The stub's type is checked before the object is loaded, so non-device nodes are
            // rejected without being read.
            var stub = selectedNodes[0].GetMetaObjectStub();
            if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
                return (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object;
            return null;
        }

        /// <summary>
        /// Gets the EtherCAT master in a given project 
        /// </summary>
        /// <returns></returns>
        public static IDeviceObject16 GetEtherCatMaster(int projectHandle)
        {
            // This returns null when the object manager is not an IObjectManager8, when no node
            // matches, or when the match is not an IDeviceObject16. Both Id and Type must match,
            // because the same Id string "103D 0001" is also used by SBRDQ_DEVICE_ID with a
            // different type. Only the first match in node order is returned.
            return (SystemInstances.ObjectMgr as IObjectManager8)?.GetProjectStructure(projectHandle)?
                                                                  .GetAllNodes().Where(t => typeof(IDeviceObject).IsAssignableFrom(t.ObjectType))
                                                                  .FirstOrDefault(t => (t.GetObject(false) as IDeviceObject)?.DeviceIdentification.Id == ETHERCAT_MASTER_ID
                                                                                    && (t.GetObject(false) as IDeviceObject)?.DeviceIdentification.Type == ETHERCAT_MASTER_TYPE
                                                                                 )?.GetObject(false) as IDeviceObject16;
        }

        /// <summary>
        /// Get IDeviceCommunicationEditor instance
        /// </summary>
        /// <returns></returns>
        public static IDeviceCommunicationEditor GetActiveCommunicationEditor()
        {
            // Any exception while probing the frame or editor is swallowed and turns into a null
            // result. Callers must therefore treat null as "no communication editor in front" and
            // not as an error.
            try
            {
                // The active view must be an editor view before the front editor view is read.
                // Otherwise the front view could belong to a different kind of window.
                if (SystemInstances.Engine.Frame != null && SystemInstances.Engine.Frame.ActiveView is IEditorView)
                {
                    IEditorView editorView = SystemInstances.Engine.Frame.EditorViewInFront;
                    if (editorView != null && editorView.Editor is IEditorFrameBase editorFrameBase)
                    {
                        return editorFrameBase.GetActiveEditorPage() as IDeviceCommunicationEditor;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Removes all PictureBoxes
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static int RemovePictureBox(Control control)
        {
            // A PictureBox is only removed when it has a parent to remove it from. A parentless
            // PictureBox falls through and its own children are walked instead.
            if (control is PictureBox && control.Parent != null)
            {
                control.Parent.Controls.Remove(control);
                // Returning 0 tells the caller's loop not to advance its index. The removal
                // shifted the next sibling into the current slot. Example: with children [Label,
                // PictureBox, Button], removing index 1 moves the Button to index 1, and the 0
                // step makes sure the Button is still visited.
                return 0;
            }
            if (control != null)
            {
                // The recursive return value is the loop step. It is 1 when the child stayed and 0
                // when it was removed, so every remaining child is visited exactly once.
                for (int i = 0; i < control.Controls.Count; i += Helper.RemovePictureBox(control.Controls[i]))
                {
                }
            }
            return 1;
        }

        /// <summary>
        /// Tries to find a child control with matching type name, if not found returns null.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="fullTypeName"></param>
        /// <param name="depth"></param>
        /// <param name="maxDepth"></param>
        /// <returns></returns>
        public static Control FindControl(Control control, string fullTypeName, int depth, int maxDepth)
        {
            Control result = null;
            // The match uses the full type name, so controls from other assemblies can be found
            // without referencing their types. The control passed in can itself be the result.
            if (control.GetType().FullName == fullTypeName)
            {
                result = control;
            }
            // A maxDepth of -1 means unlimited depth. Otherwise children are still searched while
            // depth is less than or equal to maxDepth, so with depth 0 and maxDepth 1 controls
            // down to depth 2 are compared.
            if (depth <= maxDepth || maxDepth == -1)
            {
                // The loop condition stops as soon as a result is found, so the first match in
                // depth-first order wins. The assignment in the iterator runs before i is
                // incremented.
                for (int i = 0; result == null && i < control.Controls.Count; result = FindControl(control.Controls[i], fullTypeName, depth + 1, maxDepth), i++)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Get the latest device description based on type and id
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static IDeviceDescription GetDeviceDescription(int type, string id)
        {
            // A null version means no version filter; the highest available version of this type
            // and id is returned.
            return GetDeviceDescription(type, id, (string)null);
        }

        /// <summary>
        /// Get the latest device description based on type, id and version
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static IDeviceDescription GetDeviceDescription(int type, string id, string version)
        {
            // The device repository is looked up on every call, so each call sees the currently
            // installed catalogue.
            var deviceRepo = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceDescription retDescription = null;
            foreach (IDeviceDescription description in deviceRepo.GetAllDevices())
            {
                if (description.DeviceIdentification.Type == type && description.DeviceIdentification.Id == id)
                {
                    if (version == null || description.DeviceIdentification.Version == version || description.DeviceIdentification.Version.StartsWith(version + "."))
                    {
                        if (retDescription == null || new Version(description.DeviceIdentification.Version) > new Version(retDescription.DeviceIdentification.Version))
                            retDescription = description;
                    }
                }
            }
            return retDescription;
        }

        /// <summary>
        /// Get the latest device description based on type, id and the minimal and maximal version
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="minVersion"></param>
        /// <param name="maxVersion"></param>
        /// <returns></returns>
        public static IDeviceDescription GetDeviceDescription(int type, string id, string minVersion, string maxVersion)
        {
            var deviceRepo = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceDescription retDescription = null;
            foreach (IDeviceDescription description in deviceRepo.GetAllDevices())
            {
                if (description.DeviceIdentification.Type == type && description.DeviceIdentification.Id == id)
                {
                    // Both bounds are inclusive, and a null bound leaves that side open. A
                    // malformed bound string throws as soon as the first matching type and id is
                    // found.
                    Version MinVer = minVersion != null ? new Version(minVersion) : null;
                    Version MaxVer = maxVersion != null ? new Version(maxVersion) : null;
                    Version currentVersion = new Version(description.DeviceIdentification.Version);

                    if ((MinVer == null || currentVersion >= MinVer)
                     && (MaxVer == null || currentVersion <= MaxVer))
                    {
                        // Among all descriptions inside the range, the numerically highest version
                        // is kept. The method returns null when the range matches nothing.
                        if (retDescription == null || new Version(description.DeviceIdentification.Version) > new Version(retDescription.DeviceIdentification.Version))
                            retDescription = description;
                    }
                }
            }
            return retDescription;
        }

        /// <summary>
        /// Get the all device descriptions based on type, id and the minimal and maximal version
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="minVersion"></param>
        /// <param name="maxVersion"></param>
        /// <returns></returns>
        public static IDeviceDescription[] GetDeviceDescriptions(int type, string id, string minVersion, string maxVersion)
        {
            // This returns every description inside the range, in repository order and unsorted.
            // When nothing matches, the result is an empty array, never null.
            var deviceRepo = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            var deviceDescriptions = new List<IDeviceDescription>();
            foreach (IDeviceDescription description in deviceRepo.GetAllDevices())
            {
                if (description.DeviceIdentification.Type == type && description.DeviceIdentification.Id == id)
                {
                    Version MinVer = minVersion != null ? new Version(minVersion) : null;
                    Version MaxVer = maxVersion != null ? new Version(maxVersion) : null;
                    Version currentVersion = new Version(description.DeviceIdentification.Version);

                    if ((MinVer == null || currentVersion >= MinVer)
                     && (MaxVer == null || currentVersion <= MaxVer))
                    {
                        deviceDescriptions.Add(description);
                    }
                }
            }
            return deviceDescriptions.ToArray();
        }

        /// <summary>
        /// Get runtime version from a project, same as written in _TargetSettings_*.xml
        /// </summary>
        /// <param name="rootDevice"></param>
        /// <returns></returns>
        public static string GetMajorMinorPatchRuntimeVersion(IDeviceObject rootDevice)
        {
            // The runtime version comes from the target settings for the root device's
            // identification. A missing setting or a missing value both give null.
            ITargetSettings targetSetting = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(rootDevice.DeviceIdentification);
            var strTargetVersion = targetSetting?.GetStringValue("runtime_identification\\version", null);
            var targetVersion = strTargetVersion != null ? new Version(strTargetVersion) : null;
            if (targetVersion != null)
            {
                return $"{targetVersion.Major}.{targetVersion.Minor}.{targetVersion.Build}";
            }
            return null;
        }

        /// <summary>
        /// Checks if it is a root device and the vendor is Zallevia
        /// </summary>
        /// <param name="deviceObject"></param>
        /// <returns></returns>
        public static bool IsZalleviaDevice(IDeviceObject deviceObject)
        {
            // Only the Id prefix is tested, for example "103D 9C41" starts with ZalleviaId. The
            // device's position in the tree is not examined.
            return deviceObject != null && (deviceObject.DeviceIdentification.Id.StartsWith(ZalleviaId) || deviceObject.DeviceIdentification.Id.StartsWith(CDPXId));
        }

        /// <summary>
        /// Get the highest parent device (including itself) of a project stub
        /// </summary>
        /// <returns></returns>
        public static IDeviceObject GetRootDevice(IMetaObjectStub current)
        {
            // The returned object is the highest device ancestor, not necessarily the tree root.
            // Non-device objects above it are skipped.
            var parent = GetRootDeviceMetaObject(current);
            if (parent == null)
            {
                return null;
            }
            return SystemInstances.ObjectMgr.GetObjectToRead(parent.ProjectHandle, parent.ObjectGuid).Object as IDeviceObject;
        }

        public static IMetaObjectStub GetRootDeviceMetaObject(IMetaObjectStub current)
        {
            // The starting stub counts as a candidate only if it is itself a device.
            IMetaObjectStub parent = typeof(IDeviceObject).IsAssignableFrom(current.ObjectType) ? current : null;
            // The walk always continues to the top of the tree. Each device met on the way
            // replaces the previous candidate, so the outermost device is the one kept. The result
            // is null if no device lies on the path.
            while (current.ParentObjectGuid != Guid.Empty)
            {
                current = SystemInstances.ObjectMgr.GetMetaObjectStub(current.ProjectHandle, current.ParentObjectGuid);
                if (typeof(IDeviceObject).IsAssignableFrom(current.ObjectType))
                {
                    parent = current;
                }
            }

            return parent;
        }
         
        /// <summary>
        /// Find min and max version for CANopen Manager from target settings
        /// "library-management","placeholder-libraries","3S CANopenStack",Default="CANopenStack = *", or
        /// "library-management","placeholder-libraries","3S CANopenStack",Default="CANopenStack 3.5.11 (3S).library"
        /// 
        /// Somehow this is set like this, this algorithm uses placeholder-libraries to convert to min maxVersion
        /// 
        /// CODESYS                               
        ///     3.12 --> 14269=3.5.2.1              (3.5.2.0+)   
        ///                    14267=3.5.11 (3S).library     (3.5.1.0+)
        ///                    14266=3.5.9 (3S).library      (3.5.0.0 - 3.5.0.99)
        ///                    
        ///     3.11 --> 14265=3.5.11 (3S).library            (3.5.1.0+)
        ///                    14263=3.5.9 (3S).library       (3.5.0.0 - 3.5.0.99)
        ///                    
        ///     3.10 --> 14261=3.5.8.0 (3S) no Fieldbus Tools (3.5.1.0+)
        ///                    14259=3.5.6.0 (3S) no Fieldbus Tools (3.5.0.0 - 3.5.0.99)
        ///                    
        /// Test CODESYS                                         
        ///     3.9.12a --> 13256=* (V3.5 SP18) 3.5.9.25      (3.5.1.0+)
        ///                         13254=3.5.8.0 (3S)        (3.5.0.0 - 3.5.0.99)
        ///                         
        ///     3.9.12  --> 13250=3.5.9.25                    (3.5.1.0+)
        ///                         13248=3.5.8.0 (3S)        (3.5.0.0 - 3.5.0.99)
        /// </summary>
        /// <param name="rootDevice"></param>
        /// <returns></returns>
        public static void GetCANopenManagerMinMaxVersion(IDeviceObject rootDevice, out string minVersion, out string maxVersion)
        {
            // Both outputs start as null, and null means no bound. If the setting is missing or
            // holds no number, every CANopen manager version is allowed.
            ITargetSettings targetSetting = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(rootDevice.DeviceIdentification);
            var targetLibManSetting = targetSetting?.GetStringValue("library-management\\placeholder-libraries\\3S CANopenStack", null);
            minVersion = null;
            maxVersion = null;
            if (targetLibManSetting != null)
            {
                // This takes the first dotted number in the setting. Example: "CANopenStack 3.5.11
                // (3S).library" gives "3.5.11". "CANopenStack = *" has no match and gives an empty
                // string.
                var strVersion = Regex.Match(targetLibManSetting, @"\d+(\.\d+)+").Value;
                if (strVersion != string.Empty)
                {
                    Version deviceVersion = new Version(strVersion);
                    if (deviceVersion < new Version("3.5.1.0"))
                    {
                        minVersion = "3.5.0.0";
                        maxVersion = "3.5.0.99";
                    }
                    else
                    {
                        minVersion = "3.5.1.0";  
                    }       
                }
            }
        }

        /// <summary>
        /// Construct key used in allowed devices attribute, curently ignore version
        /// </summary>
        /// <param name="deviceIdentification"></param>
        /// <returns></returns>
        public static string GetDeviceKey(IDeviceIdentification deviceIdentification)
        {
            // The invariant culture keeps the type digits free of locale formatting. Example: type
            // 110 with id "0000 0002" gives "110/0000 0002", which equals ETHERNET_COMBINED_ID and
            // is what the switch below relies on. The type is part of the key because different
            // devices share ids, such as ETHERNET_ID and MODBUS_TCPSLAVE_ID.
            return deviceIdentification.Type.ToString(CultureInfo.InvariantCulture) + '/' + deviceIdentification.Id;
        }

        /// <summary>
        /// Construct unique key used in allowed devices attribute
        /// </summary>
        /// <param name="deviceIdentification"></param>
        /// <returns></returns>
        public static string GetUniqueDeviceKey(IDeviceIdentification deviceIdentification)
        {
            return GetDeviceKey(deviceIdentification) + '/' + deviceIdentification.Version;
        }

        /// <summary>
        /// Remove all sub devices that doesnt appear in the allowed list of the device alias
        /// </summary>
        /// <param name="projectHandle"></param>
        /// <param name="deviceObject"></param>
        public static void RemoveUnsupportedDevices(int projectHandle, IDeviceObject deviceObject)
        {
            // Only direct children are examined here. Children that are kept are processed
            // recursively below, but the children of a removed device are never visited.
            foreach (Guid subObjectId in deviceObject.MetaObject.SubObjectGuids)
            {
                IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, subObjectId);
                if (typeof(IDeviceObject).IsAssignableFrom(metaObject.ObjectType))
                {
                    // The object is opened read-only, so this loop only inspects the tree; removal
                    // goes through the object manager.
                    IDeviceObject subDevice = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, subObjectId).Object;

                    bool allowedDevice = false;
                    foreach (IConnector deviceConnector in deviceObject.Connectors)
                    {
                        if (deviceConnector is IConnector8 deviceConnector8)
                        {
                            // Only connectors that face child devices and carry a non-empty
                            // AllowOnlyDevices list take part. An empty or null list places no
                            // restriction and is skipped.
                            if (deviceConnector8.ConnectorRole == ConnectorRole.ConnectorToParent)
                            {
                                IDeviceIdentification[] allowOnlyDevices = deviceConnector8.AllowOnlyDevices;
                                if (allowOnlyDevices == null || allowOnlyDevices.Length == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    // A restriction applies only when the sub device has a
                                    // connector toward its parent with the same interface name as
                                    // this connector.
                                    if (subDevice.Connectors.Cast<IConnector>().Any(subDeviceConnector => subDeviceConnector.ConnectorRole == ConnectorRole.ConnectorToDevice && subDeviceConnector.Interface == deviceConnector.Interface))
                                    {
                                        // The flag becomes true when the sub device's type and id
                                        // match none of the listed entries; versions are ignored.
                                        // A true flag causes the sub device to be removed below.
                                        allowedDevice = allowOnlyDevices.All(allowedSubDevice => allowedSubDevice.Type != subDevice.DeviceIdentification.Type || allowedSubDevice.Id != subDevice.DeviceIdentification.Id);
                                    }
                                }
                            }
                            // The first connector that sets the flag ends the search.
                            if (allowedDevice) break;
                        }
                    }
                    if (allowedDevice)
                    {
                        try
                        {
                            // A removal that fails is ignored, and the loop goes on with the next
                            // child.
                            SystemInstances.ObjectMgr.RemoveObject(projectHandle, subObjectId);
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
        /// Attaches new allowed devices to selected connectors
        /// </summary>
        /// <param name="rootDevice"></param>
        /// <param name="rootManagement"></param>
        /// <param name="deviceObject"></param>
        /// <param name="changeType"></param>
        public static void UpdateConnectorConstraints(IDeviceObject rootDevice, IDeviceManagement rootManagement, IDeviceObject deviceObject, ChangeType changeType)
        {
            if (rootDevice != null && deviceObject != null)
            {
                // Only create, update and parameter-update changes alter constraints. Every other
                // change type returns without touching the subtree.
                switch (changeType)
                {
                    case ChangeType.Create:
                    case ChangeType.Update:
                    case ChangeType.ParameterUpdate:
                        break;
                    default:
                        return;
                }

                string deviceKey = GetDeviceKey(deviceObject.DeviceIdentification);
                IDeviceManagement1 dm1 = rootManagement as IDeviceManagement1;
                IDeviceManagement2 dm2 = rootManagement as IDeviceManagement2;
                // The allowed devices come from the richest management interface that is
                // available. IDeviceManagement2 also takes the root device. If neither interface
                // is implemented, an empty list is used and only the generated entries remain.
                IList<IDeviceIdentification> allowedDevices = dm2 == null ? (dm1 == null ? new List<IDeviceIdentification>() : dm1.GetAllowedDevices(deviceObject.DeviceIdentification)) : dm2.GetAllowedDevices(rootDevice.DeviceIdentification, deviceObject.DeviceIdentification);

                // The switch uses the type/id key without version, so every version of a device
                // takes the same branch.
                switch (deviceKey)
                {
                    // All CAN types change, the value which has to be changed is stored in configuration file
                    case string _ when deviceKey == Helper.CAN_TYPE + "/" + Helper.CAN_ID:

                        foreach (IConnector deviceConnector in deviceObject.Connectors)
                        {
                            // Aslso configuration file is used to overwrite if specific change is needed.
                            // We only need to add vendor specific CANopen manager
                            if (deviceConnector.ConnectorRole == ConnectorRole.ConnectorToParent && deviceConnector.Interface == "Common.CANbus")
                            {
                                IConnector8 deviceConnector8 = deviceConnector as IConnector8;
                                if (deviceConnector8 != null)
                                {
                                    // We use the Connector class to facilitate the logic
                                    Connector connectorToDev = new Connector(deviceConnector8);

                                    string minVersion, maxVersion;
                                    GetCANopenManagerMinMaxVersion(rootDevice, out minVersion, out maxVersion);

                                    // The CANopen manager versions offered are limited to the
                                    // range derived from the root device's target settings. An
                                    // empty result leaves only the existing allowed devices.
                                    IDeviceDescription[] canopenManagerDeviceDescriptions = GetDeviceDescriptions(CANOPEN_MANAGER_TYPE, CANOPEN_MANAGER_ID, minVersion, maxVersion);

                                    //Construct list of allowed devices
                                    Dictionary<string, IDeviceIdentification> allowedDevicesOverwrite = new Dictionary<string, IDeviceIdentification>();

                                    foreach (IDeviceDescription description in canopenManagerDeviceDescriptions)
                                    {
                                        // Each entry is a fresh identification object, not a
                                        // reference to the catalogue description.
                                        IDeviceIdentification deviceIdentification = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)))
                                        {
                                            Type = CANOPEN_MANAGER_TYPE,
                                            Id = CANOPEN_MANAGER_ID,
                                            Version = description.DeviceIdentification.Version
                                        }.Obj;
                                        // Entries are keyed with their version, so duplicates
                                        // collapse. An existing allowed device with the same key,
                                        // added next, replaces the generated one.
                                        allowedDevicesOverwrite[GetUniqueDeviceKey(deviceIdentification)] = deviceIdentification;
                                    }

                                    // Add all existing allowed devices
                                    foreach (var allowedDevice in allowedDevices)
                                    {
                                        IDeviceIdentification allowedDeviceToAttach = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)))
                                        {
                                            Type = allowedDevice.Type,
                                            Id = allowedDevice.Id,
                                            Version = allowedDevice.Version
                                        }.Obj;
                                        allowedDevicesOverwrite[GetUniqueDeviceKey(allowedDeviceToAttach)] = allowedDeviceToAttach;
                                    }

                                    // Set the allowed devices 
                                    connectorToDev.AllowOnlyDevices = allowedDevicesOverwrite.Values.ToArray();
                                }
                            }
                        }
                        break;

                    // All CANopen manager type changes
                    case string _ when deviceKey == Helper.CANOPEN_MANAGER_TYPE + "/" + Helper.CANOPEN_MANAGER_ID:
                        // On a plain update the manager's CAN connector parameters are left
                        // unchanged, so later user edits are not overwritten.
                        if (changeType == ChangeType.Create || changeType == ChangeType.ParameterUpdate)
                        {
                            foreach (IConnector deviceConnector in deviceObject.Connectors)
                            {
                                // We add also support for to CAN port
                                if (deviceConnector.Interface == "Common.CANbus")
                                {
                                    IParameter port1Active = deviceConnector.HostParameterSet.GetParameter(278);
                                    // Boolean parameter values are written as upper-case text,
                                    // "FALSE" or "TRUE".
                                    if (port1Active != null) port1Active.Value = false.ToString().ToUpper();

                                    port1Active = deviceConnector.HostParameterSet.GetParameter(281);
                                    if (port1Active != null) port1Active.Value = true.ToString().ToUpper();

                                    port1Active = deviceConnector.HostParameterSet.GetParameter(279);
                                    if (port1Active != null) port1Active.Value = 0.ToString();

                                    port1Active = deviceConnector.HostParameterSet.GetParameter(273);
                                    if (port1Active != null) port1Active.Value = false.ToString().ToUpper();

                                    port1Active = deviceConnector.HostParameterSet.GetParameter(0x0100);
                                    // The value is written as decimal text, so 0x1F40 is stored as
                                    // "8000".
                                    if (port1Active != null) port1Active.Value = 0x1F40.ToString();

                                    port1Active = deviceConnector.HostParameterSet.GetParameter(0x0103);
                                    if (port1Active != null) port1Active.Value = 0.ToString();
                                    // Only the first CAN connector of the manager receives these
                                    // values.
                                    break;
                                }
                            }
                        }
                        break;

                    // CPX-CEC all ethernet change, the value which has to be changed is stored in configuration file
                    case Helper.ETHERNET_COMBINED_ID:

                        foreach (IConnector deviceConnector in deviceObject.Connectors)
                        {
                            if (deviceConnector.ConnectorRole == ConnectorRole.ConnectorToParent && deviceConnector.Interface == "Common.Ethernet")
                            {
                                IConnector8 deviceConnector8 = deviceConnector as IConnector8;
                                if (deviceConnector8 != null)
                                {
                                    // We use the Connector class to facilitate the logic
                                    Connector connectorToParent = new Connector(deviceConnector8);

                                    //Construct list of allowed devices
                                    Dictionary<string, IDeviceIdentification> allowedDevicesOverwrite = new Dictionary<string, IDeviceIdentification>();

                                    // Add Modbustcp master to it
                                    DeviceIdentification deviceidentificationModbusMaster = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)));
                                    {
                                        // The Modbus TCP master version is the highest one whose
                                        // text is the runtime's major.minor.build or starts with
                                        // it and a dot. If none matches, or the runtime version is
                                        // null, the version stays unset (or the newest is taken for
                                        // a null prefix).
                                        IDeviceDescription modbusUdpMasterDefinition = GetDeviceDescription(MODBUS_TCPMASTER_TYPE, MODBUS_TCPMASTER_ID, GetMajorMinorPatchRuntimeVersion(rootDevice));
                                        if (modbusUdpMasterDefinition != null)
                                        {
                                            deviceidentificationModbusMaster.Version = modbusUdpMasterDefinition.DeviceIdentification.Version;
                                        }
                                        deviceidentificationModbusMaster.Type = MODBUS_TCPMASTER_TYPE;
                                        deviceidentificationModbusMaster.Id = MODBUS_TCPMASTER_ID;
                                    }

                                    // Add Modbustcp slave to it
                                    DeviceIdentification deviceidentificationModbusSlave = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)));
                                    {
                                        deviceidentificationModbusSlave.Type = MODBUS_TCPSLAVE_TYPE;
                                        deviceidentificationModbusSlave.Id = MODBUS_TCPSLAVE_ID;
                                        IDeviceDescription modbusUdpMasterDefinition = GetDeviceDescription(MODBUS_TCPSLAVE_TYPE, MODBUS_TCPSLAVE_ID, GetMajorMinorPatchRuntimeVersion(rootDevice));
                                        if (modbusUdpMasterDefinition != null)
                                        {
                                            deviceidentificationModbusSlave.Version = modbusUdpMasterDefinition.DeviceIdentification.Version;
                                        }
                                    }

                                    // The master and slave are added first, so an existing allowed
                                    // device with the same unique key replaces them.
                                    allowedDevicesOverwrite[GetUniqueDeviceKey(deviceidentificationModbusMaster.Obj)] = deviceidentificationModbusMaster.Obj;
                                    allowedDevicesOverwrite[GetUniqueDeviceKey(deviceidentificationModbusSlave.Obj)] = deviceidentificationModbusSlave.Obj;

                                    // Add all existing allowed devices
                                    foreach (var allowedDevice in allowedDevices)
                                    {
                                        IDeviceIdentification allowedDeviceToAttach = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)))
                                        {
                                            Type = allowedDevice.Type,
                                            Id = allowedDevice.Id,
                                            Version = allowedDevice.Version
                                        }.Obj;
                                        // The key comes from the source identification and the
                                        // value is the copy. Both carry the same type, id and
                                        // version.
                                        allowedDevicesOverwrite[GetUniqueDeviceKey(allowedDevice)] = allowedDeviceToAttach;
                                    }

                                    // Finally add Ethercat support
                                    DeviceIdentification deviceIdentificationEtherCATMaster = new DeviceIdentification((IDeviceIdentification)ComponentManager.Singleton.CreateInstance(new Guid(DEVICEIDENTIFICATION_GUID)));
                                    {
                                        // The newest SBRDQ version in the catalogue is used, with
                                        // no runtime filter. It is added last, so it wins over any
                                        // existing entry with the same key.
                                        IDeviceDescription ethercatDescription = GetDeviceDescription(SBRDQ_DEVICE_TYPE, SBRDQ_DEVICE_ID);
                                        if (ethercatDescription != null)
                                        {
                                            deviceIdentificationEtherCATMaster.Version = ethercatDescription.DeviceIdentification.Version;
                                        }
                                        deviceIdentificationEtherCATMaster.Type = SBRDQ_DEVICE_TYPE;
                                        deviceIdentificationEtherCATMaster.Id = SBRDQ_DEVICE_ID;
                                        allowedDevicesOverwrite[GetUniqueDeviceKey(deviceIdentificationEtherCATMaster.Obj)] = deviceIdentificationEtherCATMaster.Obj;
                                    }

                                    // Set the allowed devices
                                    connectorToParent.AllowOnlyDevices = allowedDevicesOverwrite.Values.ToArray();
                                }
                            }
                        }
                        break;
                }

                // Recursively loop through all sub devices
                foreach (var subDevice in deviceObject.MetaObject.SubObjectGuids.Select(subObjectId => SystemInstances.ObjectMgr.GetObjectToRead(deviceObject.MetaObject.ProjectHandle, subObjectId)))
                {
                    UpdateConnectorConstraints(rootDevice, rootManagement, subDevice.Object as IDeviceObject, changeType);
                }
            }
        }

        #region RobotFollow

        /// <summary>
        /// Checks if the device type 4102 and the device Id is CPX_E_CEC_M1.
        /// </summary>
        public static bool IsCPXECECSoftMotionDevice(int type, string id)
        {
            // All three controllers share type 4102, so only the id tells them apart.
            return ((type == CPX_E_CEC_M1_TYPE && id == CPX_E_CEC_M1_ID) || (type == CPX_E_CEC_M1_EP_TYPE && id == CPX_E_CEC_M1_EP_ID) || (type == CPX_E_CEC_M1_PN_TYPE && id == CPX_E_CEC_M1_PN_ID));
        }

        /// <summary>
        /// Determines if the given device model supports both plugins 
        /// </summary>
        public static bool SupportsRobotics(int type, string id)
        {
            return IsCPXECECSoftMotionDevice(type, id);
        }

        #endregion

        #region Robotics

        /// <summary>
        /// Is the robotics plugin globaly activated.
        /// </summary>
        public static bool IsRoboticsPluginActiveInProfile()
        {
            // The profile entries are compared with the plugin's guid, so only an activated plugin
            // counts and not just an installed package.
            var vaReturn = ComponentManager.Singleton.ActiveProfile.GetEntries().Any(x => x == ROBOTICS_PLUGIN_GUID);
            return vaReturn;
        }

        /// <summary>
        /// Robotics plugin guid
        /// </summary>
        private static Guid ROBOTICS_PLUGIN_GUID = new Guid("3e02558f-2a77-4f8e-89df-00d819c8d190");

        /// <summary>
        /// Is this codesys Robotics feature 
        /// </summary>
        public static bool IsRoboticFeatureAvailable()
        {
            var packageEngine = ComponentManager.Singleton.TryCreateInstance<_3S.CoDeSys.PackageManagement.IPackageEngine6>(new Guid(Helper.PACKAGE_MANAGER_GUID));
            if (packageEngine == null)
            {
                return false;
            }

            // The first installed package whose neutral name contains "Zallevia Robotics", in any
            // letter case, is taken. Packages that are not IPackageInstallationInfo2 give null.
            var roboticFeature =
                packageEngine.GetInstalledPackages()
                    .FirstOrDefault(
                        item => item.Name.NeutralString.IndexOf("Zallevia Robotics",
                                    StringComparison.InvariantCultureIgnoreCase) >= 0)
                    as IPackageInstallationInfo2;

            // The comparison with true turns a missing package or missing plugin list into false
            // instead of null.
            return roboticFeature?.PluginInfos?.Any(t => t.PluginGuid == Helper.ROBOTICS_PLUGIN_GUID) ==
                      true;
        }

        #endregion
    }
}
