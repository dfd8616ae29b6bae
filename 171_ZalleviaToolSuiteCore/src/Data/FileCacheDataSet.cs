/*
 * Keeps a data set's content in a temporary file instead of in memory. Each constructor copies the
 * given stream into a new, uniquely named file under the temp cache folder. CreateDataStream opens
 * that file for reading, and Dispose deletes it.
 */
using Zallevia.ToolData.Contract;
using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.Data
{
    public class FileCacheDataSet : DataSetBase
    {
        private static readonly string _basePath = Path.Combine(Path.GetTempPath(), $"Zallevia Automation Suite\\DataCache");
        private string _tempFile = null;

        /// <summary>
        /// The stream must allow setting Position, because the copy rewinds it to the start; this
        /// constructor does not dispose it.
        /// </summary>
        public FileCacheDataSet(string identifier, string dataType, Guid targetGuid, DataScope dataScope, Stream dataStream) : base(identifier, dataType, targetGuid, dataScope)
        {
            CopyData(dataStream);
        }

        /// <summary>
        /// Reads the whole content of the source once and disposes the stream it obtained from the
        /// source afterwards.
        /// </summary>
        public FileCacheDataSet(IDataSet source) : base(source.Identifier, source.DataType, source.TargetGuid, source.DataScope, source.Metadata) {
            using (var sourceStream = source.CreateDataStream())
            {
                CopyData(sourceStream);
            }
        }

        protected override Stream DoCreateDataStream()
        {
            // FileShare.Read lets several streams from this data set be open at the same time;
            // each caller must dispose its own stream.
            return File.Open(_tempFile, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        private void CopyData(Stream source)
        {
            // A new GUID on every call keeps the files of different data sets apart.
            _tempFile = Path.Combine(_basePath, $"{Guid.NewGuid()}.data");
            if (!Directory.Exists(_basePath))
            {
                Directory.CreateDirectory(_basePath);
            }
            using (var targetStream = File.Open(_tempFile, FileMode.Create))
            {
                source.Position = 0;
                source.CopyTo(targetStream);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Deletion errors, such as those raised while a reader still holds the file open, are
            // swallowed, and clearing the path makes a second dispose skip deletion.
            if (_tempFile != null)
            {
                try
                {
                    File.Delete(_tempFile);
                }
                catch {
                    //Ignore
                }
                _tempFile = null;
            }
        }
    }
}
