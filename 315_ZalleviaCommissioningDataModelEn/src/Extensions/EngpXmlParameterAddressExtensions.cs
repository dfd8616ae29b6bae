/*
 * Copies a parameter address with a replaced indexer, keeping its SystemId, Id and ArrayIndex
 * segments, and returns null when no address is given.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.EngpXml.Extensions
{
    public static class EngpXmlParameterAddressExtensions
    {
        public static IParameterAddress GetAddressWithNewIndexer(this IParameterAddress? parameterAddress, ushort indexer)
        {
            if (parameterAddress == null)
            {
                return null;
            }

            // Each segment is read by name and converted to the type the constructor takes, with
            // the new indexer placed before ArrayIndex.
            return new EngpXmlParameterAddress(parameterAddress.GetSegmentAs<ushort>("SystemId"), parameterAddress.GetSegmentAs<uint>("Id"), indexer, parameterAddress.GetSegmentAs<ushort>("ArrayIndex"));
        }
    }
}
