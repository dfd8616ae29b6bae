using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces
{
    /// <summary>
    /// Finds parameters related to a given one, together with the unit they share.
    /// </summary>
    public interface IParameterRelatedManager
    {
        /// <summary>
        /// Resolves the unit definition of a parameter whose value is held as an object.
        /// </summary>
        IPhysicalUnitDefinition GetUnitDefinitionForUnionParameter(IParameter<object> parameter);

        /// <summary>
        /// Returns all related parameters
        /// </summary>
        /// <param name="parameter">parameter to search related parameters for</param>
        /// <returns>a tuple of the unit of the related parameters and ALL parameters which relate to the search parameter</returns>
        (string group, IEnumerable<IParameter> parameters) GetRelatedParameters(IParameter parameter);
    }
}
