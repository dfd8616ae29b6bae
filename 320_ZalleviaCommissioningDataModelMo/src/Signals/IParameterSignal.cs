/*
 * Extends the signal contract with read-only access to an associated parameter.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals
{
    public interface IParameterSignal : ISignal
    {
        IParameter Parameter { get; }
    }
}
