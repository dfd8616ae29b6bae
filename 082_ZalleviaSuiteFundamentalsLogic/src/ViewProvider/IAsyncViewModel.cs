using System.Threading.Tasks;

namespace Zallevia.SuiteFundamentals.Logic.ViewProvider
{
    /// <summary>
    /// Asynchronously initializable view model 
    /// </summary>
    public interface IAsyncViewModel
    {
        /// <summary>
        /// Specifies whether the view model was initialized
        /// </summary>
        bool IsInititalized { get; }
        /// <summary>
        /// Initialize the view model asynchronously
        /// </summary>
        /// <param name="toolObjects">Tool objects for connecting to a tool</param>
        /// <param name="suiteObjects">Suite objects for connecting to the suite</param>
        /// <returns>A task</returns>
        Task InitializeAsync(ToolObjects toolObjects, SuiteObjects suiteObjects);
    }
}
