/*
 * Describes one argument of a diagnosis by index number, data type, name and description.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class DiagnosisArgument
    {
        #region Constructors and Destructors

        /// <summary>
        /// Nothing here ties IndexNumber to the argument's position in Diagnosis.Arguments. The
        /// three string arguments come in alphabetical order.
        /// </summary>
        public DiagnosisArgument(string dataType, string description, ushort indexNumber, string name)
        {
            IndexNumber = indexNumber;
            DataType = dataType;
            Name = name;
            Description = description;
        }

        #endregion

        #region Public Properties

        public ushort IndexNumber { get; }
        public string DataType { get; }
        public string Name { get; }
        public string Description { get; }

        #endregion
    }
}
