/*
 * Base for data sets whose descriptive fields are fixed at construction and whose content comes
 * from a stream produced by the derived class. CreateDataStream delegates to DoCreateDataStream,
 * and the dispose pattern lets subclasses release their resources through a Dispose(bool)
 * override, reached from either Dispose or the finalizer.
 */
using Zallevia.ToolData.Contract;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Data
{
    using MetaDataKeyValuePair = KeyValuePair<string, string>;

    [Serializable]
    public abstract class DataSetBase : IDataSet {

        /// <summary>
        /// Shared empty array used when no metadata is given, so Metadata is never null.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] DefaultMetaData = new KeyValuePair<string, string>[0];

        protected DataSetBase(string identifier, string dataType, Guid targetGuid, DataScope dataScope, IEnumerable<KeyValuePair<string, string>> metaData = null) {
            Identifier = identifier;
            DataType = dataType;
            TargetGuid = targetGuid;
            DataScope = dataScope;
            // The metadata is copied into an array, so later changes to the caller's sequence are
            // not seen.
            Metadata = metaData?.ToArray() ?? DefaultMetaData;
        }

        /// <summary>
        /// Takes identifier, data type, target, scope and metadata of the given data set (the copies in FileDataSet and
        /// MemoryDataSet are built on it).
        /// </summary>
        protected DataSetBase(IDataSet source)
            : this(source.Identifier, source.DataType, source.TargetGuid, source.DataScope, source.Metadata)
        {
        }

        public string Identifier { get; }

        public string DataType { get; }

        public Guid TargetGuid { get; }

        public DataScope DataScope { get; }

        public MetaDataKeyValuePair[] Metadata { get; }

        IEnumerable<MetaDataKeyValuePair> IDataSet.Metadata => Metadata;

        public Stream CreateDataStream() {
            return DoCreateDataStream();
        }

        protected abstract Stream DoCreateDataStream();

        /// <summary>
        /// Calls Dispose(false) so that a subclass's cleanup still happens if Dispose is never
        /// called.
        /// </summary>
        ~DataSetBase() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty in the base; derived classes override it to release their own resources, such as
        /// cached files.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
        }
    }
}
