/*
 * Extension helpers let callers find, add, remove and replace device objects in a project
 * structure, and query a device repository by id, type and version. Each project-structure helper
 * accepts a null structure and then does nothing, returning false or null. Failures reported by
 * the underlying calls become a null result rather than an exception. The command GUIDs are fixed
 * identifiers kept as shared read-only values.
 */
using System;
using System.Linq;
using Zallevia.CoDeSys.Contract;

namespace Zallevia.Plugin.CPX_AP.Codesys
{
    public static class CodesysServiceExtensions
    {
        public static bool TryGetDeviceObject(this ICdsProjectStructure projectStructure, Guid deviceObjectId, bool toModify, out ICdsDeviceObject deviceObject)
        {
            deviceObject = default;
            // A missing node or an object that is not a device object both give false, with
            // deviceObject left null.
            var pSNode = projectStructure?.FindNode(deviceObjectId, true);
            if(pSNode == default)
                return false;
            // toModify is passed straight through to GetObject, which decides whether the returned
            // object may be changed.
            deviceObject = pSNode.GetObject(toModify) as ICdsDeviceObject;
            return deviceObject != default;
        }


        public static IDevicePSNode AddDeviceObject(this ICdsProjectStructure projectStructure, Guid parentObjectGuid, DeviceIdentification deviceIdentification, string name = default, string displayName = default, int index = -1)
        {
            // A null structure, a null result or a result that reports errors all give null, so
            // callers cannot tell these cases apart.
            var result = projectStructure?.AddDevice(deviceIdentification, parentObjectGuid, name, displayName, index);
            if(result != default && !result.HasErrors)
                return result.Value;
            else return default;
        }

        public static void RemoveDeviceObject(this ICdsProjectStructure projectStructure, Guid objectGuid)
        {
            projectStructure?.RemoveNodes(new[] { objectGuid });
        }

        public static DeviceIdentification? GetLatestMatchingDeviceIdentification(this ICdsDeviceRepository deviceRepository, string id = default, int? type = default, string version = default)
        {
            // Casting to nullable makes an empty match list give null instead of a default struct.
            // "Latest" means the last entry in the order the repository returns.
            return GetMatchingDeviceIdentifications(deviceRepository, id, type, version).Select(d => (DeviceIdentification?)d).LastOrDefault();
        }

        public static DeviceIdentification[] GetMatchingDeviceIdentifications(this ICdsDeviceRepository deviceRepository, string id = default, int? type = default, string version = default)
        {
            // A null repository response becomes an empty array, so callers never need to check
            // for null.
            var devices = deviceRepository.GetAllDevices(true, type, id, version);
            if(devices == null)
                return Array.Empty<DeviceIdentification>();
            return devices.Select(d => d.DeviceIdentification).ToArray();
        }

        public static IDevicePSNode ReplaceCodesysDevice(this ICdsProjectStructure projectStructure, Guid oldDeviceObjectGuid, DeviceIdentification newDeviceIdentification, string newDisplayName = default)
        {
            // If ReplaceDevice or its Errors is null, the comparison is false and the lookup still
            // runs.
            if((projectStructure?.ReplaceDevice(oldDeviceObjectGuid, newDeviceIdentification, newDisplayName))?.Errors?.Length > 0)
                return default;
            // The replaced node is looked up by the old GUID. A node that is not an IDevicePSNode
            // gives null.
            return projectStructure?.FindNode(oldDeviceObjectGuid, true) as IDevicePSNode;
        }
    }


    public static class CodesysCommands
    {
        /// <summary>
        /// The identifiers are parsed once when the type initializes. Guid.Parse and the Guid
        /// constructor give the same values for these strings.
        /// </summary>
        public static readonly Guid WriteActiveApplicationCommand = new Guid("{975591c7-7bc5-46ee-9b49-2940d6c13003}");
        public static readonly Guid ForceActiveApplication        = new Guid("{dcda7402-d805-460d-ab87-48c4a3d31c37}");
        public static readonly Guid UnforceActiveApplication      = new Guid("{e2427937-56d2-4699-a2e8-1007d9620ce4}");

        public static readonly Guid Delete = new Guid("{c5aaecf0-f55a-4864-871e-4584d1ccc9af}");
        public static readonly Guid Cut    = new Guid("{586fb001-60ca-4dd1-a2f9-f9319ee13c95}");

        public static readonly Guid AddDevice    = new Guid("{b3ffc7be-394a-4e9c-8e85-2fe445849ef6}");
        public static readonly Guid InsertDevice = new Guid("{99c26731-71f6-42cd-8184-434991a5bbc2}");
        public static readonly Guid PlugDevice   = new Guid("{3c9bacd6-cc7d-4ae7-90a6-d35fe7685028}");
        public static readonly Guid AddFolder    = new Guid("{10de7ed7-34fe-4ac3-97d1-97ed66e7874e}");

        public static readonly Guid DisableDevice          = Guid.Parse("{53bb412d-8007-4439-9af9-5708da68aa48}");
        public static readonly Guid DisplayDeviceProperties = Guid.Parse("{748e63e2-68e6-4364-b7dc-8c09a4891a15}");
    }
}
