/*
 * Async access to the application: the application as an element, the rendered elements for a
 * named PLC, and the definitions it uses.
 */
using System.Threading.Tasks;

namespace Zallevia.ApplicationModel.Contract
{
    public interface ICtrApplicationContext
    {
        Task<ICtrApplicationElement> GetApplicationAsync();
        Task<CtrRenderedElementData[]> GetRenderedElementsAsync(string plcName);
        Task<CtrElementDefinitionData[]> GetElementDefinitionsUsedInApplicationAsync();
    }
}
