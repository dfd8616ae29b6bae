namespace Zallevia.ToolData.Contract
{
    using System.Threading.Tasks;

    /// <summary>
    /// Represents a tool data service.
    /// </summary>
    public interface IToolDataService2 : IToolDataService1
    {
        /// <summary>
        /// Saves the datasets of the service in given transaction.
        /// </summary>
        /// <param name="transaction">The transaction to save the data.</param>
        /// <param name="saveContext">The context that is used in transaction.</param>
        /// <returns>The save task.</returns>
        Task SaveAsync(ITransaction transaction, SaveContext saveContext);
    }
}
