/*
 * Static helpers over the CODESYS object manager: walking the object tree up or down by type name,
 * listing the newest version of each installed device description of one type, and finding,
 * adding, renaming, removing and opening device objects in the primary project. Methods that touch
 * project objects either receive a project handle as hdl or read it from PrimaryProject.Handle,
 * and they pass that handle to every ObjectMgr call. Names for new or renamed devices go through
 * ValidatedName, which scans the whole project for clashes. The removal, rename, type-lookup and
 * open methods catch exceptions and report the message through MessageService instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;
namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class AP_Tools
    {
        /// <summary>
        /// Set true only while AddDevice is inside its factory and AddObject calls, and reset in a
        /// finally block. It is public so other code can tell that an object event came from here;
        /// this class only writes it.
        /// </summary>
        public static bool AddDeviceActive = false;
        /// <summary>
        /// Set only by the single-device RemoveDevice around its RemoveObject call; the two
        /// RemoveDevices overloads leave it false.
        /// </summary>
        public static bool RemoveDeviceActive = false;

        /// <summary>
        /// Component id that AddDevice passes to ComponentManager.CreateInstance to obtain the
        /// IObjectFactory used to build new device objects.
        /// </summary>
        static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid("84d12aa5-3225-473b-9df6-18af40889bdf");

        #region Find Object Guid by Object Type Name
        /// <summary>
        /// Walks up the tree one parent at a time, recursing until an ancestor's ObjectType full
        /// name equals objectType, so the nearest matching ancestor wins. The start object itself
        /// is never tested. Returns Guid.Empty for an empty start guid or when the root is reached
        /// without a match.
        /// </summary>
        public static Guid FindParentObject(Guid objGuid, string objectType, int hdl)
        {
            if (objGuid == Guid.Empty)
                return Guid.Empty;

            IMetaObjectStub ms = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, objGuid);
            if (ms.ParentObjectGuid == Guid.Empty)
                return Guid.Empty;
            else
            {
                IMetaObjectStub parentMS = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, ms.ParentObjectGuid);
                // ObjectType is a Type, so ToString gives its namespace-qualified name; objectType
                // must be passed in that form.
                if (parentMS.ObjectType.ToString() == objectType)
                    return ms.ParentObjectGuid;
                else
                    return FindParentObject(ms.ParentObjectGuid, objectType, hdl);
            }
        }

        /// <summary>
        /// Depth-first search: each direct child is tested, and if it does not match its whole
        /// subtree is searched before the next sibling is looked at. Example: children A (no match,
        /// but its child G matches) and B (matches) give G, not B. Returns Guid.Empty for an empty
        /// start guid or when nothing matches.
        /// </summary>
        public static Guid FindChildObject(Guid objGuid, string objectType, int hdl)
        {
            if (objGuid == Guid.Empty)
                return Guid.Empty;

            IMetaObjectStub ms = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, objGuid);
            Guid[] ids = ms.SubObjectGuids;
            IMetaObjectStub subObjMS = null;
            foreach (Guid id in ids)
            {
                subObjMS = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, id);
                // Children whose stub comes back null are skipped without descending into them.
                if (subObjMS != null)
                {
                    if (subObjMS.ObjectType.ToString() == objectType)
                        return id;
                    else
                    {
                        Guid childObjGuid = FindChildObject(id, objectType, hdl);
                        if (childObjGuid != Guid.Empty)
                            return childObjGuid;
                    }
                }
            }
            return Guid.Empty;
        }
        #endregion;

        #region Add/Remove EtherCAT Devices
        /// <summary>
        /// Reads every description from the device repository, keeps those whose
        /// DeviceIdentification.Type equals type, and reduces them to one DeviceSignature per Id
        /// and Type, keeping the highest version.
        /// </summary>
        public static List<DeviceSignature> GetDeviceSignatures(int type)
        {
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            var allDevices = repository.GetAllDevices();

            var devicesByType = allDevices.Cast<IDeviceDescription>() //zeig mir alle GDSD-Files, inkl. die die gar nicht geladen wurden
                .Where((IDeviceDescription device) => { return device.DeviceIdentification.Type == type; })
                .ToList(); //alle geladenen GDSD-Files

            var result = devicesByType.ConvertAll<DeviceSignature>(
                (IDeviceDescription d) => new DeviceSignature(d.DeviceIdentification.Type.ToString(),
                    d.DeviceIdentification.Id,
                    d.DeviceIdentification.Version));

            // Keyed by Id followed by the type text, so each device id appears once in the result.
            var filteredGroups = new Dictionary<string, DeviceSignature>(); //Dictonary = Wurterbuch
            string key;
            foreach (var item in result)
            {
                key = item.Id + item.Type;
                if (filteredGroups.ContainsKey(key))
                {
                    if (item.VersionValue > filteredGroups[key].VersionValue)
                        filteredGroups[key] = item;
                }
                else
                    filteredGroups[key] = item;
            }

            return filteredGroups.Values.ToList();
        }
        #endregion Add/Remove EtherCAT Devices

        #region Work with devices
        /// <summary>
        /// Returns the device behind the single selected node in the project tree. No open project,
        /// no selection, more than one selected node, or a selected object that is not an
        /// IDeviceObject all give null.
        /// </summary>
        public static IDeviceObject GetSelectedDevice()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return null;

            ISVNode[] nodes = SystemInstances.Engine.Projects.PrimaryProject.SelectedSVNodes;
            if (nodes == null || nodes.Length != 1)
                return null;
            IMetaObjectStub objectStub = nodes[0].GetMetaObjectStub();
            // Checked on the stub's type before loading, so non-device objects are never read.
            if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
            {
                IMetaObject obj = SystemInstances.ObjectMgr.GetObjectToRead(objectStub.ProjectHandle, objectStub.ObjectGuid);
                return (IDeviceObject)obj.Object;
            }
            else
                return null;
        }

        /// <summary>
        /// Leerzeichen durch Unterstriche ersetzen und gesamtes Projekt nach eventuellen Duplikaten absuchen.
        /// Bei gefundenem Duplikat Suffix inkrementieren. Bis der Name einmalig im Projekt ist.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ValidatedName(string name)
        {
            // Runs before the try, so a null name throws to the caller instead of being reported.
            string validatedName = name.Trim().Replace(' ', '_');
            string suffix = "";
            int replaceIndex = 0;
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] guids = SystemInstances.ObjectMgr.GetAllObjects(hdl);
                IMetaObjectStub objectStub = null;
                bool brk;
                // After each clash the suffix grows and the scan restarts from the first object,
                // since the new candidate may match an object already passed. Example: with
                // "My_Dev" and "My_Dev_1" in the project, "My Dev" comes back as "My_Dev_2". Names
                // are compared across the whole project, not only among siblings.
                do
                {
                    brk = true;
                    foreach (Guid guid in guids)
                    {
                        objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, guid);
                        if (objectStub.Name == (validatedName + suffix))
                        {
                            replaceIndex++;
                            suffix = "_" + replaceIndex.ToString();
                            brk = false;
                            break;
                        }
                    }
                }
                while (!brk);
            }
            catch (Exception ex)
            {
                // On failure the name with whatever suffix had been reached so far is still
                // returned.
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
            return (validatedName + suffix);
        }

        /// <summary>
        /// Builds a device from the signature's Type, Id and Version strings, inserts it under
        /// parentDevice with a new guid and a project-unique name, and returns the inserted object
        /// read back from the object manager. Returns null when no project is open or the factory
        /// cannot be created. Exceptions are not caught here; they reach the caller after
        /// AddDeviceActive is reset.
        /// </summary>
        public static IDeviceObject AddDevice(IDeviceObject parentDevice, DeviceSignature deviceSig, string deviceName)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return null;

            int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            string[] args = { deviceSig.Type, deviceSig.Id, deviceSig.Version };

            IObjectFactory factory = (IObjectFactory)ComponentManager.Singleton.CreateInstance(GUID_DEVICEOBJECTFACTORY);
            if (factory != null)
            {
                AddDeviceActive = true;
                try
                {
                    IObject newDevice = factory.Create(args);
                    // An index of -1 is passed for the position among the parent's children.
                    Guid newDeviceGuid = SystemInstances.ObjectMgr.AddObject(
                        hdl, //IProject.Handle,
                        parentDevice.MetaObject.ObjectGuid, //Guid parentguid,
                        Guid.NewGuid(), //Guid guid,
                        newDevice, //IObject obj, das dem Objekt zugeordnete IObject (z.B. DUT für DUTs)
                        ValidatedName(deviceName), //string sName ist der anzuzeigende Name im Objektorganizer  
                        -1 //int index
                        );
                    // The factory is told about the new object only after AddObject, once it has a
                    // guid in the project.
                    factory.ObjectCreated(hdl, newDeviceGuid);
                    return SystemInstances.ObjectMgr.GetObjectToRead(hdl, newDeviceGuid).Object as IDeviceObject;
                }
                finally
                {
                    AddDeviceActive = false;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes a specific dereived from IDeviceObject object.
        /// </summary>
        /// <param name="device"></param>
        public static void RemoveDevice(IDeviceObject device)
        {
            // Returns quietly when no project or no main frame exists.
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return;

            try
            {
                RemoveDeviceActive = true;
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                // Objects that no longer exist are skipped silently instead of making RemoveObject
                // fail.
                if (SystemInstances.ObjectMgr.ExistsObject(hdl, device.MetaObject.ObjectGuid))
                {
                    SystemInstances.ObjectMgr.RemoveObject(hdl, device.MetaObject.ObjectGuid);
                }
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
            finally
            {
                RemoveDeviceActive = false;
            }
        }


        /// <summary>
        /// Removes all EtherCAT devices with a specific Type from a specific parrent device.
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="parrent"></param>
        public static void RemoveDevices(int deviceType, IDeviceObject parrent)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return;

            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] guids = parrent.MetaObject.SubObjectGuids;
                IMetaObjectStub objectStub = null;
                foreach (Guid guid in guids)
                {
                    objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, guid);
                    if (objectStub != null)
                    {
                        if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
                        {
                            IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(hdl, objectStub.ObjectGuid).Object as IDeviceObject);
                            if (deviceObject != null)
                            {
                                if (deviceObject.DeviceIdentification.Type == deviceType)
                                    SystemInstances.ObjectMgr.RemoveObject(hdl, objectStub.ObjectGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
        }


        /// <summary>
        /// Removes all devices with a specific Type.
        /// </summary>
        /// <param name="deviceType"></param>
        public static void RemoveDevices(int deviceType)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return;

            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] guids = SystemInstances.ObjectMgr.GetAllObjects(hdl); //All objects in the Projects Object Organisator
                IMetaObjectStub objectStub = null;
                foreach (Guid guid in guids)
                {
                    objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, guid);
                    if (objectStub != null)
                    {
                        if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
                        {
                            IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(hdl, objectStub.ObjectGuid).Object as IDeviceObject);
                            if (deviceObject != null)
                            {
                                if (deviceObject.DeviceIdentification.Type == deviceType)
                                    SystemInstances.ObjectMgr.RemoveObject(hdl, objectStub.ObjectGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
        }



        /// <summary>
        /// Compares the raw newName with the current name before validation, so an unchanged name
        /// does nothing. Any other name goes through ValidatedName and may get a numeric suffix or
        /// underscores in place of spaces.
        /// </summary>
        public static void RenameDevice(IDeviceObject device, string newName)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return;
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                if (device.MetaObject.Name == newName)
                    return;
                SystemInstances.ObjectMgr.RenameObject(hdl, device.MetaObject.ObjectGuid, ValidatedName(newName));
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the device's DeviceIdentification.Type, or -1 when no project or frame exists,
        /// the object is not a device, or an exception is reported.
        /// </summary>
        public static int GetDeviceType(Guid objectGuid)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return -1;
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, objectGuid);
                if (objectStub != null)
                {
                    if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
                    {
                        IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(hdl, objectStub.ObjectGuid).Object as IDeviceObject);
                        if (deviceObject != null)
                            return deviceObject.DeviceIdentification.Type;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
            return -1;
        }

        /// <summary>
        /// Returns the first device in GetAllObjects order whose type matches, or null when none
        /// matches or an error occurs.
        /// </summary>
        public static IDeviceObject GetDevice(int deviceType)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return null;
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] guids = SystemInstances.ObjectMgr.GetAllObjects(hdl);
                IMetaObjectStub objectStub = null;
                foreach (Guid guid in guids)
                {
                    objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, guid);
                    if (objectStub != null)
                    {
                        if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
                        {
                            IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(hdl, objectStub.ObjectGuid).Object as IDeviceObject);
                            if (deviceObject != null)
                            {
                                if (deviceObject.DeviceIdentification.Type == deviceType)
                                    return deviceObject;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Collects every project device whose type is in deviceTypes. An empty list means nothing
        /// matched; null means no project or frame, or an error was reported. An empty deviceTypes
        /// list gives an empty result.
        /// </summary>
        public static List<IDeviceObject> GetDevices(List<int> deviceTypes)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return null;
            List<IDeviceObject> result = new List<IDeviceObject>();
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] guids = SystemInstances.ObjectMgr.GetAllObjects(hdl);
                IMetaObjectStub objectStub = null;
                foreach (Guid guid in guids)
                {
                    objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, guid);
                    if (objectStub != null)
                    {
                        if (typeof(IDeviceObject).IsAssignableFrom(objectStub.ObjectType))
                        {
                            IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(hdl, objectStub.ObjectGuid).Object as IDeviceObject);
                            if (deviceObject != null && deviceTypes.Exists((int t) => deviceObject.DeviceIdentification.Type == t))
                                result.Add(deviceObject);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Asks the frame for the default editor view factory that fits the device's object type
        /// and embedded object types, then opens that editor for the device.
        /// </summary>
        public static void OpenDevice(IDeviceObject device)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null || SystemInstances.Engine.Frame == null)
                return;
            try
            {
                int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub ms = SystemInstances.ObjectMgr.GetMetaObjectStub(hdl, device.MetaObject.ObjectGuid);
                Type[] EmbeddedObjects = ms.EmbeddedObjectTypes;
                Guid viewFactoryGuid = SystemInstances.Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory(ms.ObjectType, EmbeddedObjects);
                SystemInstances.Engine.Frame.OpenEditorView(ms, viewFactoryGuid, null);
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Error(ex.Message);
            }
        }
        #endregion Work with devices
    }

}
