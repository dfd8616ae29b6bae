namespace Zallevia.ToolData.Contract
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Represents a dataset with the ability to create a data stream.
    /// The caller minds to destory this instance and the returned data stream!
    /// </summary>
    public interface IDataSet : IDataSetIdentifier
    {
        /// <summary>
        /// Gets metadata for the dataset.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> Metadata { get; }

        /// <summary>
        /// Creates a new data stream for the dataset.
        /// Caller minds to destroy the returned stream.
        /// </summary>
        /// <returns>The new created data stream.</returns>
        Stream CreateDataStream();
    }
}
