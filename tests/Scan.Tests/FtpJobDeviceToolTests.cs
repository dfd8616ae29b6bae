using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zallevia.Scan.DeviceTool;

namespace Scan.Tests
{
    /// <summary>
    /// Part 080 (device tool) as a process: backup, restore and file up-/download of a CDPX (/DeviceType, address 127.0.0.1)
    /// against the stand-in's FTP server; the FTP port comes from the setting FTP.Port in a private HOME's (Mono) registry.
    /// Paths are relative to the working directory (an absolute Unix path would read as an option).
    /// </summary>
    [Collection("standin")]
    public class FtpJobDeviceToolTests
    {
        private static int Run(string home, string work, string arguments, out string output)
        {
            var exe = typeof(CommandLineHandler).Assembly.Location;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = work
            };
            start.EnvironmentVariables["HOME"] = home;
            using (var process = Process.Start(start))
            {
                process.BeginErrorReadLine();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit(60000);
                return process.ExitCode & 0xFF;
            }
        }

        private static void WithTool(Action<StandIn, string, Func<string, Tuple<int, string>>> test, string deviceType = "CDPX",
            Action<ScanDeviceStandIn.TelnetShellResponder> shellTest = null)
        {
            using (var standIn = new StandIn())
            using (var shell = new ScanDeviceStandIn.TelnetShellResponder(standIn.FtpRoot, 0, "admin", "secret"))
            {
                var work = standIn.FtpRoot + "-work";
                var keyDir = Path.Combine(work, "home", ".mono", "registry", "CurrentUser", "software", "zallevia", "elrono");
                Directory.CreateDirectory(keyDir);
                File.WriteAllText(Path.Combine(keyDir, "values.xml"),
                    "<values>\n<value name=\"FTP.Port\" type=\"string\">" + standIn.Ftp.Port + "</value>\n" +
                    "<value name=\"Telnet.Port\" type=\"string\">" + shell.Port + "</value>\n" +
                    "<value name=\"FGMC.ScanAddress\" type=\"string\">127.0.0.1</value>\n<value name=\"SBOx.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"Talteto.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"NFSNetscanDestination\" type=\"string\">127.0.0.1:9</value>\n</values>\n");
                Directory.CreateDirectory(Path.Combine(standIn.FtpRoot, "PlcLogic", "Application"));
                try
                {
                    test(standIn, work, args =>
                    {
                        int exit = Run(Path.Combine(work, "home"), work, args + " /DeviceType " + deviceType + " /User admin", out string output);
                        return Tuple.Create(exit, output);
                    });
                    shellTest?.Invoke(shell);
                }
                finally
                {
                    Directory.Delete(work, true);
                }
            }
        }

