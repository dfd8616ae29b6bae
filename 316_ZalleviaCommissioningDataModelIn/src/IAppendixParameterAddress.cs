/*
 * Parameter address made from a base address plus an appendix string, which GetAppendixParameters
 * matches on BaseParameterAddress.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface IAppendixParameterAddress : IParameterAddress
    {
        IParameterAddress BaseParameterAddress { get; }
        string Appendix { get; }
    }
}
