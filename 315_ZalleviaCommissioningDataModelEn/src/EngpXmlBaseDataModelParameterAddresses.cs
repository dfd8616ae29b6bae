/*
 * Supplies one fixed four-part parameter address as a static property.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    static class EngpXmlBaseDataModelParameterAddresses
    {
        /// <summary>
        /// Every read builds a new instance, so separate reads never share a reference.
        /// </summary>
        public static IParameterAddress P0_71_0_0 { get { return new EngpXmlParameterAddress(0, 71, 0, 0); }   }
    }
}
