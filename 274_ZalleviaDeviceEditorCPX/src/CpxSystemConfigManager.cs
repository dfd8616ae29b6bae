/*
 * Keeps the modules under a CPX system device in step with that system's allowed-device list. When
 * a system-category device is updated, each child is matched by type and id against the parent's
 * "Zallevia.CPX" connector list, and the last match is applied through the host's update-device
 * command. The tree selection is saved before each command and restored afterwards.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX
{
    internal class CpxSystemConfigManager
    {
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        public CpxSystemConfigManager()
        {
            APEnvironment.DeviceManager.DeviceUpdated += DeviceManagerOnDeviceUpdated;
        }

        private void DeviceManagerOnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            // Only updates to devices of the CPX system category start a rebuild, and all other
            // device updates are ignored.
            if(e.DeviceIdentification.Type == Constants.MODULE_TYPE_MASTER)
            {
                RebuildCpxSystemMapping(e.ProjectHandle, e.ObjectGuid, e.DeviceIdentification);
            }
        }

        private static void RebuildCpxSystemMapping(int projectHandle, System.Guid cpxSystemObjectGuid,
            _3S.CoDeSys.Core.Device.IDeviceIdentification cpxSystemDi)
        {
            var cpxSystemNode = APEnvironment.ObjectManager.GetProjectStructure(projectHandle).FindNode(cpxSystemObjectGuid, true);
            if (cpxSystemNode == null)
            {
                throw new System.Exception("Failed to update CPXSystem mapping. Failed to retrieve CPXSystem node.");
            }
            var cpxSystem = cpxSystemNode.GetObject(false) as IDeviceObject;
            var childNodes = cpxSystemNode.GetNodes();
            foreach(var childNode in childNodes)
            {
                var childNodeDi = (childNode.GetObject(false) as IDeviceObject).DeviceIdentification;
                // Type and id come from the child, but the version is left open, so every listed
                // version of that module is a candidate.
                var allAllowedDevices = GetAllowedDevices(cpxSystem, "Zallevia.CPX", childNodeDi.Type, childNodeDi.Id);
                if (allAllowedDevices.Count == 0)
                {
                    continue;
                }
                // The last entry in connector list order wins, not the highest version. With
                // entries 1.0 then 2.0 for the same id, 2.0 is chosen, and with the order reversed
                // 1.0 would be.
                var newDi = allAllowedDevices.Last();
                UpdateDevice(projectHandle, childNode.ObjectGuid, newDi);
            }
        }

        private static void UpdateDevice(int projectHandle, System.Guid deviceObjectGuid,
            DeviceIdentification newDi)
        {
            var project = APEnvironment.Engine.Projects.GetProjectByHandle(projectHandle);
            var selectedNodes = project.SelectedSVNodes;
            try
            {
                project.SelectSVNode(APEnvironment.ObjectManager.GetStructuredView(projectHandle, TypeGuids.StructuredViews.Devices).GetNode(deviceObjectGuid), false);
                // The arguments are the handle, the type in invariant culture, the id, the version
                // and the object guid, in that order.
                string[] args = {projectHandle.ToString(), newDi.Type.ToString(CultureInfo.InvariantCulture), newDi.Id, newDi.Version, deviceObjectGuid.ToString()};
                APEnvironment.CommandManager.ExecuteCommand(TypeGuids.Commands.UpdateDevice, args);
            }
            catch (System.Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message carries the full text
                // of the original, including its stack trace.
                throw new System.Exception($"Failed to update device.\n{e}");
            }
            finally
            {
                // Previously selected nodes whose objects no longer exist are dropped before the
                // old selection is restored.
                project.SelectSVNodes(
                    selectedNodes.Where(node => APEnvironment.ObjectManager.ExistsObject(node.ProjectHandle, node.ObjectGuid)).ToArray(),
                    false);
            }
        }
        private static IReadOnlyList<DeviceIdentification> GetAllowedDevices(IDeviceObject parentDevice, string connectorInterface, int? filterType, string filterId, string filterVersion = null)
        {
            // Only IConnector8 connectors are considered, and the first one whose interface name
            // matches is used. If none matches, an exception is thrown.
            var connector = parentDevice.Connectors.OfType<IConnector8>().FirstOrDefault(conn => conn.Interface == connectorInterface);
            if(connector == null)
                throw new System.Exception($"DeviceObject.GetAllowOnlyDevices(): Connector interface '{connectorInterface}' not found!");
            IEnumerable<_3S.CoDeSys.Core.Device.IDeviceIdentification> devices = connector.AllowOnlyDevices;
            // A null filter leaves that field unconstrained, and the filters stack, so a device
            // must match every one that is supplied.
            if(filterType != null)
            {
                devices = devices.Where(d => d.Type == filterType.Value);
            }
            if(filterId != null)
            {
                devices = devices.Where(d => d.Id == filterId);
            }
            if(filterVersion != null)
            {
                devices = devices.Where(d => d.Version == filterVersion);
            }
            // ToArray runs the deferred filters once and returns the matches as local
            // DeviceIdentification values in connector list order.
            return devices.Select(devId => new DeviceIdentification(devId.Type, devId.Id, devId.Version)).ToArray();
        }
    }
}
