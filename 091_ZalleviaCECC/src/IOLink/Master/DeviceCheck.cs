/*
 * Decides whether a device counts as an IO-Link master, either for the one object currently
 * selected in the primary project or for a given device object. A device qualifies when its
 * identification type equals CT_IOLINK_MASTER and its Id string starts with "103D".
 */
using System;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;

namespace Zallevia.CECC.IOLink.Master
{
    static class DeviceCheck
    {
        public static bool IsIOLMaster()
        {
            IProject iApplication_IF = SystemInstances.Engine.Projects.PrimaryProject;
            if (iApplication_IF == null) { return false; }
            
            ISVNode[] selectedSVNodes = iApplication_IF.SelectedSVNodes;
            if (selectedSVNodes == null || selectedSVNodes.Length == 0) { return false; }
            // A multiple selection is treated as no master, so only a selection of exactly one
            // node is checked.
            if (selectedSVNodes.Length > 1) { return false; }
            
            IMetaObject iMetaObject_IF = SystemInstances.ObjectMgr.GetObjectToRead(
                selectedSVNodes[0].ProjectHandle, 
                selectedSVNodes[0].ObjectGuid);
            if (iMetaObject_IF == null) { return false; }
            // The selected object may be any kind of object; only a device object can be a master.
            IDeviceObject device = iMetaObject_IF.Object as IDeviceObject;
            if (device == null) { return false; }
            return IsIOLMaster(device);
        }

        public static bool IsIOLMaster(IDeviceObject device)
        {
			// The Id prefix uses the same digits as the vendor ID constant written in hex.
			if ((device.DeviceIdentification.Type == Constants.CT_IOLINK_MASTER) &
				(device.DeviceIdentification.Id.StartsWith("103D")))
			{
				return true;
			}

			return false;
        }
    }
}
