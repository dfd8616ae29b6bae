using System;

namespace Zallevia.ToolSuite.Core.Exceptions
{
    /// <summary>
    /// Custom Exception which is thrown when the CatalogItem with the given CatalogItemIndex could not be found
    /// </summary>
    class CatalogItemNotFoundException : Exception
    {
        /// <summary>
        /// Thrown when no catalog item matches the requested index.
        /// </summary>
        public CatalogItemNotFoundException(string message)
            : base(message) { }
    }
}
