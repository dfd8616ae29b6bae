/*
 * Holds the child nodes of a DeviceDescriptionNode, searches every description reachable through
 * them by regular expressions on type, id and version, and reports its own change events to the
 * parent node's event host.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.ComponentData.Device
{
    public class DeviceDescriptionNodeList : ItemList<DeviceDescriptionNode, IDeviceDescriptionNode, DeviceDescriptionNodeData>, IDeviceDescriptionNodeList
    {
        public DeviceDescriptionNodeList() : base(null) { }

        public DeviceDescriptionNodeList(IItemBase parent) : base(parent) { }

        /// <summary>
        /// A null or blank pattern applies no filter, so with no patterns every reachable
        /// description is returned. An invalid pattern makes the Regex constructor throw
        /// ArgumentException. Gives an empty array when nothing matches.
        /// </summary>
        public DeviceDescription[] FindDeviceDescriptions(
            string typeRegexPattern = null,
            string idRegexPattern = null,
            string versionRegexPattern = null)
        {
            Regex typeRegex = null;
            if (!string.IsNullOrWhiteSpace(typeRegexPattern))
            {
                typeRegex = new Regex(typeRegexPattern);
            }

            Regex idRegex = null;
            if (!string.IsNullOrWhiteSpace(idRegexPattern))
            {
                idRegex = new Regex(idRegexPattern);
            }

            Regex versionRegex = null;
            if (!string.IsNullOrWhiteSpace(versionRegexPattern))
            {
                versionRegex = new Regex(versionRegexPattern);
            }

            var foundDeviceDescriptions = new List<DeviceDescription>();
            // Covers the nodes reached by Flatten over Children and, from each, every description
            // it holds.
            IEnumerable<DeviceDescription> deviceDescriptions =
                this.Flatten(n => n.Children)
                    .SelectMany(n => n.DeviceDescriptions);

            foreach (var dd in deviceDescriptions)
            {
                if (IsMatch(dd.DeviceIdentification, typeRegex, idRegex, versionRegex))
                {
                    foundDeviceDescriptions.Add(dd);
                }
                else if (dd.CatalogItems.Safe().Any(c => IsMatch(c.DeviceIdentification, typeRegex, idRegex, versionRegex)))
                {
                    foundDeviceDescriptions.Add(dd);
                }
            }

            return foundDeviceDescriptions.Count > 0 ?
                foundDeviceDescriptions.ToArray() :
                Array.Empty<DeviceDescription>();
        }

        /// <summary>
        /// A null regex accepts any value. Regex.IsMatch is unanchored, so the pattern "1" matches
        /// version "10.1"; anchors are needed to match a whole value.
        /// </summary>
        private static bool IsMatch(DeviceIdentification di, Regex typeRegex, Regex idRegex, Regex versionRegex)
        {
            if (typeRegex != null && !typeRegex.IsMatch(di.Type)) return false;
            if (idRegex != null && !idRegex.IsMatch(di.Id)) return false;
            if (versionRegex != null && !versionRegex.IsMatch(di.Version)) return false;
            return true;
        }

        protected override void OnChanged(
            ItemListChangeAction action,
            DeviceDescriptionNode[] oldItems,
            DeviceDescriptionNode[] newItems)
        {
            base.OnChanged(action, oldItems, newItems);

            // Nothing is forwarded when the parent is not a DeviceDescriptionNode, for example a
            // list built with the parameterless constructor.
            var parentNode = Parent as DeviceDescriptionNode;
            if (parentNode != null)
            {
                parentNode.EventHost?.RaiseChildrenChanged(parentNode, new ItemListEventArgs<IDeviceDescriptionNode>(action, oldItems?.ToArray<IDeviceDescriptionNode>(), newItems?.ToArray<IDeviceDescriptionNode>()));
            }
        }

        protected override void OnChanging(
            ItemListChangeAction action,
            DeviceDescriptionNode[] oldItems,
            DeviceDescriptionNode[] newItems)
        {
            // Runs the base handling first, then raises ChildrenChanging on the parent's host,
            // with the arrays converted to the interface type.
            base.OnChanging(action, oldItems, newItems);

            var parentNode = Parent as DeviceDescriptionNode;
            if (parentNode != null)
            {
                parentNode.EventHost?.RaiseChildrenChanging(parentNode, new ItemListEventArgs<IDeviceDescriptionNode>(action, oldItems?.ToArray<IDeviceDescriptionNode>(), newItems?.ToArray<IDeviceDescriptionNode>()));
            }
        }
    }
}
