/*
 * Refers to a port by a reference path string instead of holding the port itself.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class PortRef
    {
        #region Constructors and Destructors

        /// <summary>
        /// The path is stored unchecked and may be null.
        /// </summary>
        public PortRef(string referencePath)
        {
            ReferencePath = referencePath;
        }

        #endregion

        #region Public Properties

        public string ReferencePath { get; }

        #endregion
    }
}
