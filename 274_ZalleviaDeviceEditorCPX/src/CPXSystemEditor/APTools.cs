/*
 * Gathers static helpers that the CPX system editor uses against the CODESYS primary project and
 * the device repository. Device descriptions are read from the repository and turned into
 * DeviceSignature values, optionally reduced to the highest version per Id and Type. The
 * project-side helpers find, open, rename and remove device objects through the object manager.
 * Each of them returns early when there is no primary project or frame, and reports exceptions
 * through the message service instead of throwing. Renaming passes the requested name through
 * ValidatedName, which turns it into an identifier-safe name that no other project object already
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using Zallevia.DeviceEditorCPX.Var;
using Zallevia.DeviceEditorCPX;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Views;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    /// <summary>
    /// Plain holder for the type, id and version strings of a device description, plus a parsed
    /// version used to compare entries.
    /// </summary>
    public class DeviceSignature
    {
        public DeviceSignature(string Type, string Id, string Version)
        {
            this.Type = Type;
            this.Id = Id;
            this.Version = Version;
        }
        public string Id { set;  get; }
        public string Type { set; get; }
        public string Version { set; get; }
        /// <summary>
        /// Parses Version on every read. A null or unparsable string such as "abc" yields 0.0
        /// instead of throwing, so such an entry loses any comparison against a real version like
        /// 3.4.2.0.
        /// </summary>
        public System.Version VersionValue
        {
            get
            {
                try
                {
                    return new System.Version(this.Version);
                }
                catch
                {
                    return new System.Version("0.0");
                }
            }
        }
    }
    public class AP_Tools
    {

        private static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid("84d12aa5-3225-473b-9df6-18af40889bdf");
        /// <summary>
        /// Fixed type, id and version triple, shared by every caller through this static field.
        /// </summary>
        public static DeviceSignature CANBusSig = new DeviceSignature("15", "181015", "3.4.2.0");
        public static bool AddDeviceActive = false;
        /// <summary>
        /// RemoveDevice sets this to true just before it removes an object and resets it in its
        /// finally block, so it is false again afterwards even when the removal throws.
        /// </summary>
        public static bool RemoveDeviceActive = false;

        /// <summary>
        /// A device counts as the master only when its identification type equals the master module
        /// type and its id starts with "103D". A null device is never a master.
        /// </summary>
        public static bool IsCBUSMaster(IDeviceObject device)
        {
            if (device == null) return false;
            //CbM <= Version_0_1_7_0
            return ((device.DeviceIdentification.Type == Constants.MODULE_TYPE_MASTER) & device.DeviceIdentification.Id.StartsWith("103D"));
        }
        /// <summary>
        /// Retrive the DeviceSignatures from the Repository for the given Type
        /// Rewrite, since now for didfferent Firmwares need DeviceObject-Version's filtered!
        /// </summary>
        /// <param name="type">Type from an defined Mapping* DeviceObject</param>
        /// <returns>List of Device Signatures with the highest Versions avaiable</returns>
        public static List<DeviceSignature> GetDeviceSignatures(int type)
        {
            //Get all Type objects with the given type Number
            List<DeviceSignature> Signatures = (((IDeviceRepository)ComponentManager.Singleton.InstanceFactory
                            .GetSystemInstance(typeof(IDeviceRepository).FullName))
                            .GetAllDevices().Cast<IDeviceDescription>().Where(device => device.DeviceIdentification.Type == type)).ToList()
                            .ConvertAll<DeviceSignature>(d => new DeviceSignature(d.DeviceIdentification.Type.ToString(), d.DeviceIdentification.Id, d.DeviceIdentification.Version));
            //sort all Signatures with only the highest Versions
            Dictionary<string, DeviceSignature> sig = new Dictionary<string, DeviceSignature>();
            foreach (DeviceSignature s in Signatures)
            {
                // The key is Id and Type concatenated with no separator.
                var id = s.Id + s.Type;//ID + Type must be check, since different Module with the same ID are available!

                if (sig.ContainsKey(id))
                {
                    if (s.VersionValue > sig[id].VersionValue)
                    {
                        sig[id] = s;
                    }
                }
                else
                {
                    sig[id] = s;
                }
            }
            return sig.Values.ToList();
        }

        public static List<DeviceSignature> GetDeviceSignatures(int type, string version)
        {
            //Get all Type objects with the given type Number
            return (((IDeviceRepository)ComponentManager.Singleton.InstanceFactory
                            .GetSystemInstance(typeof(IDeviceRepository).FullName))
                            .GetAllDevices().Cast<IDeviceDescription>().Where(device => 
                                device.DeviceIdentification.Type == type &&
                                device.DeviceIdentification.Version == version)).ToList()
                            .ConvertAll<DeviceSignature>(d => new DeviceSignature(d.DeviceIdentification.Type.ToString(), d.DeviceIdentification.Id, d.DeviceIdentification.Version));
        }

        /// <summary>
        /// Returns the device behind the single selected project tree node. No primary project, no
        /// selection, several selected nodes or a non-device object each give null.
        /// </summary>
        public static IDeviceObject GetSelectedDevice()
        {
            IDeviceObject device = null;
            if (SystemInstances.Engine.Projects.PrimaryProject == null) return null;
            ISVNode[] node = SystemInstances.Engine.Projects.PrimaryProject.SelectedSVNodes;
            if (node != null && node.Length == 1)
            {
                //First select the MetaObjectStub
                IMetaObjectStub mos = node[0].GetMetaObjectStub();
                // The stub's object type is checked before the object is loaded, so non-device
                // objects are not fetched here.
                if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                {
                    device = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object;
                }
            }
            return device;

        }
        ///Validate a name for an device to prevent IEC Parser ERRORs
        public static string ValidatedName(string name)
        {
            //Detect Letter must be A-Za-z_ and the first letter could not be a number!
            char[] ValidLetters = "_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890".ToCharArray();
            // A character outside the allowed set is replaced everywhere it occurs in the string,
            // not just at index m, so "a-b c" becomes "a_b_c". The length does not change, so the
            // loop index stays valid.
            for (int m = 0; m < name.Length; m++)
            {
                if (!ValidLetters.Contains(name[m])) //Detected not ValiNLetter replace it with '_' 
                    name = name.Replace(name[m], '_');
            }
            //Validate Name that the first Detected Letter must be A-Za-z
            int n;//just an unused dummy parameter to get the Test if the first Letter is a number!
            // Only the first character is checked. A leading digit gets an underscore prefix, so
            // "1Valve" becomes "_1Valve".
            if (Int32.TryParse(name[0].ToString(), out n)) name = "_" + name;

            string validName = name;
            string s = "";
            int n_Gen = 0;
            try
            {
                //Test the Name if there is already an Element with that name?
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] ObjectGuids = SystemInstances.ObjectMgr.GetAllObjects(handle);
                bool testNotDone;
                // Makes full passes over all project objects until one pass finds no name equal to
                // validName plus the current suffix. Each hit raises the counter, so with "Valve"
                // and "Valve_1" already present the result is "Valve_2". Names are compared with
                // case-sensitive string equality.
                do
                {
                    testNotDone = true;
                    foreach (Guid id in ObjectGuids)
                    {
                        if (SystemInstances.ObjectMgr.GetMetaObjectStub(handle, id).Name == validName + s)
                        {
                            //The the name is already exists and the to test name must be incremented
                            n_Gen++;
                            s = "_" + n_Gen;
                            testNotDone = false;
                            break;
                        }
                    }
                } while (!testNotDone);
            }
            catch (Exception excep)
            {
                // If the lookup fails, the error is reported and the name is returned with
                // whatever suffix had been reached so far.
                SystemInstances.Engine.MessageService.Error(excep.Message);
            }
            return validName + s;
        }
        #region Manage Device Opratations


        public static void RemoveDevice(IDeviceObject device)
        {
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return;

            try
            {
                RemoveDeviceActive = true;
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                // The object is removed only if it still exists in the primary project, so a
                // device that is already gone is skipped quietly.
                if (SystemInstances.ObjectMgr.ExistsObject(handle, device.MetaObject.ObjectGuid))
                {
                    SystemInstances.ObjectMgr.RemoveObject(handle, device.MetaObject.ObjectGuid);
                }
            }
            catch (Exception excep)
            {
                SystemInstances.Engine.MessageService.Error(excep.Message);
            }
            finally
            {
                RemoveDeviceActive = false;
            }


        }
        /// <summary>
        /// Remove all Device which belong to certain Device Typde
        /// </summary>
        /// <param name="deviceType"></param>
        public static void RemoveDevices(int deviceType, IDeviceObject parrent)
        {
            // Only direct children of the given parent are examined, not deeper descendants.
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return;

            try
            {
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;

                //For some Reason by combination of CPX System and CPX Control, I detect that ObjectMGR doesn't
                //remove all sub objects some my be left over..
                //ATTENTION!! Software may crash once you call this RemoveDevices! with an deviceType that doesn't exists in the Project!!!
                Guid[] subGuides = parrent.MetaObject.SubObjectGuids;
                IMetaObjectStub mos = null;

                // Open editors of every device child, whatever its type, are saved and closed
                // before the type check, so editors of devices that stay are closed too. Children
                // of the matching type are then removed. An exception stops the loop, leaving
                // later children untouched, and is reported.
                foreach (Guid id in subGuides)
                {
                    mos = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, id);

                    if ((mos != null) && typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    {

                        IDeviceObject d = SystemInstances.ObjectMgr.GetObjectToRead(handle, mos.ObjectGuid).Object as IDeviceObject;
                        if (d != null)
                        {
                            foreach (IEditor ed in SystemInstances.Engine.EditorManager.GetEditors(handle, mos.ObjectGuid))
                            {
                                SystemInstances.Engine.EditorManager.SaveEditor(ed, true);
                                SystemInstances.Engine.EditorManager.CloseEditor(ed);
                            }

                            if (d.DeviceIdentification.Type == deviceType)
                            {
                                SystemInstances.ObjectMgr.RemoveObject(handle, mos.ObjectGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(e.Message);
            }
        }
        /// <summary>
        /// Remove all Device which belong to certain Device Typde
        /// </summary>
        /// <param name="deviceType"></param>
        public static void RemoveDevices(int deviceType)
        {
            // Scans every object in the primary project, not just one subtree, and removes each
            // device whose identification type matches. An exception ends the scan and leaves the
            // remaining objects in place.
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return;

            try
            {
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] objGuid = SystemInstances.ObjectMgr.GetAllObjects(handle);
                IMetaObjectStub mos = null;
                foreach (Guid id in objGuid)
                {
                    mos = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, id);
                    if ((mos != null) && typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    {
                        IDeviceObject d = SystemInstances.ObjectMgr.GetObjectToRead(handle, mos.ObjectGuid).Object as IDeviceObject;
                        if ((d != null) && (d.DeviceIdentification.Type == deviceType))
                        {
                            SystemInstances.ObjectMgr.RemoveObject(handle, mos.ObjectGuid);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(e.Message);
            }
        }
        /// <summary>
        /// The stored name goes through ValidatedName. Invalid characters become underscores, and a
        /// "_n" suffix is appended when the name is already taken.
        /// </summary>
        public static void RenameDevice(IDeviceObject device, string newName)
        {
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return;

            try
            {
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                SystemInstances.ObjectMgr.RenameObject(handle, device.MetaObject.ObjectGuid, ValidatedName(newName));
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(e.Message);
            }
        }

        /// <summary>
        /// Get a Device with certain Device Type from a Project
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static IDeviceObject GetDevice(int deviceType)
        {
            // Returns the first device of the given type in the order GetAllObjects yields
            // objects. It returns null when none matches, when no project or frame is open, or
            // after a reported error.
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return null;

            try
            {
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] objGuid = SystemInstances.ObjectMgr.GetAllObjects(handle);
                IMetaObjectStub mos = null;
                foreach (Guid id in objGuid)
                {
                    mos = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, id);
                    if ((mos != null) && typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    {
                        IDeviceObject d = SystemInstances.ObjectMgr.GetObjectToRead(handle, mos.ObjectGuid).Object as IDeviceObject;
                        if ((d != null) && (d.DeviceIdentification.Type == deviceType))
                        {
                            return d;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Opens a device
        /// </summary>
        /// <param name="device"></param>
        public static IEditorView OpenDevice(IDeviceObject device)
        {
            // Picks the default editor view factory for the device's object type and embedded
            // object types, then opens that view. It returns null when nothing is open or when any
            // step throws.
            if ((SystemInstances.Engine.Projects.PrimaryProject == null) || (SystemInstances.Engine.Frame == null)) return null;

            try
            {
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, device.MetaObject.ObjectGuid);
                Type[] embeddedObjectTypes = mos.EmbeddedObjectTypes;
                Guid eViewFactoryGuid = SystemInstances.Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory(
                    mos.ObjectType, embeddedObjectTypes);
                return SystemInstances.Engine.Frame.OpenEditorView(mos, eViewFactoryGuid);
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(e.Message);
                return null;
            }
        }
        #endregion
    }
}
