/*
 * A suite catalog item that also keeps the CODESYS DeviceInfo it was built from, set once in the
 * constructor.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class CodesysCatalogItem : SuiteCatalogItem
    {
        public CodesysCatalogItem(CatalogItemData2 data, DeviceInfo deviceInfo) : base(data)
        {
            DeviceInfo = deviceInfo;
        }

        public DeviceInfo DeviceInfo { get; }
    }
}
