using System.Threading.Tasks;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// The Ctr catalog service provides Ctr element definitions.
    /// </summary>
    public interface ICtrCatalog
    {
        /// <summary>
        /// Gets all Ctr element definitions in catalog
        /// </summary>
        /// <returns>Returns all Ctr element definitions in catalog</returns>
        Task<CtrElementDefinitionData[]> GetElementDefinitionsAsync();
    }
}
