using Zallevia.ToolData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Overrides the dataTransaction
    /// </summary>
    public class DataTransaction : ITransaction
    {
        /// <summary>
        /// Gets a list of DataSet
        /// </summary>
        public List<DataSet> DataSets { get; }

        /// <summary>
        /// The constructor
        /// </summary>
        public DataTransaction()
        {
            // REST-side transaction that keeps each added data set as a DataSet copy.
            this.DataSets = new List<DataSet>();
        }

        /// <summary>
        /// Adds the dataset to the serializable dataTransaction
        /// </summary>
        /// <param name="dataSet"></param>
        public void AddDataSet(IDataSet dataSet)
        {
            // The data set's stream is read in full at the moment it is added.
            this.DataSets.Add(new DataSet(dataSet));
        }

        /// <summary>
        /// Disposes the class
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposees the class
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Removes all the datasets from the datatransaction wich macht the passed identifier
        /// </summary>
        /// <param name="identifier"></param>
        public void RemoveDataSet(IDataSetIdentifier identifier)
        {
            // All four key parts must match. The two strings are compared ordinally, and zero or
            // several entries may be removed.
            DataSets.RemoveAll(ds => identifier.DataScope == ds.DataScope &&
                                     string.Equals(identifier.DataType, ds.DataType, StringComparison.InvariantCulture) &&
                                     identifier.TargetGuid == ds.TargetGuid &&
                                     string.Equals(identifier.Identifier, ds.Identifier, StringComparison.InvariantCulture));
        }
    }
}
