using System;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Base of the CPX fieldbus nodes found by the "where are you" search (listed under CPX and Fieldbus).
    /// </summary>
    public abstract class DeviceCPX_FBxx : DeviceCPX
    {
        protected DeviceCPX_FBxx(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible,
            IScanHandler scanHandler, List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
        {
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }
    }
}
