namespace Zallevia.ToolData.Contract
{
    using System;

    /// <summary>
    /// Represents the identifier of a dataset.
    /// </summary>
    public interface IDataSetIdentifier : IDisposable
    {
        /// <summary>
        /// Gets an unique identifier for this dataset (within a savepoint).
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Gets the data type of the dataset.
        /// </summary>
        string DataType { get; }

        /// <summary>
        /// Gets the target guid of the dataset.
        /// </summary>
        Guid TargetGuid { get; }

        /// <summary>
        /// Gets the data scope of the dataset.
        /// </summary>
        DataScope DataScope { get; }
    }
}
