/*
 * Defines a callback receiving an FTP client, a service file, and a user name and password.
 */
using Zallevia.Scan.Net.FTP;

namespace Zallevia.Scan.Services
{
    public delegate void FtpHandler(FtpClient ftp, ServiceFile file, string user, string pwd);
}
