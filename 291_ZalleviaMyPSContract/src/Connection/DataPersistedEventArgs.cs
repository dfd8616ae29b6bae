using System;
using Zallevia.MyPS.Model;

namespace Zallevia.MyPS.Contract.Connection
{
    /// <summary>
    /// Event arguments for persisted data
    /// </summary>
    public sealed class DataPersistedEventArgs : EventArgs
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the persisted model.
        /// </summary>
        /// <value>The Model.</value>
        public ModelBase UpdatedModel { get; set; }

        /// <summary>
        /// Gets or sets the date when the data was last updated.
        /// </summary>
        /// <value>The last updated date.</value>
        public DateTime LastUpdated { get; set; }
        #endregion
    }
}
