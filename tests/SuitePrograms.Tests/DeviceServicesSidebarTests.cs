using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels;

namespace SuitePrograms.Tests
{
    // A sidebar page of the device services view (300) that needs no WPF type: a device licence.
    public class DeviceServicesSidebarTests
    {
        private sealed class ScannedDevice : IDevice2
        {
            private readonly IDeviceFunction[] _functions;

            public ScannedDevice(params IDeviceFunction[] functions) { _functions = functions; }

            public string Name => "CPX-E";
            public string Type => "Ethernet";
            public KeyValuePair<string, string>[] AdditionalInformation => new KeyValuePair<string, string>[0];
            public ConnectionString[] ConnectionStrings => new[] { new ConnectionString("CPX-E", "Ethernet", "192.168.0.10") };
            public IDeviceFunction[] GetAllDeviceFunctions() => _functions;
            public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction => _functions.OfType<TFunction>().FirstOrDefault();
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded { add { } remove { } }
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved { add { } remove { } }
        }

        // The device is offline: reading its licence version fails.
        private sealed class OfflineLicenseService : IWibuLicenseService
        {
            public KeyValuePair<string, string>[] Headers { get; set; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute => true;
            public string Name => "License";
            public string GetRaCFile(Version version) => throw new NotSupportedException();
            public IWibuLicense GetLicenseInfomation(Version version) => throw new NotSupportedException();
            public bool ImportRaUFile(string rauFile, Version version) => throw new NotSupportedException();
            public bool CheckLicense(string productCode, Version version) => throw new NotSupportedException();
            public Version GetLicenseVersion() => throw new TimeoutException("The device does not answer.");
        }

        [Fact]
        public async Task ALicenseWhoseDeviceDoesNotAnswerLeavesTheCheckingState()
        {
            var device = new EthernetDevice(new ScannedDevice(new OfflineLicenseService()));
            var license = new Zallevia.Cloud.Interfaces.License { Id = "L1", Name = "CODESYS", ProductKey = "PK-1" };

            var viewModel = new SidebarLicenseViewModel(null, null, device, "T1", license, null, false);
            var checkEnded = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(SidebarLicenseViewModel.IsStatusChecking) && !viewModel.IsStatusChecking)
                {
                    checkEnded.TrySetResult(true);
                }
            };
            if (!viewModel.IsStatusChecking)
            {
                checkEnded.TrySetResult(true);
            }

            Assert.Same(checkEnded.Task, await Task.WhenAny(checkEnded.Task, Task.Delay(TimeSpan.FromSeconds(10))));
        }
    }
}
