/*
 * Stores a data set's bytes in a temporary file rather than in memory. Each constructor copies the
 * incoming stream into a new file with a unique name under the current file system's temp
 * location. DoCreateDataStream opens that file for reading, and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.ProjectModel.Core.DataAccess;
using Zallevia.ToolData.Contract;

namespace Zallevia.ToolSuite.Core.Data
{
    public class FileDataSet : DataSetBase
    {
        #region Fields

        /// <summary>
        /// Captured when the data is copied, so Dispose deletes the file through the same file
        /// system that wrote it.
        /// </summary>
        private FileSystem _fileSystem;
        private Uri _tempFile;

        #endregion

        #region Construction and destruction

        public FileDataSet(string identifier, string dataType, Guid targetGuid, DataScope dataScope,
            Stream data)
            : base(identifier, dataType, targetGuid, dataScope)
        {
            CopyDataToTempFile(data);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileDataSet"/> class.
        /// </summary>
        /// <param name="source">
        /// The source data set - not null.
        /// </param>
        public FileDataSet(IDataSet source)
            : base(source)
        {
            using (var data = source.CreateDataStream())
            {
                CopyDataToTempFile(data);
            }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override Stream DoCreateDataStream()
        {
            // Reads through FileSystem.Current rather than the stored instance. If there is no
            // file access or no temp file, an empty memory stream is returned.
            var fileAccess = FileSystem.Current.FileAccess;
            return _tempFile != null && fileAccess != null
                ? fileAccess.CreateReadableStream(_tempFile)
                : new MemoryStream();
        }

        private void CopyDataToTempFile(Stream data)
        {
            _fileSystem = FileSystem.Current;
            var fileAccess = _fileSystem?.FileAccess;
            var tempLocation = _fileSystem?.TempLocation;
            if (fileAccess == null || tempLocation == null)
            {
                throw new InvalidOperationException();
            }
            _tempFile = new Uri($"{tempLocation}/{Guid.NewGuid()}.data");
            using (var stream = fileAccess.CreateWritableStream(_tempFile))
            {
                // Rewinds the source so the whole stream is copied even if it was already read,
                // which requires a seekable stream.
                data.Position = 0;
                data.CopyTo(stream);
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_tempFile != null)
            {
                _fileSystem.FileAccess.DeleteFile(_tempFile);
            }
        }

        #endregion
    }
}
