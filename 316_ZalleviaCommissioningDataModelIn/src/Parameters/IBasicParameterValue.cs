using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    /// <summary>
    /// A basic parameter value that has no parameter definition of its own.
    /// </summary>
    // Implemented by BasicParameterValue; a wrapper takes it.
    [Obsolete("Please use TransientDefinitionFreeParameter instances instead.")]
    public interface IBasicParameterValue : IParameterValueBase
    {
    }
}
