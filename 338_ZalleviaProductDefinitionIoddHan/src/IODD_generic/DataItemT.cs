/*
 * A data item entry that adds one untyped value, Item, to ObjectT. The parameterless constructor
 * leaves it null, and the other constructor stores any object as given.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DataItemT : ObjectT {
        
        private object item;

        public DataItemT()
        {
        }

        public DataItemT(object item)
        {
            this.item = item;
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
    }
}
