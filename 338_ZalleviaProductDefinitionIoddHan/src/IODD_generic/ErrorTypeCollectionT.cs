/*
 * Wraps the list of error type definitions. The constructor creates the list empty so entries can
 * be added at once, though the setter still accepts null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ErrorTypeCollectionT
    {
        private System.Collections.Generic.List<ErrorTypeT> errorTypeField;
        public ErrorTypeCollectionT()
        {
            this.errorTypeField = new List<ErrorTypeT>();
        }

        public System.Collections.Generic.List<ErrorTypeT> ErrorType
        {
            get
            {
                return errorTypeField;
            }
            set
            {
                errorTypeField = value;
            }
        }
    }
}
