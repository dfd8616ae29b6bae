/*
 * Wraps a ResourceElement as an IDataSet: Identifier and CreateDataStream pass straight through to
 * the resource's Key and its stream factory, while DataType, TargetGuid and DataScope are plain
 * settable properties for the caller to fill in. Dispose only sets a flag and releases nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.ProjectModel.Core.Resources;
using Zallevia.ToolData.Contract;

namespace Zallevia.ToolSuite
{
    class ToolDataSet : IDataSet
    {
        readonly ResourceElement _resource;

        public ToolDataSet(ResourceElement resource)
        {
            _resource = resource;
            // Metadata has only a getter, so this empty array stays its value for the object's
            // lifetime.
            Metadata = new KeyValuePair<string, string>[0];
        }

        public string Identifier
        {
            get { return _resource.Key; }
        }

        public string DataType { get; set; }
        public Guid TargetGuid { get; set; }
        public DataScope DataScope { get; set; }

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; }

        public Stream CreateDataStream()
        {
            return _resource.CreateDataStream();
        }

        #region IDisposable Support
        private bool disposedValue = false; // Zu erkennenden redundanten Aufruf

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
