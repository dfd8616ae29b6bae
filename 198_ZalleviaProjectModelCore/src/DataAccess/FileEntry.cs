using System;
using System.IO;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Helper to handle meta information.
    /// </summary>
    public class FileEntry : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileEntry"/> class.
        /// </summary>
        /// <param name="fileNameWithExtension">Filename with extension as displayed in the archive.</param>
        /// <param name="content">The content.</param>
        public FileEntry(string fileNameWithExtension, Stream content)
        {
            FileNameWithExtension = fileNameWithExtension;
            // The entry owns the stream; disposing the entry disposes it.
            Content = content;
        }

        /// <summary>
        /// Gets the readable content of a specific file.
        /// </summary>
        public Stream Content { get; private set; }

        /// <summary>
        /// Displays the filename including its extension.
        /// </summary>
        public string FileNameWithExtension { get; private set; }

        /// <summary>
        /// Performs application - defined by tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application - defined by tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// <param name="disposing">If true, method has been called directly
        /// or indirectly by a user's code for disposing of managed and unmanaged resources. If false, method has been called by
        /// the runtime from inside the finalizer and only unmanaged resources can be disposed.</param>
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed state is released, and only when called from Dispose; a null stream is
            // allowed.
            if (disposing)
            {
                Content?.Dispose();
            }
        }
    }
}
