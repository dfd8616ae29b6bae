/*
 * Pairs an archive entry's file name with a stream of its content; disposing the entry disposes
 * the stream, which may be null.
 */
using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public class FileEntry : IDisposable
    {
        public FileEntry(string fileNameWithExtension, Stream content)
        {
            FileNameWithExtension = fileNameWithExtension;
            Content = content;
        }

        public Stream Content { get; }

        public string FileNameWithExtension { get; private set; }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Derived classes override this to release their own members and call the base to close
        /// the stream.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Content?.Dispose();
            }
        }
    }
}
