/*
 * Speaks the device's FTP dialect on top of the shared client: it logs in with XUSER, transfers
 * components as XCMD commands chosen by component name, sends a reset command, and overrides the
 * timeout for a single reply. Sizes for write commands come from the Components table:
 * uncompressed for uploads, and compressed while the CDPX FtpClient sets Downloading during
 * read-back. Names missing from the switch lists or the table fall back to the base client's
 * behavior.
 */
using Zallevia.Scan.TaltetoMulticast.Firmware;
using System.Collections.Generic;
using System.Net.Sockets;
using Zallevia.Sys.Net.FtpClient;

namespace Zallevia.Scan.GenericMulticast.Firmware.CDPX
{
    public class XFTPClient : Zallevia.Sys.Net.FtpClient.FtpClient
    {
        protected override void Authenticate()
        {
            // PASS is sent only when the user command gets a positive intermediate reply; a
            // failing reply at either step throws FtpCommandException carrying that reply.
            var reply = Execute("XUSER {0}", Credentials.UserName);
            if (!reply.Success)
                throw new FtpCommandException(reply);

            if (reply.Type == FtpResponseType.PositiveIntermediate)
            {
                reply = Execute("PASS {0}", Credentials.Password);
                if (!reply.Success)
                    throw new FtpCommandException(reply);
            }
        }

        protected override string GetWriteCommandLine(string path)
        {
            // Here path is a component name, and the size is appended to the command; for example,
            // 'Main OS' with an uncompressed length of 1048576 gives 'XCMD DMOS C 1048576'.
            long size = GetFileSize(path);
            // Names are matched exactly and case-sensitively; the read list below uses the same
            // names and must stay in step with this one.
            switch (path)
            {
                case @"Boot":
                    return @"XCMD DRBT C " + size;
                case @"Main OS":
                    return @"XCMD DMOS C " + size;
                case @"Config OS":
                    return @"XCMD DCOS C " + size;
                case @"Main FPGA":
                    return @"XCMD DMFG C " + size;
                case @"Safe FPGA":
                    return @"XCMD DSFG C " + size;
                case @"RDU Main FPGA":
                    return @"XCMD DRMF C " + size;
                case @"RDU Safe FPGA":
                    return @"XCMD DRSF C " + size;
                case @"Power Supervisor":
                    return @"XCMD DPSV C " + size;
                case @"Splash Image":
                    return @"XCMD DSPL C " + size;
                case @"OS Partition":
                    return @"XCMD DBPI C " + size;
                case @"Data Partition":
                    return @"XCMD DFSI C " + size;
                case @"Disk Image":
                    return @"XCMD DFDI C " + size;
                case @"Board Paramters":
                    return @"XCMD DBPM C " + size;
                case @"System Supervisor":
                    return @"XCMD DGSV C " + size;
                default:
                    return base.GetWriteCommandLine(path);
            }
        }

        protected override string GetReadCommandLine(string path)
        {
            // Read commands take the same component names but have no size appended.
            switch (path)
            {
                case @"Boot":
                    return @"XCMD URBT C";
                case @"Main OS":
                    return @"XCMD UMOS C";
                case @"Config OS":
                    return @"XCMD UCOS C";
                case @"Main FPGA":
                    return @"XCMD UMFG C";
                case @"Safe FPGA":
                    return @"XCMD USFG C";
                case @"RDU Main FPGA":
                    return @"XCMD URMF C";
                case @"RDU Safe FPGA":
                    return @"XCMD URSF C";
                case @"Power Supervisor":
                    return @"XCMD UPSV C";
                case @"Splash Image":
                    return @"XCMD USPL C";
                case @"OS Partition":
                    return @"XCMD UBPI C";
                case @"Data Partition":
                    return @"XCMD UFSI C";
                case @"Disk Image":
                    return @"XCMD UFDI C";
                case @"Board Paramters":
                    return @"XCMD UBPM C";
                case @"System Supervisor":
                    return @"XCMD UGSV C";
                default:
                    return base.GetReadCommandLine(path);
            }
        }

        /// <summary>
        /// Set by the CDPX FtpClient just for the read-back, so GetFileSize reports the compressed
        /// length.
        /// </summary>
        public bool Downloading { get; set; }

        public Dictionary<string, Component> Components { get; set; }

        public override long GetFileSize(string path)
        {
            // Without a table entry for the name, the base client's size lookup is used.
            if (Components == null || !Components.ContainsKey(path)) return base.GetFileSize(path);
            
            return Downloading ? Components[path].CompressedLength : Components[path].UncompressedLength;
        }

        public void Reboot()
        {
            // Sent as an ordinary command; the reply is not checked.
            Execute(@"XCMD XRST");
        }

        /// <summary>
        /// Temporarily overrides ReadTimeout for a single reply and then restores it; the old value
        /// is restored even if GetReply throws.
        /// </summary>
        public FtpReply GetReply(int timeout)
        {
            var oldTime = ReadTimeout;
            ReadTimeout = timeout;
            try
            {
                return GetReply();
            }
            finally
            {
                ReadTimeout = oldTime;
            }
        }
    }
}
