using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using Zallevia.ToolSuite.SDK.Workflows;

namespace SuitePrograms.Tests
{
    // The device services view (300) saves a device's diagnosis list with the core's DiagnosisToFileWorkflow
    // (SidebarDiagnosisListViewModel's save command); the view is WPF, the workflow under it runs here.
    public class DeviceServicesJobTests
    {
        private sealed class SaveToHandler : IMessageHandler
        {
            private readonly DefaultMessageHandler _inner = new DefaultMessageHandler();
            private readonly string _file;

            public SaveToHandler(string file) { _file = file; }

            public IReadOnlyList<(SeverityLevel severity, string caption, string message)> Messages => _inner.Messages;

            public Task<(string fileName, MessageOption option)> SelectFileToSaveAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null, MessageOption defaultResult = null)
                => Task.FromResult((_file, MessageOption.Ok));

            public Task ShowMessageAsync(string message, string caption, SeverityLevel severity) => _inner.ShowMessageAsync(message, caption, severity);
            public Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null) => _inner.ShowMessageAsync(message, caption, severity, messageOptions, defaultResult);
            public Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity) => _inner.ShowMessageAsync(getMessage, getCaption, severity);
            public Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null) => _inner.ShowMessageAsync(getMessage, getCaption, severity, messageOptions, defaultResult);
            public Task<(string fileName, MessageOption option)> SelectFileToOpenAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null, MessageOption defaultResult = null) => _inner.SelectFileToOpenAsync(caption, fileFilter, defaultExtension, fileName, defaultResult);
            public Task<(string selectedPath, MessageOption option)> SelectFolderAsync(string caption, string initialDirectory = null, MessageOption defaultResult = null) => _inner.SelectFolderAsync(caption, initialDirectory, defaultResult);
            public Task<(string password, MessageOption option)> RequestPasswordAsync(string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null) => _inner.RequestPasswordAsync(message, caption, severity, messageOptions, defaultResult);
            public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null) => _inner.RequestUsernameAndPasswordAsync(message, caption, severity, messageOptions, defaultResult);
            public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(string message, string caption, string deviceType, SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null) => _inner.RequestUsernameAndPasswordAsync(message, caption, deviceType, severity, messageOptions, defaultResult);
        }

        // A device's notification carries its up time in seconds as the third additional information.
        private static KeyValuePair<string, string>[] Info(string upTimeSeconds) => new[]
        {
            new KeyValuePair<string, string>("Application", "Drive"),
            new KeyValuePair<string, string>("Number", "17"),
            new KeyValuePair<string, string>("UpTime", upTimeSeconds)
        };

        [Fact]
        public async Task SavesTheDiagnosisListAsCsvWithOneLinePerNotification()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_diag.csv");
            var notifications = new List<DeviceNotification>
            {
                new DeviceNotification(NotificationType.Error, "E17", "Drive", "Overcurrent", Info("3725")),
                new DeviceNotification(NotificationType.Warning, "W3", "Supply", "Low voltage", Info("59"))
            };
            var workflow = new DiagnosisToFileWorkflow(notifications, "device_diag.csv");
            var handler = new SaveToHandler(file);
            workflow.SetMessageHandler(handler);
            try
            {
                Assert.True(await workflow.ExecuteAsync());

                var lines = File.ReadAllLines(file);
                var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                Assert.Equal(3, lines.Length);
                Assert.Equal(string.Join(separator, "Error", "Drive", "E17", "01:02:05", "Overcurrent"), lines[1]);
                Assert.Equal(string.Join(separator, "Warning", "Supply", "W3", "00:00:59", "Low voltage"), lines[2]);
                Assert.Equal(SeverityLevel.Information, handler.Messages.Single().severity);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public async Task AnEmptyDiagnosisListWritesNoFileAndWarns()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_diag.csv");
            var workflow = new DiagnosisToFileWorkflow(new List<DeviceNotification>(), "device_diag.csv");
            var handler = new SaveToHandler(file);
            workflow.SetMessageHandler(handler);

            Assert.False(await workflow.ExecuteAsync());

            Assert.False(File.Exists(file));
            Assert.Equal(SeverityLevel.Warning, handler.Messages.Single().severity);
        }
    }
}