        [Fact]
        public void Backup_restore_and_file_transfer_verbs()
        {
            WithTool((standIn, work, tool) =>
            {
                var app = Path.Combine(standIn.FtpRoot, "PlcLogic", "Application", "app.app");
                File.WriteAllText(app, "application");
                var r = tool("/Backup 127.0.0.1 saved BootApp /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Contains("Backup for device 127.0.0.1 successfully created.", r.Item2);
                Assert.True(File.Exists(Path.Combine(work, "saved.cdpx_bak")));

                File.Delete(app);
                r = tool("/Restore 127.0.0.1 saved.cdpx_bak BootApp /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Equal("application", File.ReadAllText(app));

                // /FileDownload: PC -> device, /FileUpload: device -> PC; each list line is "<local path> <device path>".
                File.WriteAllText(Path.Combine(work, "note.txt"), "to the device");
                File.WriteAllText(Path.Combine(work, "down.lst"), "\"" + Path.Combine(work, "note.txt") + "\" /note.txt\n");
                r = tool("/FileDownload 127.0.0.1 down.lst /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Equal("to the device", File.ReadAllText(Path.Combine(standIn.FtpRoot, "note.txt")));

                File.WriteAllText(Path.Combine(work, "up.lst"), Path.Combine(work, "back", "app.app") + " /PlcLogic/Application/app.app\n");
                r = tool("/FileUpload 127.0.0.1 up.lst /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Equal("application", File.ReadAllText(Path.Combine(work, "back", "app.app")));
            });
        }

        [Fact]
        public void Wrong_password_missing_files_and_missing_backup_fail_with_their_codes()
        {
            WithTool((standIn, work, tool) =>
            {
                var r = tool("/Backup 127.0.0.1 saved BootApp /Password wrong");
                Assert.Equal((int)CommandLineError.UnknownError & 0xFF, r.Item1);
                Assert.Contains("Login incorrect", r.Item2);
                Assert.False(File.Exists(Path.Combine(work, "saved.cdpx_bak")));

                File.WriteAllText(Path.Combine(standIn.FtpRoot, "there.txt"), "x");
                File.WriteAllText(Path.Combine(work, "up.lst"), Path.Combine(work, "a.txt") + " /there.txt\n" + Path.Combine(work, "b.txt") + " /missing.txt\n");
                r = tool("/FileUpload 127.0.0.1 up.lst /Password secret");
                Assert.Equal((int)CommandLineError.SomeFilesNotUpDownloaded & 0xFF, r.Item1);
                Assert.Contains("File '127.0.0.1/missing.txt' not uploaded!", r.Item2);
                Assert.DoesNotContain("there.txt' not uploaded", r.Item2);
                Assert.True(File.Exists(Path.Combine(work, "a.txt")));

                r = tool("/Restore 127.0.0.1 none.cdpx_bak BootApp /Password secret");
                Assert.Equal((int)CommandLineError.UnknownError & 0xFF, r.Item1);
                Assert.Contains("FileNotFoundException", r.Item2);
            });
        }
            [Fact]
        public void Controller_backup_and_restore_over_telnet_and_ftp()
        {
            WithTool((standIn, work, tool) =>
            {
                var prj = Path.Combine(standIn.FtpRoot, "ffx", "codesys", "prj");
                Directory.CreateDirectory(prj);
                Directory.CreateDirectory(Path.Combine(standIn.FtpRoot, "dev"));
                File.WriteAllText(Path.Combine(prj, "DEFAULT.PRG"), "program");
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "ffx", "codesys", "rts3s.cfg"), "config");
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0"), "retain");
                var r = tool("/Backup 127.0.0.1 plc RemData+BootApp+CfgFile /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.True(File.Exists(Path.Combine(work, "plc.cec_bak")));

                File.WriteAllText(Path.Combine(prj, "DEFAULT.PRG"), "changed");
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "ffx", "codesys", "rts3s.cfg"), "changed");
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0"), "changed");
                r = tool("/Restore 127.0.0.1 plc.cec_bak RemData+BootApp+CfgFile /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Equal("program", File.ReadAllText(Path.Combine(prj, "DEFAULT.PRG")));
                Assert.Equal("config", File.ReadAllText(Path.Combine(standIn.FtpRoot, "ffx", "codesys", "rts3s.cfg")));
                Assert.Equal("retain", File.ReadAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0")));

                r = tool("/Backup 127.0.0.1 other BootApp /Password wrong");
                Assert.Equal((int)CommandLineError.TelnetConnectionNotEstablished & 0xFF, r.Item1);
            }, "CPX-CEC", shell =>
            {
                // The runtime is stopped for the transfer and started again; the FTP server is started and stopped.
                Assert.Contains("dd if=/dev/fram0 of=/tmp/fram0 count=32768", shell.Commands);
                Assert.Contains("dd if=/tmp/fram0 of=/dev/fram0 count=32768", shell.Commands);
                Assert.Contains("killall plclinux", shell.Commands);
                Assert.True(shell.IsRunning("plclinux"));
                Assert.False(shell.IsRunning("vsftpd"));
            });
        }

        [Fact]
        public void Controller_restore_without_retained_memory_leaves_it_alone()
        {
            WithTool((standIn, work, tool) =>
            {
                var prj = Path.Combine(standIn.FtpRoot, "ffx", "codesys", "prj");
                Directory.CreateDirectory(prj);
                Directory.CreateDirectory(Path.Combine(standIn.FtpRoot, "dev"));
                File.WriteAllText(Path.Combine(prj, "DEFAULT.PRG"), "program");
                File.WriteAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0"), "retain");
                var r = tool("/Backup 127.0.0.1 plc RemData+BootApp /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);

                File.WriteAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0"), "changed");
                r = tool("/Restore 127.0.0.1 plc.cec_bak BootApp /Password secret");
                Assert.True(r.Item1 == 0, r.Item2);
                Assert.Equal("changed", File.ReadAllText(Path.Combine(standIn.FtpRoot, "dev", "fram0")));
            }, "CPX-CEC");
        }
    }
}
