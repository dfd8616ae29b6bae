// Stand-in for the vendor download server (internet update) and a device's Wibu licence web service, on 127.0.0.1.
using System;
using System.IO;

namespace DownloadServerStandIn
{
    public static class Program
    {
        /// <summary>
        /// DownloadServerStandIn [--port N] [--root DIR] [--licence-port N]
        ///   --root: folder with files.txt (Folder;FileName;Version;dd.MM.yyyy;text) and the files (root/Folder/FileName).
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8088, licencePort = 8089;
            string root = Path.Combine(Path.GetTempPath(), "DownloadServerStandIn");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--root": root = args[i + 1]; break;
                    case "--licence-port": licencePort = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 1;
                }
            }
            Directory.CreateDirectory(root);
            using (var server = new DownloadServer(root, port))
            using (var licence = new WibuLicenseResponder(licencePort, "v1.0", "3-0000000"))
            {
                Console.WriteLine("Download server on {0} (set SecureInternetUpdateUrl={0}), root {1}, {2} files listed", server.BaseUrl, root, server.Files().Count);
                Console.WriteLine("Wibu licence service on 127.0.0.1:{0} (set WibuLicense.Port={0}; device address 127.0.0.1); refuses every licence", licence.Port);
                Console.WriteLine("Press Enter to stop.");
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
