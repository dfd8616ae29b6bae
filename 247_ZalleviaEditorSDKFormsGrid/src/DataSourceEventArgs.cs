/*
 * Carries the previous and the new data source of a data-source change; both are fixed at
 * construction and neither is checked for null.
 */
using System;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class DataSourceEventArgs : EventArgs
    {
        private readonly object newDataSource;
        private readonly object oldDataSource;

        public DataSourceEventArgs(object oldDataSource, object newDataSource)
        {
            this.oldDataSource = oldDataSource;
            this.newDataSource = newDataSource;
        }

        public object OldDataSource
        {
            get { return oldDataSource; }
        }

        public object NewDataSource
        {
            get { return newDataSource; }
        }
    }
}
