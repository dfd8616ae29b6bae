namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Zallevia.ToolData.Contract; 

    /// <summary>
    /// Gathers the data sets a tool wants kept or removed during one save; the host reads both
    /// lists once the save finishes.
    /// </summary>
    public class ToolDataTransaction : ITransaction
    {
        private bool _disposed;

        /// <summary>
        /// Gets a list of data sets that are added or updated.
        /// </summary>
        /// <returns>Returns a list of data sets.</returns>
        public ICollection<IDataSet> DataSetsToPersist { get; } = new Collection<IDataSet>();

        /// <summary>
        /// Gets a list of data sets that are to be removed.
        /// </summary>
        /// <remarks>Only raw identifiers are required.</remarks>
        /// <returns>Returns a list of data set identifiers.</returns>
        public ICollection<IDataSetIdentifier> DataSetsToDelete { get; } = new Collection<IDataSetIdentifier>();

        /// <summary>
        /// Add a data set to be added or updated.
        /// </summary>
        /// <param name="dataSet">The data set to add.</param>
        public void AddDataSet(IDataSet dataSet)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(null, "Transaction is no longer available.");
            }

            this.DataSetsToPersist.Add(dataSet);
        }

        /// <summary>
        /// Adds a data set identifier as data set to be removed.
        /// </summary>
        /// <param name="identifier">The data set to remove.</param>
        public void RemoveDataSet(IDataSetIdentifier identifier)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(null, "Transaction is no longer available.");
            }

            this.DataSetsToDelete.Add(identifier);
        }

        /// <summary>
        /// Disposing clears both lists, so it has to wait until the host has read them.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DataSetsToPersist.Clear();
                this.DataSetsToDelete.Clear();
            }

            // From here on, adding data sets throws ObjectDisposedException.
            this._disposed = true;
        }
    }
}
