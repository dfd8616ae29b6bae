/*
 * Tree node for device descriptions: it inherits children of its own type from
 * HierarchicalItemData and holds a name, an optional notification flag, an optional timestamp and
 * its own description list.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    [IgnoreType]
    public class DeviceDescriptionNodeData : HierarchicalItemData<DeviceDescriptionNodeData>
    {
        public DeviceDescriptionNodeData()
        {
        }

        public DeviceDescriptionNodeData(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Nullable, so null means not set, which differs from false.
        /// </summary>
        public bool? IsNotificationEnabled { get; set; }
        public LocalizedIdentifier Name { get; set; }
        public DateTime? TimeStamp { get; set; }
        public List<DeviceDescriptionData> DeviceDescriptions { get; set; }
    }
}
