using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Data;
using Zallevia.Scan.Net.Command;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Sys.Persistance;

namespace Scan.Tests
{
    /// <summary>
    /// The generic protocol stand-in on a loopback port; the protocol port setting (FGMC.Port) points the commands at it. The
    /// protocol reads that setting once per process, so one responder serves every fixture (a port let go between two of them
    /// may be taken by another process meanwhile); each fixture gives it the devices of the list afresh.
    /// </summary>
    public sealed class FgmcStandIn
    {
        private static readonly List<FgmcDevice> devices = new List<FgmcDevice>();
        private static FgmcResponder responder;

        public FgmcStandIn()
        {
            lock (devices)
            {
                devices.Clear();
                devices.AddRange(FgmcDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt")));
                if (responder == null)
                {
                    responder = new FgmcResponder(devices, Settings.Contains("FGMC.Port") ? Settings.Get("FGMC.Port").GetIntValue() : 0);
                    if (!Settings.Contains("FGMC.Port"))
                        Settings.Add(new Setting("FGMC.Port", typeof(int), false) { DefaultValue = responder.Port });
                }
                responder.Sbox = null;
            }
        }

        public List<FgmcDevice> Devices => devices;

        public FgmcResponder Responder => responder;
    }

    [Collection("standin")]
    public class MulticastProtocolTests : IClassFixture<FgmcStandIn>
    {
        private readonly FgmcStandIn standIn;

        public MulticastProtocolTests(FgmcStandIn standIn)
        {
            this.standIn = standIn;
        }

        private static GenericCommand Run(ProtocolDefinitions.Command cmd, byte[] mac, byte[] data = null, int timeout = 1500)
        {
            var command = new GenericCommand((int)cmd, 1) { Timeout = timeout, Retry = 1 };
            command.SendHeader = new Header(0u, mac, command.Cmd, command.Version);
            command.PrePrepareExecute(ExecutionProtocol.Udp, "127.0.0.1", false);
            if (data != null)
                command.SendData = new StreamDataReader(new MemoryStream(data), "data");
            command.ExecuteSync();
            return command;
        }

        [Fact]
        public void Scan_uploads_the_net_information_of_every_device()
        {
            var command = Run(ProtocolDefinitions.Command.UploadNetInformation, null, timeout: 600);

            var infos = command.ReceivedData.Select(d => (UploadNetInformation)d.Header.GetUploadNetInformation(d.Data)).OrderBy(i => i.Name).ToList();
            Assert.Equal(new[] { "CMXX-1", "CPX-CEC-2" }, infos.Select(i => i.Name));
            Assert.Equal("00:0E:F0:AA:00:01", infos[0].Mac);
            Assert.Equal(IPAddress.Parse("192.168.20.11"), infos[0].IPAddress);
            Assert.True(infos[1].Dhcp);
            Assert.True(new GenericFB36DeviceInfo(infos[0].GenericInformation).IsValid);
            Assert.Equal(2u, command.ReceivedData.Single(d => d.Header.HardwareTypeId == 2).Header.HardwareTypeId);
        }

        [Fact]
        public void Directed_commands_finish_on_the_device_answer_and_change_its_state()
        {
            var device = standIn.Devices[0];
            var identify = Run(ProtocolDefinitions.Command.Identify, device.Mac, new byte[] { 1 });
            Assert.Equal(CommandState.Successfull, identify.State);
            Assert.True(device.Identifying);
            Assert.False(standIn.Devices[1].Identifying);

            var net = new UploadNetInformation { MacAddress = device.Mac, IPAddress = IPAddress.Parse("192.168.20.99"), SubnetMask = IPAddress.Parse("255.255.0.0"), Gateway = IPAddress.Parse("192.168.20.254"), Name = "renamed" };
            var reboots = device.Reboots;
            Assert.Equal(CommandState.Successfull, Run(ProtocolDefinitions.Command.DownloadNetInformationWithReboot, device.Mac, net.ToArray()).State);
            Assert.Equal(IPAddress.Parse("192.168.20.99"), device.Ip);
            Assert.Equal("renamed", device.Name);
            Assert.Equal(reboots + 1, device.Reboots);

            var versions = new ModuleVersions();
            var answer = Run(ProtocolDefinitions.Command.GetVersions, device.Mac).ReceivedData.Single();
            answer.Header.GetModuleVersion(answer.Data, versions);
            Assert.Equal("V1.0.3", versions["Bootloader"]);

            var commands = new CommandList();
            answer = Run(ProtocolDefinitions.Command.GetSupportedCommands, device.Mac).ReceivedData.Single();
            answer.Header.GetSupportedCommands(answer.Data, commands);
            Assert.True(commands.Supports(ProtocolDefinitions.Command.SetEnvVar, 1));
            Assert.False(commands.Supports(ProtocolDefinitions.Command.FirmwareDownload, 1));
        }

