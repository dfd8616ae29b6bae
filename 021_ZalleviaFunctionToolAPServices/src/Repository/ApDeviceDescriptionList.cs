using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;

namespace Zallevia.FunctionTool.APServices.Repository
{
    public class ApDeviceDescriptionList : DeviceDescriptionList
    {
        protected override DeviceDescription CreateItem() => new ApDeviceDescription();

        protected override DeviceDescription CreateItem(Guid id) => new ApDeviceDescription(id);

        protected override DeviceDescription CreateItem(DeviceDescriptionData dataItem, Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc = null)
            => ApDeviceDescription.Create(dataItem, importCache, idOverrideFunc);

        /// <summary>
        /// Takes over the descriptions of the other list that this one lacks (by identification) and drops those the
        /// other list no longer holds; the filter picks the descriptions taken into account (local ones by default).
        /// </summary>
        public void Synchronize(ApDeviceDescriptionList deviceDescriptions, bool addNew = true, bool removeMissing = true,
            Predicate<DeviceDescription> ddFilter = null)
        {
            ddFilter ??= dd => dd.IsLocal;

            if (removeMissing)
            {
                foreach (var deviceDescription in this.Where(dd => ddFilter(dd)).ToArray())
                {
                    if (deviceDescriptions.All(dd => dd.DeviceIdentification != deviceDescription.DeviceIdentification))
                    {
                        Remove(deviceDescription);
                    }
                }
            }

            if (addNew)
            {
                foreach (var deviceDescription in deviceDescriptions.Where(dd => ddFilter(dd)).ToArray())
                {
                    if (this.All(dd => dd.DeviceIdentification != deviceDescription.DeviceIdentification))
                    {
                        deviceDescriptions.Remove(deviceDescription);
                        Add(deviceDescription);
                    }
                }
            }
        }
    }
}
