/*
 * Asynchronous progress sink that receives reported values plus suspend and resume calls.
 */
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncProgress<in T>
    {
        Task ReportAsync(T value);
        Task SupendAsync();
        Task ResumeAsync();
    }
}
