using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.Scan.Net.FTP;

namespace Scan.Tests
{
    [Collection("standin")]
    public class FtpTransferTests
    {
        [Fact]
        public void Upload_then_download_a_file_with_progress_and_backup_of_the_old_remote_file()
        {
            using (var standIn = new StandIn())
            {
                var local = Path.Combine(standIn.FtpRoot + "-local");
                Directory.CreateDirectory(local);
                var source = Path.Combine(local, "app.bin");
                File.WriteAllBytes(source, Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
                Directory.CreateDirectory(Path.Combine(standIn.FtpRoot, "prj"));
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "prj", "app.bin"), "old");

                var client = new FtpClient();
                var events = new List<FtpClientUpDownloadEventArgs>();
                client.Progress += (s, e) => events.Add(e);
                client.Connect(standIn.FtpHost, "admin", "secret", 5, true);
                Assert.True(client.Connected, client.GetLastError());

                client.Upload(source, standIn.FtpHost + "/prj/app.bin", "admin", "secret", true, true);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(standIn.FtpRoot, "prj", "app.bin")));
                Assert.True(events.Last().Finished && events.Last().Successful);

                var target = Path.Combine(local, "back.bin");
                client.Download(target, standIn.FtpHost + "/prj/app.bin", "admin", "secret", true);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
                Assert.True(events.Last().Successful);

                client.Download(Path.Combine(local, "none.bin"), standIn.FtpHost + "/prj/missing.bin", "admin", "secret", true);
                Assert.False(events.Last().Successful);
                Assert.NotEmpty(client.GetLastError());
                client.Disconnect();
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void Upload_with_backup_of_a_file_the_server_does_not_hold_yet_stores_it()
        {
            using (var standIn = new StandIn())
            {
                var local = standIn.FtpRoot + "-local";
                Directory.CreateDirectory(local);
                var source = Path.Combine(local, "new.bin");
                File.WriteAllBytes(source, new byte[] { 1, 2, 3 });

                var client = new FtpClient();
                var events = new List<FtpClientUpDownloadEventArgs>();
                client.Progress += (s, e) => events.Add(e);
                client.Connect(standIn.FtpHost, "admin", "secret", 5, true);
                client.Upload(source, standIn.FtpHost + "/new.bin", "admin", "secret", true, true);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(standIn.FtpRoot, "new.bin")));
                Assert.True(events.Last().Successful);
                client.Disconnect();
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void Connect_with_a_wrong_password_fails_and_reports_the_server_error()
        {
            using (var standIn = new StandIn())
            {
                var client = new FtpClient();
                client.Connect(standIn.FtpHost, "admin", "wrong", 5, true);
                Assert.False(client.Connected);
                Assert.Contains("Login incorrect", client.GetLastError());
            }
        }
    }
}
