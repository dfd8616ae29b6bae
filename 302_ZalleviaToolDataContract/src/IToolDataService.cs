namespace Zallevia.ToolData.Contract
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// Represents an service that manages the persistent storage for tool.
    /// </summary>
    [Service("ToolDataV1")]
    public interface IToolDataService : System.IDisposable
    {
        /// <summary>
        /// Is called if the save required status has changed.
        /// </summary>
        event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;

        /// <summary>
        /// Gets a value indicating whether a save is required.
        /// </summary>
        bool IsSaveRequired { get; }

        /// <summary>
        /// Saves the datasets of the service in given transaction.
        /// </summary>
        /// <param name="transaction">The transaction to save the data.</param>
        /// <returns>The save task.</returns>
        Task SaveAsync(ITransaction transaction);

        /// <summary>
        /// Loads given datasets in the service.
        /// </summary>
        /// <param name="savedDataSets">The saved data sets to load.</param>
        /// <returns>The load task.</returns>
        Task LoadAsync(IEnumerable<IDataSet> savedDataSets);

        /// <summary>
        /// Copies every data for the tool to clipboard.
        /// </summary>
        /// <returns>The async task of the operation.</returns>
        Task<IEnumerable<IDataSet>> CopyToAsync();

        /// <summary>
        /// Pastes every data for the tool from the clipboard.
        /// </summary>
        /// <param name="copiedDataSets">The datasets to paste.</param>
        /// <returns>The async task of the operation.</returns>
        Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets);

        /// <summary>
        /// Resets the tool data service to the default values.
        /// </summary>
        /// <returns>A task that represents the async operation.</returns>
        Task ResetAsync();
    }
}
