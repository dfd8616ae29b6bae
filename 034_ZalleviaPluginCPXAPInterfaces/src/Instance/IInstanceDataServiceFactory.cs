using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Provides generation of all supported <see cref="ILegacyInstanceDataService"/>.
    /// </summary>
    public interface IInstanceDataServiceFactory
    {
        /// <summary>
        /// Gets a collection of all types derived from <see cref="IParameterDataService"/> which are supported by this factory.
        /// </summary>
        /// <returns>A collection of all types derived from <see cref="IParameterDataService"/>.</returns>
        IEnumerable<IParameterDataService> GetParameterDataServices();

        /// <summary>
        /// Gets a collection of all types derived from <see cref="IProductDefinitionDataService"/> which are supported by this factory.
        /// </summary>
        /// <returns>A collection of all types derived from <see cref="IProductDefinitionDataService"/>.</returns>
        IEnumerable<IProductDefinitionDataService> GetProductDefinitionDataServices();

        /// <summary>
        /// Gets a collection of all types derived from <see cref="IModuleDataService"/> which are supported by this factory.
        /// </summary>
        /// <returns>A collection of all types derived from <see cref="IModuleDataService"/>.</returns>
        IEnumerable<IModuleDataService> GetModuleDataServices();
    }
}
