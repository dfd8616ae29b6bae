/*
 * Single check of whether a parameter address is on the black list.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface IParametersUIWritableBlackList
    {
        bool IsOnBlackList(IParameterAddress parameterAddress);
    }
}