        [Fact]
        public void Network_settings_and_identify_records_of_the_scan_handler_reach_the_device()
        {
            // The generic scan handler sends a DownloadNetInformation made from the device's own answer and an
            // Identify record, both through MarshalingDataReader.
            var device = standIn.Devices[1];
            var (name, ip, mask, dhcp) = (device.Name, device.Ip, device.Mask, device.Dhcp);
            var answer = Run(ProtocolDefinitions.Command.UploadNetInformation, device.Mac).ReceivedData.Single();
            var download = new DownloadNetInformation((UploadNetInformation)answer.Header.GetUploadNetInformation(answer.Data))
            {
                IPAddressType = Zallevia.Scan.Protocol.Multicast.Packet.IPAddressType.Static, IPv4StaticAddress = "10.1.2.3", IPv4StaticNetmask = "255.0.0.0", DeviceName = "cell-7"
            };
            Assert.Equal(CommandState.Successfull, Run(ProtocolDefinitions.Command.DownloadNetInformation, device.Mac, new MarshalingDataReader(download).ReadAll()).State);
            Assert.False(device.Dhcp);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Ip);
            Assert.Equal("cell-7", device.Name);

            Run(ProtocolDefinitions.Command.Identify, device.Mac, new MarshalingDataReader(new Identify(Identify.Identification.On)).ReadAll());
            Assert.True(device.Identifying);
            Run(ProtocolDefinitions.Command.Identify, device.Mac, new MarshalingDataReader(new Identify(Identify.Identification.Off)).ReadAll());
            Assert.False(device.Identifying);
            (device.Name, device.Ip, device.Mask, device.Dhcp) = (name, ip, mask, dhcp);
        }

        [Fact]
        public void Diagnosis_details_and_clear()
        {
            var device = standIn.Devices[1];
            var details = new DiagnosisDetailList();
            var answer = Run(ProtocolDefinitions.Command.DiagnoseDetail, device.Mac).ReceivedData.Single();
            answer.Header.GetDiagnosisDetail(answer.Data, details);
            Assert.Equal(2, details.Count);
            Assert.True(details[0].IsActiveError);
            Assert.Equal("Module missing", details[0].DiagnoseMessage);
            Assert.True(details[1].IsInActiveWarning);

            Run(ProtocolDefinitions.Command.DiagnoseClear, device.Mac);
            answer = Run(ProtocolDefinitions.Command.DiagnoseOverview, device.Mac).ReceivedData.Single();
            var overview = (DiagnoseOverview)answer.Header.GetDiagnoseOverview(answer.Data);
            Assert.Equal(1, overview.ActiveErrors);
            Assert.Equal(0, overview.InactiveWarnings);
        }

        [Fact]
        public void Large_answers_are_joined_from_segments_and_device_errors_end_as_error_response()
        {
            var device = standIn.Devices[0];
            var big = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            device.Files["/log/big.bin"] = big;
            var read = Run(ProtocolDefinitions.Command.ReadFile, device.Mac, Encoding.ASCII.GetBytes("/log/big.bin"));
            Assert.Equal(CommandState.Successfull, read.State);
            Assert.Equal(big, read.ReceivedData.Single().Header.GetReadFileData(read.ReceivedData.Single().Data));

            var missing = Run(ProtocolDefinitions.Command.ReadFile, device.Mac, Encoding.ASCII.GetBytes("/nope"));
            Assert.Equal(CommandState.ErrorResponse, missing.State);
            Assert.Equal("File not found: /nope", missing.ReceivedErrors.Single().Error.ErrorDescription);
            Assert.Equal(3u, missing.ReceivedErrors.Single().Error.ErrorCode);

            var unknownDevice = Run(ProtocolDefinitions.Command.Identify, new byte[] { 0, 0x0e, 0xf0, 9, 9, 9 }, timeout: 300);
            Assert.Equal(CommandState.Timeout, unknownDevice.State);
            Assert.Empty(unknownDevice.ReceivedData);
        }

