/*
 * Contract that turns one APDD string into an APDD object model.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser
{
    internal interface IAPDDParser
    {
        APDD Parse(string apddString);
    }
}
