/*
 * Copies an IDataSet into a self-contained object whose payload is held as a string. The
 * constructor snapshots the metadata into an array, copies scope, type, identifier and target, and
 * reads the source data stream to its end. CreateDataStream turns that string back into UTF-8
 * bytes in a new stream, and Dispose only calls an empty virtual hook.
 */
using Zallevia.ToolData.Contract;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class DataSet : IDataSet
    {
        public DataSet(){}

        public DataSet(IDataSet dataSet)
        {
            // ToArray takes a snapshot, so later reads of Metadata never go back to the source
            // data set.
            this.Metadata = dataSet.Metadata.ToArray();

            this.DataScope = dataSet.DataScope;
            this.DataType = dataSet.DataType;
            this.Identifier = dataSet.Identifier;

            // The using blocks dispose both the source stream and the reader once the whole
            // payload has been read.
            using (Stream source = dataSet.CreateDataStream())
            {
                using (StreamReader sr = new StreamReader(source))
                {
                    this.Data = sr.ReadToEnd();
                }
            }
            this.TargetGuid = dataSet.TargetGuid;
        }

        public DataScope DataScope { get; set; }

        public string DataType { get; set; }

        public string Identifier { get; set; }

        public string Data { get; set; }

        public System.Guid TargetGuid { get; set; }

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; set; }

        public Stream CreateDataStream()
        {
            // Each call returns a new, independent stream that the caller must dispose; a null
            // Data makes GetBytes throw.
            return new MemoryStream(Encoding.UTF8.GetBytes(this.Data));
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
