using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    // The IODD factories resolve a datatype reference in the standard definitions' and the device's datatypes.

    public static class DatatypeLookup
    {
        /// <summary>The datatype with the referenced id, or null.</summary>
        public static DatatypeT FindDataTypeT(this IEnumerable<DatatypeT> datatypes, DatatypeRefT reference) =>
            reference == null ? null : datatypes?.FirstOrDefault(x => x?.Id == reference.DatatypeId);
    }
}
