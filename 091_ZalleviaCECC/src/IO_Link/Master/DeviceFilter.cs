/*
 * Filters the device catalogue. Entries whose identification type is 176 are hidden unless their
 * Id is exactly "103D 0008" or "103D 0009", and devices of all other types stay visible.
 */
using _3S.CoDeSys;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using System;

namespace Zallevia.CECC.IO_Link.Master
{
    [TypeGuid("{B8F057D0-1837-4B3B-BECF-810D1A2070FC}")]
    class DeviceFilter : IDeviceCatalogueFactory
    {
		public bool Match(IMetaObjectStub mos, IDeviceDescription devdesc, IRepositorySource source, out bool bDoNotShowDevice)
		{
			bDoNotShowDevice = false;
            if (devdesc.DeviceIdentification.Type == 176)
			{
                if (devdesc.DeviceIdentification.Id == "103D 0008"
                    || devdesc.DeviceIdentification.Id == "103D 0009")
                {
                    bDoNotShowDevice = false;
                }
                else
                    bDoNotShowDevice = true;
			}
			// Returns true in every case, so visibility is decided only through bDoNotShowDevice.
			return true;
		}
    }
}
