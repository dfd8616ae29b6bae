/*
 * Names one lifetime data entry and refers to its data through a ParameterReference.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class TraceElement
    {
        #region Constructors and Destructors

        /// <summary>
        /// The reference is stored as given and is not checked.
        /// </summary>
        public TraceElement(ParameterReference data, string name)
        {
            Name = name;
            Data = data;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public ParameterReference Data { get; }

        #endregion
    }
}
