/*
 * Reads a control file from a path, lists file information for a directory and uploads a control
 * file to a URL.
 */
using System.Collections.Generic;

namespace Zallevia.Scan.Services.InternetUpdate
{
    public interface IFileUpdateService
    {
        void DeSerializeControlFile(string path);

        List<IFileInformation> GetFiles(string directory);

        void UploadControlFile(string url, string file);
    }
}
