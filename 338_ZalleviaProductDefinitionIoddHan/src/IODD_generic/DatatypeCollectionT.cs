/*
 * Wraps a list of datatype definitions. The parameterless constructor leaves the list null, so
 * DeviceFunctionT passes a new empty list instead. The other constructor keeps the caller's list
 * itself, not a copy.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DatatypeCollectionT
    {
        private System.Collections.Generic.List<DatatypeT> datatype;

        public DatatypeCollectionT()
        {
        }

        public DatatypeCollectionT(System.Collections.Generic.List<DatatypeT> datatype)
        {
            this.datatype = datatype;
        }

        public System.Collections.Generic.List<DatatypeT> Datatype
        {
            get
            {
                return datatype;
            }
            set
            {
                datatype = value;
            }
        }
    }
}
