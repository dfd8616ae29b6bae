using System;
using System.IO;
using System.Net;

namespace Zallevia.Sys.Net
{
    /// <summary>
    /// Downloads one URL to a local file; a failure is kept and returned by GetLastError.
    /// </summary>
    public class HttpDownloader
    {
        private Exception lastError;

        public int Timeout { get; set; } = 30000;

        /// <summary>
        /// Downloads url to file. With overwrite false an existing file is an error.
        /// </summary>
        public bool Download(string url, string file, bool overwrite)
        {
            lastError = null;
            try
            {
                if (!overwrite && File.Exists(file))
                    throw new IOException(string.Format("File '{0}' already exists", file));

                var request = WebRequest.Create(url);
                request.Timeout = Timeout;
                using (var response = request.GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    input.CopyTo(output);
                }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex;
                return false;
            }
        }

        public Exception GetLastError()
        {
            return lastError;
        }
    }
}
