/*
 * Product-definition exception that can also carry a file's text in FileContent, which stays null
 * when no content argument is given.
 */
using System;

namespace Zallevia.ProductDefinition.Exceptions
{
    public class ProductDefinitionParseException : ProductDefinitionException
    {
        public string FileContent { get; }

        public ProductDefinitionParseException(string message, string fileContent = null) : base(message)
        {
            this.FileContent = fileContent;
        }

        public ProductDefinitionParseException(string message, Exception innerException, string fileContent = null) : base(message, innerException)
        {
            this.FileContent = fileContent;
        }
    }
}
