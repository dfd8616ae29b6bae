/*
 * Async changes to an element: renaming it, and setting one parameter to a value of type T.
 */
using System.Threading.Tasks;

namespace Zallevia.ApplicationModel.Contract
{
    public interface ICtrApplicationElementService
    {
        Task UpdateNameAsync(ICtrApplicationElement element, string name);

        Task UpdateParameterAsync<T>(ICtrParameter parameter, T parameterValue);
    }
}
