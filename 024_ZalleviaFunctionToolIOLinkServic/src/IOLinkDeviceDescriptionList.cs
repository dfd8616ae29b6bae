/*
 * Device description list whose factory methods create IOLinkDeviceDescription items, and which
 * can be synchronized from another such list by device identification.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ComponentData.Device;

    public class IOLinkDeviceDescriptionList : DeviceDescriptionList
    {
        public IOLinkDeviceDescriptionList()
        {
        }

        protected override DeviceDescription CreateItem()
        {
            return new IOLinkDeviceDescription();
        }

        protected override DeviceDescription CreateItem(System.Guid id)
        {
            return new IOLinkDeviceDescription(id);
        }

        protected override DeviceDescription CreateItem(DeviceDescriptionData dataItem, Dictionary<object, object> importCache, System.Func<ItemData, System.Guid> idOverrideFunc = null)
        {
            return IOLinkDeviceDescription.Create(dataItem, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Matches items only by DeviceIdentification. Example with the default filter: this list
        /// holds local A and B, and the source holds local B and C; A is removed, C is moved out of
        /// the source into this list, and this list's own B stays untouched.
        /// </summary>
        public void Synchronize(IOLinkDeviceDescriptionList deviceDescriptions, bool addNew = true, bool removeMissing = true, System.Predicate<DeviceDescription> ddFilter = null)
        {
            if (ddFilter == null)
            {
                // The default filter limits both removal and addition to local descriptions.
                ddFilter = dd => dd.IsLocal;
            }

            if (removeMissing)
            {
                // Snapshot with ToArray because Remove changes this list during the loop.
                DeviceDescription[] toRemove = this.Where(dd => ddFilter(dd)).ToArray();
                foreach (var deviceDescription in toRemove)
                {
                    // Compared against every source item, not only those that pass the filter.
                    if (deviceDescriptions.All(dd => dd.DeviceIdentification != deviceDescription.DeviceIdentification))
                    {
                        this.Remove(deviceDescription);
                    }
                }
            }

            if (addNew)
            {
                DeviceDescription[] toAdd = deviceDescriptions.Where(dd => ddFilter(dd)).ToArray();
                foreach (var deviceDescription in toAdd)
                {
                    if (this.All(dd => dd.DeviceIdentification != deviceDescription.DeviceIdentification))
                    {
                        // The item is moved, not copied: the source list loses it.
                        deviceDescriptions.Remove(deviceDescription);
                        this.Add(deviceDescription);
                    }
                }
            }
        }
    }
}
