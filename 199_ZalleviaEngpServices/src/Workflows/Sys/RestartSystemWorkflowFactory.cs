namespace Zallevia.Engp.Services.Workflows.Sys
{
    using Zallevia.Engp.Contract;

    /// <summary>
    /// Represents a factory class for 'RestartSystemWorkflow' instances.
    /// </summary>
    public class RestartSystemWorkflowFactory
    {
        /// <summary>
        /// Creates a new <see cref="RestartSystemWorkflow"/> instance.
        /// The TimeoutMillis_RestartSystem property is set to the default value of 60_000 ms.
        /// </summary>
        /// <returns>A new RestartSystemWorkflow instance.</returns>
        public virtual RestartSystemWorkflow CreateRestartSystemWorkflow(IEngpPackageIdProvider packageIdProvider) => new RestartSystemWorkflow(packageIdProvider);
    }
}