        [Fact]
        public void A_started_cyclic_command_repeats_until_its_life_span_has_passed()
        {
            var command = new GenericCommand((int)ProtocolDefinitions.Command.DiagnosisOverview, 1) { Timeout = 200, Retry = 1, AutoRestart = true, LifeSpan = 1 };
            command.SendHeader = new Header(0u, new byte[16], command.Cmd, command.Version);
            command.PrePrepareExecute(ExecutionProtocol.Udp, "127.0.0.1");
            var answers = new List<int>();
            var ended = new System.Threading.ManualResetEvent(false);
            command.Finished += (sender, e) =>
            {
                answers.Add(command.ReceivedData.Length);
                if (!command.AutoRestart) ended.Set();
            };

            command.Start();

            Assert.True(ended.WaitOne(5000));
            Assert.InRange(answers.Count, 2, 6);
            Assert.All(answers, n => Assert.Equal(standIn.Devices.Count, n));
        }

        [Fact]
        public void A_command_handed_to_a_new_client_command_handler_is_sent_at_once()
        {
            // 192.0.2.1 is no local address: the handler gets no socket there, so nothing goes onto the network.
            var handler = new ClientCommandHandler(IPAddress.Parse("239.255.2.3"), standIn.Responder.Port);
            var sending = new System.Threading.ManualResetEvent(false);
            handler.BeforeSend += (sender, e) => sending.Set();
            try
            {
                handler.SendTo(new[] { IPAddress.Parse("192.0.2.1") }, new Header(0u, new byte[16], (int)ProtocolDefinitions.Command.UploadNetInformation, 1), new byte[0], 1);

                Assert.True(sending.WaitOne(3000));
            }
            finally
            {
                handler.Dispose();
            }
        }

        private static GenericCommand Tcp(ProtocolDefinitions.Command cmd, byte[] mac, string address, string data)
        {
            var command = new GenericCommand((int)cmd, 1) { Timeout = 1500, Retry = 1 };
            command.SendHeader = new Header(0u, mac, command.Cmd, command.Version);
            command.PrePrepareExecute(ExecutionProtocol.Tcp, address, false);
            command.SendData = new StreamDataReader(new MemoryStream(Encoding.ASCII.GetBytes(data)), "data");
            return command;
        }

        [Fact]
        public void Tcp_commands_run_one_after_another_in_a_scheduler_and_an_unreachable_device_times_out()
        {
            var device = standIn.Devices[1];
            var big = Enumerable.Range(0, 3000).Select(i => (byte)(i * 3)).ToArray();
            device.Files["/log/tcp.bin"] = big;
            var read = Tcp(ProtocolDefinitions.Command.ReadFile, device.Mac, "127.0.0.1", "/log/tcp.bin");
            var env = Tcp(ProtocolDefinitions.Command.GetEnvironmentVariable, device.Mac, "127.0.0.1", "hostname");
            var unreachable = Tcp(ProtocolDefinitions.Command.GetEnvironmentVariable, device.Mac, "127.0.0.3", "hostname");
            var order = new List<int>();
            var finished = new System.Threading.ManualResetEvent(false);
            var scheduler = new CommandScheduler { Context = device };
            scheduler.CommandFinished += (sender, command) => order.Add(((GenericCommand)command).Cmd * 10 + (int)command.State);
            scheduler.Finished += (sender, e) => finished.Set();

            scheduler.Execute(read, null, env, unreachable);

            Assert.True(finished.WaitOne(10000));
            Assert.Equal(new[] { 8 * 10 + (int)CommandState.Successfull, 16 * 10 + (int)CommandState.Successfull, 16 * 10 + (int)CommandState.Timeout }, order);
            Assert.Equal(big, read.ReceivedData.Single().Data);
            Assert.Equal(device.Name, Encoding.ASCII.GetString(env.ReceivedData.Single().Data));
        }
    }
}
