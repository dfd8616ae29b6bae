using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Xunit;
using Zallevia.DialogService;
using Newtonsoft.Json.Linq;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Mock;
using Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.ViewModels.Help;
using Zallevia.ToolSuite.Workflows;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite program (087) below its window: the project conversion the bootstrapper registers, the message
    /// handler the suite's workflows ask the user through, the Help tab and the developer's mock scan configurator.
    /// </summary>
    public class ToolSuiteTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "suite-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void AnOlderProjectIsCopiedIntoANewFolderInTheCurrentFormat()
        {
            var oldFolder = Path.Combine(_folder, "plant");
            Directory.CreateDirectory(Path.Combine(oldFolder, "Components"));
            File.WriteAllText(Path.Combine(oldFolder, "Components", "valve.xml"), "<component />");
            var oldProject = new ProjectDocumentV003 { Guid = Guid.NewGuid(), Description = "line 3" };
            oldProject.AddComponent("Components/valve.xml");
            var oldPath = Path.Combine(oldFolder, "plant.zsp");
            using (var stream = File.Create(oldPath))
            {
                oldProject.Save(stream);
            }

            var newPath = Path.Combine(_folder, "plant_v2", "plant_v2.zsp");
            var converter = new ProjectConverterManager(new SystemInstances());

            Assert.True(converter.PrepareFolderStructure(oldPath, newPath));

            Assert.Equal("<component />", File.ReadAllText(Path.Combine(_folder, "plant_v2", "Components", "valve.xml")));
            Assert.False(File.Exists(Path.Combine(_folder, "plant_v2", "plant.zsp")));
            var newProject = new ProjectDocumentV200();
            using (var stream = File.OpenRead(newPath))
            {
                newProject.OpenDocument(stream);
            }
            Assert.Equal("2.00", newProject.FormatVersion);
            Assert.Equal(oldProject.Guid, newProject.Guid);
            Assert.Equal("line 3", newProject.Description);
            Assert.Equal(new[] { "Components/valve.xml" }, newProject.Components);
        }

        [Fact]
        public void AnOlderProjectStaysAsItIsWhenTheUserDeclinesItsConversion()
        {
            var oldPath = Path.Combine(_folder, "plant", "plant.zsp");
            var dialogs = new AnsweringDialogService(pressedId: (int)DialogResult.Cancel);
            var systemInstances = new SystemInstances();
            systemInstances.Register<IDialogService>(dialogs);
            var converter = new ProjectConverterManager(systemInstances);

            var converted = converter.ConversionDialogProcedureAsync(new Uri(oldPath)).Result;

            Assert.Null(converted);
            Assert.Contains("plant", dialogs.Message);
            Assert.Equal(DialogIcon.Information, dialogs.Icon);
            Assert.False(Directory.Exists(_folder));
        }

        [Fact]
        public void TheHelpTabOffersTheSuitesHelpAndTheVideoTutorials()
        {
            var systemInstances = new SystemInstances();
            systemInstances.Register<IMediator>(new Mediator());
            systemInstances.Register<IToolManager>(new ToolManager());
            HelpViewModel help = null;
            Exception error = null;

            // the help view model takes the UI context (the dispatcher) of the thread that makes it, as the main tab's does
            var thread = new Thread(() =>
            {
                try
                {
                    Assert.NotNull(Dispatcher.CurrentDispatcher);
                    help = new HelpViewModel(systemInstances);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(error);

            var suiteHelp = Assert.IsType<HtmlHelpTitleViewModel>(help.MainItems[0]);
            Assert.Equal("WelmeTor", suiteHelp.Title);
            Assert.EndsWith(Path.Combine("Help", "Zallevia.ToolSuite", "en", "index.html"), suiteHelp.HtmlPath);
            Assert.Equal("Video tutorials", help.MainItems[1].Title);
            Assert.Equal(2, help.MainItems.Count);
            Assert.Empty(help.ToolItems);
        }

        [Fact]
        public void TheMockScanConfiguratorWritesAnAddedDeviceIntoTheScanMockup()
        {
            var configurator = new MockScanConfiguratorViewModel
            {
                ScanMockup = @"[{ ""Name"": ""valves"", ""Type"": ""CPX"", ""AdditionalInformation"": { ""ProductKey"": ""CPX-AP"" },
                                  ""ConnectionStrings"": [ { ""Name"": ""ip"", ""Type"": ""tcp"", ""Value"": ""127.0.0.1"", ""Parameters"": {} } ] }]"
            };
            Assert.Equal("valves", Assert.Single(configurator.MockScanConfiguratorItems).DisplayName);

            configurator.SelectedMockDevice = Assert.Single(configurator.MockDeviceResources);
            configurator.MockDeviceItemToExtend = configurator.MockScanConfiguratorItems[0];
            configurator.AddEthernetCommand.Execute(null);
            configurator.ConnectionString.Value = "127.0.0.2";

            var top = (JObject)Assert.Single(JArray.Parse(configurator.ScanMockup));
            Assert.Equal("127.0.0.2", (string)top["ConnectionStrings"][0]["Value"]);
            var added = Assert.Single(top["MockSubScanDevices"].ToObject<MockDevice[]>());
            Assert.Equal("valves", added.Name);
            Assert.Equal("127.0.0.1", added.ConnectionStrings[0].Value);
        }

        [Fact]
        public void SavingTheOperationModeKeepsTheStoredToolConfigurations()
        {
            var settings = BootstrapperBase.SettingsManager;
            var stored = settings.ToolConfigurations;
            var modes = new OperationModeManager();
            modes.SetOperationMode(OperationMode.StartPage);
            settings.ToolConfigurations = "[]";
            try
            {
                modes.SaveOperationMode();

                Assert.Equal("[]", settings.ToolConfigurations);
            }
            finally
            {
                settings.ToolConfigurations = stored;
                settings.Save();
            }
        }

        [Fact]
        public void AWorkflowsQuestionIsAskedWithItsOptionsAndGivesThePressedOne()
        {
            var dialogs = new AnsweringDialogService(pressedId: MessageOption.No.Id);
            var handler = new MessageUiHandler(dialogs);

            var answer = handler.ShowMessageAsync("Replace the devices?", "Import", SeverityLevel.Question, MessageOptions.YesNo).Result;

            Assert.Same(MessageOption.No, answer);
            Assert.Equal(DialogIcon.Question, dialogs.Icon);
            Assert.Equal(new[] { MessageOption.Yes.Id, MessageOption.No.Id }, dialogs.Buttons.Select(b => b.Id));
        }

        /// <summary>Answers every message dialog with one button and keeps what it was shown.</summary>
        private sealed class AnsweringDialogService : IDialogService
        {
            private readonly int _pressedId;

            public AnsweringDialogService(int pressedId)
            {
                _pressedId = pressedId;
            }

            public string Message { get; private set; }

            public DialogIcon Icon { get; private set; }

            public DialogButton[] Buttons { get; private set; }

            public event EventHandler DialogOpening;

            public event EventHandler DialogClosed;

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
            {
                Message = message;
                Icon = icon;
                Buttons = buttons;
                DialogOpening?.Invoke(this, EventArgs.Empty);
                DialogClosed?.Invoke(this, EventArgs.Empty);
                return Task.FromResult(_pressedId);
            }

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public async Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons) => await ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => throw new NotSupportedException();

            public Task ShowProgressDialogAsync(IProgressDialog progressDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult) => throw new NotSupportedException();

            public void ShowGrayScreenOverlay()
            {
            }

            public void HideGrayScreenOverlay()
            {
            }
        }
    }
}
