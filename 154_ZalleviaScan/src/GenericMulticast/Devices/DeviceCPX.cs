/*
 * Common abstract base for the CPX device types: it forwards every constructor argument unchanged
 * to DeviceBase and adds the CPX category after the base categories, so subclasses that override
 * AppendCategories and call base get CPX before their own entries.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public abstract class DeviceCPX : DeviceBase
    {
        protected DeviceCPX(ICommandManager commandManager, String hardwareTypeId, Guid guid, String hardwareTypeName, IScanHandler scanHandler, List<ProductInfo> productInfo) : 
            base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfo)
        {
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.CPX);
        }
    }
}
