using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    /// <summary>
    /// A basic parameter value that has no parameter definition of its own.
    /// </summary>
    // Declared nowhere in the checkout; written from its implementer (BasicParameterValue) and the wrapper that takes it.
    [Obsolete("Please use TransientDefinitionFreeParameter instances instead.")]
    public interface IBasicParameterValue : IParameterValueBase
    {
    }
}
