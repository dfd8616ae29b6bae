/*
 * Describes a method parameter's size by a byte size and an element count. It can also refer to
 * another parameter through the dynamic DescribingMethodParameter.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class SizeDescription
    {
        #region Constructors and Destructors

        /// <summary>
        /// byteSize and elementCount are ints separated by the dynamic argument, and the dynamic
        /// argument accepts any value at compile time.
        /// </summary>
        public SizeDescription(int byteSize, dynamic describingMethodParameter, int elementCount)
        {
            ByteSize = byteSize;
            ElementCount = elementCount;
            DescribingMethodParameter = describingMethodParameter;
        }

        #endregion

        #region Public Properties

        public int ByteSize { get; }
        public int ElementCount { get; }
        public dynamic DescribingMethodParameter { get; }

        #endregion
    }
}
