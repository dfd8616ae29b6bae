/*
 * A grouping header keyed by a component address, whose display text is the address path, or empty
 * when there is no address. The base class calls the Specific* overrides. Equality and hashing go
 * by the address alone. Ordering sorts by ordinal path text and then by the address's own
 * comparison, with null addresses first. A header of any other kind never counts as equal, and
 * ordering against it falls back to ordinal comparison of the header texts.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.UI.WPF.Controls
{
    public class ComponentAddressListGroupingControlHeader : ListGroupingControlHeaderBase, IComparable<ComponentAddressListGroupingControlHeader>
    {
        /// <summary>
        /// The constructor the wrappers call. The header shows the component's path in the current language (empty for
        /// rows without a component).
        /// </summary>
        public ComponentAddressListGroupingControlHeader(IComponentAddress componentAddress)
            : base(componentAddress?.GetPath()?.Value ?? string.Empty)
        {
            ComponentAddress = componentAddress;
        }

        public IComponentAddress ComponentAddress { get; }

        protected override int SpecificGetHashCode()
        {
            // Returns 0 for a null address, which matches SpecificEquals treating two null
            // addresses as equal through object.Equals.
            return ComponentAddress?.GetHashCode() ?? 0;
        }

        protected override bool SpecificEquals(IListGroupingControlHeader other)
        {
            if (other is ComponentAddressListGroupingControlHeader otherAsComponentAddressListGroupingControlHeader)
            {
                return Equals(ComponentAddress, otherAsComponentAddressListGroupingControlHeader.ComponentAddress);
            }

            return false;
        }

        protected override int SpecificCompareTo(IListGroupingControlHeader other)
        {
            if (other is ComponentAddressListGroupingControlHeader otherAsComponentAddressListGroupingControlHeader)
            {
                return CompareTo(otherAsComponentAddressListGroupingControlHeader);
            }

            // Mixed header kinds compare by text only; when other is null, string.Compare puts the
            // null text first, so this header sorts after it.
            return string.Compare(Text, other?.Text, StringComparison.Ordinal);
        }

        /// <summary>
        /// A null other is treated like a header with a null address, so it sorts before any header
        /// that has an address.
        /// </summary>
        public int CompareTo(ComponentAddressListGroupingControlHeader other)
        {
            var otherComponentAddress = other?.ComponentAddress;

            if (ComponentAddress == null)
            {
                if (otherComponentAddress == null)
                {
                    return 0;
                }

                // This header has no address but the other has one, so this one sorts first.
                return -1;
            }

            if (otherComponentAddress != null)
            {
                // Comparison has to be based on the component address but also include the
                // component itself, as a path may include multiple components.
                var pathCompare = string.Compare(ComponentAddress.GetPath().Value, otherComponentAddress.GetPath().Value, StringComparison.Ordinal);

                if (pathCompare != 0)
                {
                    return pathCompare;
                }

                // This is reached only when both paths are identical. The address must implement
                // IComparable, because the explicit cast throws InvalidCastException otherwise.
                return ((IComparable)ComponentAddress).CompareTo(otherComponentAddress);
            }

            // This header has an address and the other has none, so this one sorts after it.
            return 1;
        }
    }
}
