/*
 * Abstract base for the CPX fieldbus nodes: it passes all constructor arguments unchanged up to
 * DeviceCPX and adds the Fieldbus category after the base ones, so the list ends with CPX and then
 * Fieldbus.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public abstract class DeviceCPX_FBxx : DeviceCPX
    {
        protected DeviceCPX_FBxx(ICommandManager commandManager, String hardwareTypeId, Guid guid, String hardwareTypeName, IScanHandler scanHandler, List<ProductInfo>  productInfo) : 
            base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfo)
        {
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }
    }
}
