/*
 * Returns a job result as a downloadable file: the bytes form the response body, with an
 * attachment Content-Disposition carrying the file name.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Results
{
    public class FileJobResult : JobResult
    {
        public string FileName { get; }
        public byte[] Data { get; }

        public FileJobResult(string fileName, byte[] data)
        {
            FileName = fileName;
            // ToArray copies the bytes, so later changes to the caller's array do not alter the
            // result; a null array throws here.
            Data = data.ToArray();
        }

        public override HttpContent FormatAsHttpContent()
        {
            // A new MemoryStream over the stored bytes is created on each call, so the content can
            // be formatted more than once.
            return new StreamContent(new MemoryStream(Data))
            {
                Headers =
                {
                    ContentDisposition = new ContentDispositionHeaderValue("attachment")
                    {
                        FileName = FileName
                    }
                }
            };
        }
    }
}
