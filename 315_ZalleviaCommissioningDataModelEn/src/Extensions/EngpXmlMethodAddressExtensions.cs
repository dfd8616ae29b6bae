/*
 * Copies a method address, keeping its SystemId and Id segments but using the given indexer, and
 * returns null when no address is given.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.EngpXml.Extensions
{
    public static class EngpXmlMethodAddressExtensions
    {
        public static IMethodAddress GetAddressWithNewIndexer(this IMethodAddress? methodAddress, ushort indexer)
        {
            if (methodAddress == null)
            {
                return null;
            }

            return new EngpXmlMethodAddress(methodAddress.GetSegmentAs<ushort>("SystemId"), methodAddress.GetSegmentAs<uint>("Id"), indexer);
        }
    }
}
