/*
 * Wraps an FTP listing entry so that a list control shows it by name, because ToString returns the
 * entry's Name.
 */
using EnterpriseDT.Net.Ftp;

namespace Zallevia.Scan.Services
{
    public class FtpFileItem
    {
        public FTPFile File { get; private set; }

        public FtpFileItem(FTPFile file)
        {
            File = file;
        }

        public override string ToString()
        {
            return File.Name;
        }
    }
}
