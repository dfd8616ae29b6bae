namespace Zallevia.ToolData.Contract
{
    /// <summary>
    /// Represents an transaction for a tool.
    /// </summary>
    public interface ITransaction : System.IDisposable
    {
        /// <summary>
        /// Adds a dataset to the service.
        /// Caller must ensure that the guid of datasets scope is the one known by service.
        /// </summary>
        /// <param name="dataSet">The dataset to add.</param>
        void AddDataSet(IDataSet dataSet);

        /// <summary>
        /// Removes the dataset from the service.
        /// </summary>
        /// <param name="identifier">The identifier of the dataset to remove.</param>
        void RemoveDataSet(IDataSetIdentifier identifier);
    }
}
