using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    /// <summary>
    /// Collects temporary files created for a remote access and deletes them all on dispose or
    /// finalization.
    /// </summary>
    public class RemoteAccessHelper : IDisposable
    {
        private bool disposed;
        private ICmxrFileAccess remoteFileAccess;
        private List<string> temporaryFiles = new List<string>();

        public RemoteAccessHelper(ICmxrFileAccess remoteFileAccess)
        {
            this.remoteFileAccess = remoteFileAccess;
        }

        /// <summary>
        /// The finalizer is a fallback so temp files are still removed if Dispose is never called.
        /// </summary>
        ~RemoteAccessHelper()
        {
            this.Dispose(false);
        }

        #region IDisposable

        /// <summary>
        /// Performs a two-phase deletion of unmanaged system resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes the unmanaged system resources and, if called from Dispose(), managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; <br/>
        /// false to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls harmless; files are deleted only on
            // the first call.
            if (!this.disposed)
            {
                foreach (string file in temporaryFiles)
                {
                    // Checking existence first avoids an error when a caller already deleted or
                    // moved the temp file.
                    if (File.Exists(file))
                    {
                        // A file that is still open or locked is skipped so the remaining files are
                        // still deleted.
                        try
                        {
                            File.Delete(file);
                        }
                        catch (IOException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }

                this.disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Downloads into a fresh temp file whose path is tracked, so it is deleted when this
        /// helper is disposed.
        /// </summary>
        public string DownloadFile(string fileName)
        {
            // Path.GetTempFileName already creates an empty file, which the download then
            // overwrites.
            string tempFile = Path.GetTempFileName();
            temporaryFiles.Add(tempFile);

            remoteFileAccess.DownloadFile(fileName, tempFile);

            return tempFile;
        }

        public string GetTemporaryFile()
        {
            string tempFile = Path.GetTempFileName();
            temporaryFiles.Add(tempFile);

            return tempFile;
        }
    }
}
