/*
 * Extends the shared FTP client for CDPX devices: it supplies an XFTPClient as the inner
 * connection. After each file upload, it follows the device's replies to report flashing, then
 * reads the component back and compares its MD5 with the package checksum. Progress events are
 * tagged flash:, ftp: and test: in HostFileName, so FirmwareHandler.DownloadProgress can place
 * each phase. Reboot and the Components table pass straight through to the inner client.
 */
using Zallevia.Scan.TaltetoMulticast.Firmware;
using Zallevia.Scan.Net.FTP;
using Zallevia.Sys.Net.FtpClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Zallevia.Scan.GenericMulticast.Firmware.CDPX
{
    public class FtpClient : Zallevia.Scan.Net.FTP.FtpClient
    {
        protected override Zallevia.Sys.Net.FtpClient.FtpClient CreateInnerClient()
        {
            // Uses port 2100 with passive data connections; the instance is also kept in
            // InnerClient so later calls can reach the members that only XFTPClient has.
            var client = new XFTPClient { Port = 2100, EnableThreadSafeDataConnections = false, DataConnectionType = FtpDataConnectionType.PASV };
            var result = client;
            InnerClient = client;
            return result;
        }

        protected override bool DoUploadPostProcessing(string file, string uri, bool backup, int fileCount, int currentFile)
        {
            var fargs = new FtpClientUpDownloadEventArgs(100, fileCount, currentFile) { FilePath = file, HostFileName = @"flash:" + uri };
            FtpReply reply;
            // Waits up to 5000 ms for each reply. A 226 reply ends the flash phase, and each 211
            // reply carries a progress number in its text, which is reported. Other successful
            // replies are skipped by continue, which jumps to the loop test. A failed reply ends
            // the loop and marks the file unsuccessful.
            do
            {
                reply = InnerClient.GetReply(5000);

                if (reply.Code == @"226")
                    break;

                if (reply.Code != @"211" || Progress == null)
                    continue;

                fargs.CurrentSize = Convert.ToInt16(reply.Message);
                Progress(this, fargs);
            } while (reply.Success);

            if (!reply.Success)
                fargs.Successful = false;

            Component component = null;
            // The same second-segment name that FirmwareHandler shows; a component missing from
            // the table or lacking a checksum skips read-back.
            string name = uri.Split(new [] { '/' })[1];
            if(InnerClient.Components != null && InnerClient.Components.ContainsKey(name))
                component = InnerClient.Components[name];
            // Read-back verification runs only for components that have a checksum; without one
            // the result reflects only the upload replies.
            if( component != null && component.Checksum.Length > 0 )
            {
                InnerClient.Downloading = true;                         // XFTPClient will directly download the gz file
                Download(file + @".gz", @"ftp:" + uri, null, null, true);
                InnerClient.Downloading = false;

                fargs.HostFileName = @"test:" + uri;
                fargs.CurrentSize = 0;
                if (Progress != null) Progress(this, fargs);

                byte[] hash;
                using (var md5 = MD5.Create())
                using (var inputBytes = File.OpenRead(file + ".gz"))    // downloading is completed, so compressed file should exist here
                    hash = md5.ComputeHash(inputBytes);

                // The hash is built as uppercase hex with two digits per byte (0x0A gives '0A')
                // and compared with the checksum uppercased, so the checksum's case does not
                // matter.
                var hashStringBuilder = "";
                foreach (var t in hash)
                    hashStringBuilder += t.ToString(@"X2");

                fargs.CurrentSize = 100;
                if (hashStringBuilder != component.Checksum.ToUpper())
                {
                    fargs.Successful = false;
                    fargs.Exception = new CryptographicException(@"MD5 verification failed");
                    
                    if(Progress!=null) Progress(this, fargs);
                }
                else if (Progress != null && (fileCount != currentFile))
                    Progress(this, fargs);

            }

            return fargs.Successful;
        }

        private XFTPClient InnerClient { get; set; }

        public void Reboot()
        {
            InnerClient.Reboot();
        }

        public Dictionary<string, Component> Components
        {
            set { InnerClient.Components = value; }
        }
    }
}
