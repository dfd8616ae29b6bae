using System;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX
{
    public partial class ServiceCIConnection
    {
        /// <summary>
        /// The instance number of the device in the CI request: its position (from 0) among the
        /// devices below the same parent whose connectors have the same module type.
        /// </summary>
        private uint GetModuleInstance(IDeviceObject device)
        {
            IMetaObject metaObject = device.MetaObject;
            if (metaObject == null || metaObject.ParentObjectGuid == Guid.Empty)
                return 0;
            uint instance = 0;
            foreach (Guid sibling in SystemInstances.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, metaObject.ParentObjectGuid).SubObjectGuids)
            {
                if (sibling == metaObject.ObjectGuid)
                    return instance;
                IDeviceObject siblingDevice = SystemInstances.ObjectMgr.GetObjectToRead(metaObject.ProjectHandle, sibling).Object as IDeviceObject;
                if (siblingDevice != null && siblingDevice.Connectors.Cast<IConnector>().Any(c => c.ModuleType == connector.ModuleType))
                    instance++;
            }
            return instance;
        }
    }
}
