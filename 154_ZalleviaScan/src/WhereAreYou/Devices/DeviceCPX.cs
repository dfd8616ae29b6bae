using System;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Base of the CPX device types found by the "where are you" search (listed under CPX).
    /// </summary>
    public abstract class DeviceCPX : DeviceBase
    {
        protected DeviceCPX(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible,
            IScanHandler scanHandler, List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
        {
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.CPX);
        }
    }
}
