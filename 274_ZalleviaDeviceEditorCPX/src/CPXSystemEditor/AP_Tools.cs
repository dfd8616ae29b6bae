/*
 * Wraps the CODESYS project, object manager and device repository for the CPX system editor. It
 * looks up installed device descriptions, inserts, removes, renames, finds and opens device
 * objects in the primary project, and turns text into valid, unique object names. DeviceSignature
 * holds a description's type, id and version text and turns the text into a comparable Version,
 * which GetDeviceSignatures uses to keep only the newest description per id. AddDevice chains
 * these steps: it maps a module to an id, picks the newest signature, builds the object through
 * the device object factory and names it with ValidatedName. The add, remove, rename, search and
 * open methods return early when there is no primary project or main frame, and they show
 * exceptions through the message service instead of throwing.
 */
using _3S.CoDeSys.Core.Components;
using static _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using _3S.CoDeSys.Utilities;
using Zallevia.CPX.Control;
using Zallevia.DeviceEditorCPX.Resources;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    /// <summary>
    /// Type, id and version of one device description, all kept as text; the constructor stores the
    /// three values unchanged.
    /// </summary>
    public class DeviceSignature
    {
        public DeviceSignature(string Type, string Id, string Version)
        {
            this.Type = Type;
            this.Id = Id;
            this.Version = Version;
        }

        public string Id
        { get; set; }

        public string Type
        { get; set; }

        public string Version
        { get; set; }

        /// <summary>
        /// Parses Version again on each read. Text that Version cannot parse, such as null, a
        /// single number like "3" or letters, yields 0.0, so such an entry loses every
        /// newest-version comparison against a parsable one.
        /// </summary>
        public Version VersionValue
        {
            get
            {
                try
                {
                    return new Version( this.Version );
                }
                catch
                {
                    return new Version( "0.0" );
                }
            }
        }
    }

    public class AP_Tools
    {
        /// <summary>
        /// Class id passed to ComponentManager.CreateInstance in AddDevice to get the factory that
        /// builds device objects.
        /// </summary>
        private static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid( "84d12aa5-3225-473b-9df6-18af40889bdf" );

        /// <summary>
        /// Public and not readonly, so any code can replace this instance or change its properties.
        /// </summary>
        public static DeviceSignature CANBusSig =
            new DeviceSignature( "15", "181015", "3.4.2.0" );

        /// <summary>
        /// Each flag is set at the start of AddDevice or RemoveDevice and cleared in its finally
        /// block, so it drops back to false after an exception or an early return as well.
        /// </summary>
        public static bool AddDeviceActive = false;
        public static bool RemoveDeviceActive = false;

        /// <summary>
        /// True only for a non-null device whose identification type equals MODULE_TYPE_MASTER and
        /// whose id begins with the given prefix; the prefix comparison is case-sensitive.
        /// </summary>
        public static bool IsCBUSMaster( IDeviceObject device )
        {
            if ( device == null ) return false;
            return ( device.DeviceIdentification.Type == Constants.MODULE_TYPE_MASTER ) & device.DeviceIdentification.Id.StartsWith( "103D" );
        }

        /// <summary>
        /// Gets the signature.
        /// </summary>
        public static List<DeviceSignature> GetDeviceSignatures( int type )
        {
            // Reads every description in the device repository, keeps those with the requested
            // numeric type and copies each into a DeviceSignature, turning the type back into
            // text.
            List<DeviceSignature> resultList =
                ( (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance( typeof( IDeviceRepository ).FullName ) ) // No version specific IID
                    .GetAllDevices().Cast<IDeviceDescription>()
                    .Where( device => device.DeviceIdentification.Type == type )
                    .ToList()
                    .ConvertAll( d => new DeviceSignature(
                                          d.DeviceIdentification.Type.ToString(),
                                          d.DeviceIdentification.Id,
                                          d.DeviceIdentification.Version ) );

            Dictionary<string, DeviceSignature> newestDeviceSig = new Dictionary<string, DeviceSignature>();
            foreach ( DeviceSignature device in resultList )
            {
                string key = device.Id + device.Type;
                if ( newestDeviceSig.ContainsKey( key ) )
                {
                    if ( device.VersionValue > newestDeviceSig[key].VersionValue )
                        newestDeviceSig[key] = device;
                }
                else
                    newestDeviceSig[key] = device;
            }


            return newestDeviceSig.Values.ToList();
        }

        /// <summary>
        /// Gets the signature.
        /// </summary>
        public static List<DeviceSignature> GetDeviceSignatures( int type, string version )
        {
            // Unlike the other overload, this one matches the version text exactly and returns
            // every match, including several with the same id, without reducing to the newest.
            List<DeviceSignature> resultList =
                ( (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance( typeof( IDeviceRepository ).FullName ) ) // No version specific IID
                    .GetAllDevices().Cast<IDeviceDescription>()
                    .Where( device => device.DeviceIdentification.Type == type && device.DeviceIdentification.Version == version )
                    .ToList()
                    .ConvertAll( d => new DeviceSignature(
                                          d.DeviceIdentification.Type.ToString(),
                                          d.DeviceIdentification.Id,
                                          d.DeviceIdentification.Version ) );
            return resultList;
        }

        /// <summary>
        /// Gets the device.
        /// </summary>
        /// <returns></returns>
        public static IDeviceObject GetSelectedDevice()
        {
            if ( Engine.Projects.PrimaryProject == null )
            {
                return null;
            }

            var selectedNodes = Engine.Projects.PrimaryProject.SelectedSVNodes;

            // A device is returned only when exactly one node is selected and its object type is a
            // device type; no selection, several selected nodes or any other object type gives
            // null.
            if ( selectedNodes == null || selectedNodes.Length != 1 )
            {
                return null;
            }

            var metaObjStubSelected = selectedNodes[0].GetMetaObjectStub();
            if ( typeof( IDeviceObject ).IsAssignableFrom( metaObjStubSelected.ObjectType ) )
            {
                // The device is fetched with GetObjectToRead, not for modification.
                return (IDeviceObject)ObjectMgr.GetObjectToRead( metaObjStubSelected.ProjectHandle, metaObjStubSelected.ObjectGuid ).Object;
            }

            return null;
        }

        /// <summary>
        /// Builds the name in three steps: replace characters that are not allowed, prefix a
        /// leading digit, then add a counter until no object in the primary project has the name.
        /// </summary>
        public static string ValidatedName( string name )
        {
            char[] valid = ( "_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890" ).ToCharArray();
            for ( int i = 0; i < name.Length; i++ )
            {
                // Replace swaps every occurrence of the character at once and keeps the length, so
                // the index walk stays aligned. Example: "DI 8-fach" becomes "DI_8_fach".
                if ( !valid.Contains( name[i] ) )
                    name = name.Replace( name[i], '_' );
            }

            int output = 0;
            // A leading digit gets an underscore in front, so "8DI" becomes "_8DI".
            if ( int.TryParse( name[0].ToString(), out output ) )
                name = "_" + name;

            string newName = name;
            string add = "";
            int nr = 0;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                Guid[] list = ObjectMgr.GetAllObjects( projectHandle );
                bool flag;
                // Scans all project objects for an exact, case-sensitive match. On a hit it raises
                // the counter and starts the scan again, so if "Name" and "Name_1" both exist the
                // result is "Name_2".
                do
                {
                    flag = true;
                    foreach ( Guid id in list )
                    {
                        var p = ObjectMgr.GetMetaObjectStub( projectHandle, id );
                        if ( p.Name == newName + add )
                        {
                            nr++;
                            add = "_" + nr.ToString();
                            flag = false;
                            break;
                        }
                    }
                } while ( flag == false );
            }
            catch ( Exception ex )
            {
                // A failed lookup is shown as an error, and the candidate reached so far is still
                // returned.
                Engine.MessageService.Error( ex.Message );
            }
            return newName + add;
        }

        /// <summary>
        /// Places a device for the module as the last child of the parent: the newest installed description of the
        /// module's id (type MODULE_TYPE_DEVICE), named after the module's type.
        /// </summary>
        public static void AddDevice( IDeviceObject parent, ModuleInstance module )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return;
            try
            {
                AddDeviceActive = true;
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                string id = IniConverter.GetModuleId( module.CPXIniModule );
                // If no installed description has the module's id, the error names the module type
                // and nothing is added; finally still clears AddDeviceActive.
                DeviceSignature signature = GetDeviceSignatures( Constants.MODULE_TYPE_DEVICE ).FirstOrDefault( d => d.Id == id );
                if ( signature == null )
                {
                    Engine.MessageService.Error( PluginStrings.NoDeviceDescriptionFound + ": " + module.Type );
                    return;
                }
                // The factory builds the object from the signature first. AddObject then inserts
                // it under the parent with a new guid, and ObjectCreated is called afterwards with
                // the guid that AddObject returns.
                IObjectFactory factory = (IObjectFactory)ComponentManager.Singleton.CreateInstance( GUID_DEVICEOBJECTFACTORY );
                IObject device = factory.Create( signature.Type, signature.Id, signature.Version );
                Guid guid = ObjectMgr.AddObject( projectHandle, parent.MetaObject.ObjectGuid, Guid.NewGuid(), device, ValidatedName( module.Type ), -1 );
                factory.ObjectCreated( projectHandle, guid );
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( PluginStrings.CouldntAddDeviceToProject + ": " + ex.Message );
            }
            finally
            {
                AddDeviceActive = false;
            }
        }

        /// <summary>
        /// Removes the device only if its guid still exists in the primary project, so a device
        /// that is already gone is skipped without a message; RemoveDeviceActive is true only
        /// during the attempt.
        /// </summary>
        public static void RemoveDevice( IDeviceObject device )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return;
            try
            {
                RemoveDeviceActive = true;
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                if ( ObjectMgr.ExistsObject( projectHandle, device.MetaObject.ObjectGuid ) )
                {
                    ObjectMgr.RemoveObject( projectHandle, device.MetaObject.ObjectGuid );
                }
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
            }
            finally
            {
                RemoveDeviceActive = false;
            }
        }

        /// <summary>
        /// Walks only the direct sub-objects of parrent. For each child that is a device, it saves
        /// and closes all open editors before the type check, so editors of devices that stay are
        /// closed too. Only children whose type equals deviceType are removed. An exception ends
        /// the walk, and the remaining children stay untouched.
        /// </summary>
        public static void RemoveDevices( int deviceType, IDeviceObject parrent )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                Guid[] interestingGuids = parrent.MetaObject.SubObjectGuids;
                IMetaObjectStub metInstaller = null;
                foreach ( Guid interestingGuid in interestingGuids )
                {
                    metInstaller = ObjectMgr.GetMetaObjectStub( projectHandle, interestingGuid );
                    if ( metInstaller == null ) continue;
                    if ( typeof( IDeviceObject ).IsAssignableFrom( metInstaller.ObjectType ) )
                    {
                        var installerDevice = ObjectMgr.GetObjectToRead( projectHandle, metInstaller.ObjectGuid ).Object
                                as IDeviceObject;
                        if ( installerDevice == null )
                            continue;
                        {
                            // close all opened editors
                            foreach ( var editor in Engine.EditorManager.GetEditors( projectHandle, metInstaller.ObjectGuid ) )
                            {
                                Engine.EditorManager.SaveEditor( editor, true );
                                Engine.EditorManager.CloseEditor( editor );
                            }

                            if ( installerDevice.DeviceIdentification.Type == deviceType )
                            {
                                ObjectMgr.RemoveObject( projectHandle, metInstaller.ObjectGuid );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
            }
        }

        /// <summary>
        /// Searches every object of the primary project at any depth and removes each device of the
        /// given type; unlike the overload with a parent, it does not save or close open editors
        /// first.
        /// </summary>
        public static void RemoveDevices( int deviceType )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                Guid[] interestingGuids = ObjectMgr.GetAllObjects( projectHandle );
                IMetaObjectStub metInstaller = null;
                foreach ( Guid interestingGuid in interestingGuids )
                {
                    metInstaller = ObjectMgr.GetMetaObjectStub( projectHandle, interestingGuid );
                    if ( metInstaller == null ) continue;
                    if ( typeof( IDeviceObject ).IsAssignableFrom( metInstaller.ObjectType ) )
                    {
                        var installerDevice = ObjectMgr.GetObjectToRead( projectHandle, metInstaller.ObjectGuid ).Object
                                as IDeviceObject;
                        if ( installerDevice != null && installerDevice.DeviceIdentification.Type == deviceType )
                        {
                            {
                                ObjectMgr.RemoveObject( projectHandle, metInstaller.ObjectGuid );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
            }
        }

        public static void RenameDevice( IDeviceObject device, string newName )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                // The early return compares the raw newName, but the rename uses ValidatedName.
                // Example: "Valve 1" becomes "Valve_1", or "Valve_1_1" if any object, this device
                // included, is already named "Valve_1".
                if ( device.MetaObject.Name == newName ) return;
                ObjectMgr.RenameObject( projectHandle, device.MetaObject.ObjectGuid, ValidatedName( newName ) );
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
            }
        }

        /// <summary>
        /// Returns the first device of the given type in the order GetAllObjects yields guids. It
        /// returns null when none matches, when there is no project or frame, or after a reported
        /// exception.
        /// </summary>
        public static IDeviceObject GetDevice( int deviceType )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return null;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                Guid[] interestingGuids = ObjectMgr.GetAllObjects( projectHandle );
                IMetaObjectStub metInstaller = null;
                foreach ( Guid interestingGuid in interestingGuids )
                {
                    metInstaller = ObjectMgr.GetMetaObjectStub( projectHandle, interestingGuid );
                    if ( metInstaller == null ) continue;
                    if ( typeof( IDeviceObject ).IsAssignableFrom( metInstaller.ObjectType ) )
                    {
                        var installerDevice = ObjectMgr.GetObjectToRead( projectHandle, metInstaller.ObjectGuid ).Object
                                as IDeviceObject;
                        if ( installerDevice != null && installerDevice.DeviceIdentification.Type == deviceType )
                        {
                            return installerDevice;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
            }
            return null;
        }

        /// <summary>
        /// Asks the frame's view factory manager for the default editor view for the object type
        /// and its embedded object types, then opens that view; any failure is reported and gives
        /// null.
        /// </summary>
        public static IEditorView OpenDevice( IDeviceObject device )
        {
            if ( Engine.Projects.PrimaryProject == null || Engine.Frame == null ) return null;
            try
            {
                int projectHandle = Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub metInstaller = ObjectMgr.GetMetaObjectStub( projectHandle, device.MetaObject.ObjectGuid );
                Type[] list = metInstaller.EmbeddedObjectTypes;
                Guid view_GUID = Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory( metInstaller.ObjectType, list );
                return Engine.Frame.OpenEditorView( metInstaller, view_GUID, null );
            }
            catch ( Exception ex )
            {
                Engine.MessageService.Error( ex.Message );
                return null;
            }
        }
    }
}
