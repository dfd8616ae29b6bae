namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService
{
    using System.Threading.Tasks;
    using Zallevia.ToolSuite.Core.Data;

    /// <summary>
    /// Defines the asynchronous suite provided view model
    /// </summary>
    public interface IAsyncSuiteProvidedViewModel
    {
        /// <summary>
        /// Gets a value indicating whether this is initialized.
        /// </summary>
        bool IsInititalized { get; }

        /// <summary>
        /// Initializes the component 
        /// </summary>
        /// <param name="component">The component to be initialized.</param>
        Task InitializeAsync(SuiteComponent component);

        /// <summary>
        /// Suspends the operations of this instance
        /// </summary>
        Task SuspendAsync();

        /// <summary>
        /// Resumes this instance
        /// </summary>
        Task ResumeAsync();

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        Task DisposeAsync();
    }
}
