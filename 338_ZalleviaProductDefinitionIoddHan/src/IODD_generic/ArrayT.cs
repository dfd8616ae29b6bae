/*
 * Describes an array datatype as an element description of any type plus an element count. It adds
 * these two members to ComplexDatatypeT and is built either empty or from both values at once.
 */
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ArrayT : ComplexDatatypeT {
        
        /// <summary>
        /// A byte, so counts run only from 0 to 255.
        /// </summary>
        private byte count;
        
        private object item;

        public ArrayT()
        {
        }

        public ArrayT(object item, byte count)
        {
            this.item = item;
            this.count = count;
        }

        public object Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }
        
        public byte Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }
    }
}
