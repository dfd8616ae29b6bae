/*
 * Points to a datatype by its string id only. Nothing here looks the id up or checks that it
 * exists, and the parameterless constructor leaves it null.
 */
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DatatypeRefT {
        
        private string datatypeId;

        public DatatypeRefT()
        {
        }

        public DatatypeRefT(string datatypeId)
        {
            this.datatypeId = datatypeId;
        }

        public string DatatypeId
        {
            get
            {
                return datatypeId;
            }
            set
            {
                datatypeId = value;
            }
        }
    }
}
