using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Commissioning.Tests;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.DataIssues;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Exceptions;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.AdditionalConnectingInformationControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.ComponentData.Contract;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using UnionParameter = Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter<object>;

namespace CommissioningTrace.Tests
{
    // Parts 329, 330 and 331: the code under the plug-in page framework, its shared controls and its data model helpers
    // (their views are WPF and compile only).
    public class PlugInEssentialsTests
    {
        /// <summary>The suite host as a plug-in sees it: it notes shown overlay pages, questions and navigations.</summary>
        private sealed class SuiteHost : IHostDialogService4, INavigationService
        {
            public DialogResult Answer { get; set; } = DialogResult.No;
            public List<string> Questions { get; } = new List<string>();
            public List<ViewReference> OverlayPages { get; } = new List<ViewReference>();
            public int HiddenOverlayPages { get; private set; }
            public List<Uri> Navigations { get; } = new List<Uri>();

            public event EventHandler DialogOpening { add { } remove { } }
            public event EventHandler DialogClosed { add { } remove { } }

            public Task NavigateToAsync(Uri uri) { Navigations.Add(uri); return Task.CompletedTask; }
            public Task ShowOverlayPageAsync(ViewReference view) { OverlayPages.Add(view); return Task.CompletedTask; }
            public Task HideOverlayPageAsync() { HiddenOverlayPages++; return Task.CompletedTask; }
            public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, params DialogButton[] buttons)
            {
                Questions.Add(text);
                return Task.FromResult((int)Answer);
            }

            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => throw new NotSupportedException();
            public Task ShowProgressDialogAsync(IProgressDialog progressDialog) => throw new NotSupportedException();
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction) => throw new NotSupportedException();
            public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) => throw new NotSupportedException();
            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons) => throw new NotSupportedException();
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults) => throw new NotSupportedException();
            public Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, bool isReturningSavedResult) => throw new NotSupportedException();
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult) => throw new NotSupportedException();
            public void Dispose() { }
        }

        /// <summary>An overlay page of a plug-in (its view is WPF); only its name and content reference matter here.</summary>
        private sealed class OverlayPage : IPluginOverlayPage
        {
            public ViewReference Content { get; } = new ViewReference(Guid.NewGuid(), Guid.Empty);
            public string Name => "First setup";
            public bool IsOnline { get; set; }
            public Guid ViewId => Content.ViewGuid;
            public IViewModel ViewModel => null;
            public event EventHandler Finished { add { } remove { } }
            public object GetView() => null;
            public bool ProcessKeyboardAction(int modifierKeys, int dataKey) => false;
            public Task<bool> SuspendAsync() => Task.FromResult(true);
            public Task<bool> ResumeAsync() => Task.FromResult(true);
            public Task DisposeAsync() => Task.CompletedTask;
            public Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args) => Task.CompletedTask;
            public Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role) => Task.CompletedTask;
            public void ClipboardChanged() { }
            public void Dispose() { }
        }

        /// <summary>
        /// The plug-in's overlay page manager as far as navigation reads it: the page whose content the host shows is the
        /// current one. (The plug-in's OverlayPageManager can't be called under Mono: its generic overload is constrained to
        /// a WPF view.)
        /// </summary>
        private sealed class OverlayPages : IOverlayPageManager
        {
            private readonly List<IPluginOverlayPage> _pages = new List<IPluginOverlayPage>();

            public OverlayPages(params IPluginOverlayPage[] pages) => _pages.AddRange(pages);

            public IReadOnlyList<IPluginOverlayPage> OverlayPageList => _pages;
            public IPluginOverlayPage CurrentOverlayPage { get; private set; }
            public void OverlayPageChanged(ViewReference viewReference) => CurrentOverlayPage = _pages.FirstOrDefault(x => x.Content == viewReference);

            public IMessenger Messenger { get; set; }
            public bool IsOnline { get; set; }
            public bool IsInitialized => true;
            public void Initialize() { }
            public void SuspendNotifications() { }
            public void ResumeNotifications() { }
            public Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args) => Task.CompletedTask;
            public Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role) => Task.CompletedTask;
            public object GetView(Guid guid) => null;
            public Task<bool> ResumeViewAsync(Guid guid) => Task.FromResult(false);
            public Task<bool> SuspendViewAsync(Guid guid) => Task.FromResult(false);
            public Task<bool> DisposeViewAsync(Guid guid) => Task.FromResult(false);
            public void Dispose() { }
        }

        [Fact]
        public async Task Navigation_AsksBeforeLeavingAnOpenOverlayPage_HelpLinksDoNot()
        {
            var host = new SuiteHost();
            var page = new OverlayPage();
            var overlayPages = new OverlayPages(page);
            var dialogs = new HostDialogServiceCompositor(host) { OverlayPageManager = () => overlayPages };
            var navigation = new NavigationServiceCompositor(host) { HostDialogService = () => dialogs, OverlayPageManager = () => overlayPages };

            await dialogs.ShowOverlayPageAsync(page.Content);
            Assert.Equal(new[] { page.Content }, host.OverlayPages);
            Assert.Same(page, overlayPages.CurrentOverlayPage);

            var manual = new Uri("https://example.org/manual");
            await navigation.NavigateToAsync(manual);
            Assert.Contains("First setup", host.Questions.Single());
            Assert.Empty(host.Navigations);
            Assert.Same(page, overlayPages.CurrentOverlayPage);

            var help = new Uri("help:device.chm");
            await navigation.NavigateToAsync(help);
            Assert.Single(host.Questions);

            host.Answer = DialogResult.Yes;
            await navigation.NavigateToAsync(manual);
            Assert.Equal(new[] { help, manual }, host.Navigations);
            Assert.Equal(1, host.HiddenOverlayPages);
            Assert.Null(overlayPages.CurrentOverlayPage);
        }

        private sealed class Exporter : IDataSerializationExporter
        {
            public Exporter(string format, string content) { Format = format; Content = content; }
            public string Format { get; }
            public string Content { get; }
            public DataSerializationOptionsContainerBase DataSerializationOptionsContainer => null;
            public bool SupportsExport(SerializationDescriptor descriptor) => descriptor?.Format == Format;

            public async Task<bool> ExportAsync(Stream dataStream, IProgress<SerializationProgress> progress, CancellationToken cancellationToken)
            {
                if (Content == null)
                {
                    return false;
                }

                var bytes = Encoding.UTF8.GetBytes(Content);
                await dataStream.WriteAsync(bytes, 0, bytes.Length, cancellationToken);
                return true;
            }
        }

        private sealed class Importer : IDataSerializerImporter
        {
            public string Imported { get; private set; }
            public bool SupportsImport(SerializationDescriptor descriptor) => descriptor?.Format == "csv";

            public async Task ImportData(Stream dataStream, IProgress<SerializationProgress> progress, CancellationToken cancellationToken) =>
                Imported = await new StreamReader(dataStream).ReadToEndAsync();
        }

        private sealed class PlugInSerializer : ImportExportDataSerializerService
        {
            public Importer Importer { get; } = new Importer();
            protected override IEnumerable<IDataSerializationExporter> InitializeDataSerializationExporters() =>
                new IDataSerializationExporter[] { new Exporter("csv", "P2;5"), new Exporter("l5x", null) };
            protected override IEnumerable<IDataSerializerImporter> InitializeDataSerializationImporters() => new[] { Importer };
            public override string[] GetSupportedFormats(string typeName = null) => new[] { "csv", "l5x" };
        }

        [Fact]
        public async Task ImportExport_GoesThroughTheSupportingExporterOrImporter_AndRefusesAFailedExport()
        {
            var resolved = new List<object>();
            var serializer = new PlugInSerializer { ResolveNeeds = resolved.Add };
            serializer.Initialize();
            Assert.Equal(3, resolved.Count);

            Assert.True(serializer.CanSerialize(new SerializationDescriptor("csv")));
            Assert.False(serializer.CanSerialize(new SerializationDescriptor("xml")));
            var exported = new MemoryStream();
            await serializer.SerializeAsync(exported, new SerializationDescriptor("csv"));
            Assert.Equal("P2;5", Encoding.UTF8.GetString(exported.ToArray()));

            await Assert.ThrowsAsync<ExportNotPossibleException>(() => serializer.SerializeAsync(new MemoryStream(), new SerializationDescriptor("l5x")));

            Assert.True(serializer.CanDeserialize(new SerializationDescriptor("csv")));
            await serializer.DeserializeAsync(new MemoryStream(Encoding.UTF8.GetBytes("P2;7")), new SerializationDescriptor("csv"));
            Assert.Equal("P2;7", serializer.Importer.Imported);
        }

        private sealed class DebouncePage
        {
            [RepresentsParameter("P2.0.0", EssentialType.All)]
            public object DebounceTime { get; set; }
        }

        private sealed class ExtendedPage
        {
            [RepresentsParameter("P2.0.0", EssentialType.All)]
            public object DebounceTime { get; set; }

            [RepresentsParameter("P9.0.0", EssentialType.All)]
            public object Threshold { get; set; }
        }

        [Fact]
        public void PageEssentials_AreMetOnlyWhenTheDataModelHoldsEveryRepresentedParameter()
        {
            var dataModels = new IDataModel[] { TestData.InputModule() };

            Assert.True(CheckAttributeEssentialsHelper.HasAllEssentialInformation(typeof(DebouncePage), null, dataModels, null));
            Assert.False(CheckAttributeEssentialsHelper.HasAllEssentialInformation(typeof(ExtendedPage), null, dataModels, null));
            Assert.False(CheckAttributeEssentialsHelper.HasAllEssentialInformation(typeof(DebouncePage), null, null, null));
        }

        [Fact]
        public void PageEssentials_AreMetWhenAnEarlierDataModelHoldsTheParameter()
        {
            // The second module has no debounce time (its parameter 2 is numbered 6).
            var withoutDebounce = TestData.InputModuleApdd.Replace("\"ParameterId\": 2,", "\"ParameterId\": 6,").Replace("[ 1, 2, 3, 4, 5 ]", "[ 1, 6, 3, 4, 5 ]");
            var dataModels = new IDataModel[] { TestData.InputModule(), TestData.InputModule(apdd: withoutDebounce) };

            Assert.True(CheckAttributeEssentialsHelper.HasAllEssentialInformation(typeof(DebouncePage), null, dataModels, null));
        }

        private sealed class Sensor
        {
            public event EventHandler Triggered;
            public void Trigger() => Triggered?.Invoke(this, EventArgs.Empty);
        }

        private class SensorPageBase
        {
            [EventHandler(nameof(Sensor.Triggered), "OnTriggered")]
            public Sensor Sensor { get; } = new Sensor();
        }

        private sealed class SensorPage : SensorPageBase
        {
            public bool Triggered { get; private set; }
            private void OnTriggered(object sender, EventArgs e) => Triggered = true;
        }

        [Fact]
        public void EventHandlerAttributes_SubscribeTheHandlerOfThePageToAPropertyOfItsBaseClass()
        {
            var page = new SensorPage();

            var errors = EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(page, new StaticClassAnalysis(typeof(SensorPage)));
            page.Sensor.Trigger();

            Assert.Empty(errors);
            Assert.True(page.Triggered);
        }

        private sealed class PlainSidebar : ISidebar
        {
            public Guid Id { get; } = Guid.NewGuid();
            public string Name => "Watch list";
            public string IconKey => null;
            public string ToolTip => null;
            public bool IsVisible => true;
            public ViewReference Content { get; } = new ViewReference(Guid.NewGuid(), Guid.Empty);
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public void Dispose() { }
        }

        [Fact]
        public void Sidebars_RemovingTheSelectedSidebarSelectsARemainingOne()
        {
            var manager = new SidebarManager(null);
            var first = new PlainSidebar();
            var second = new PlainSidebar();
            manager.AddSidebar(first);
            manager.AddSidebar(second);

            manager.RemoveSidebar(first);

            Assert.Same(second, manager.SelectedSidebar);
        }

        [Fact]
        public void ParameterComparison_ListsTheWritableParametersWhoseDeviceValueDiffers()
        {
            var dataModel = TestData.InputModule();
            foreach (var parameter in dataModel.GetParameters(false))
            {
                parameter.CopyProjectToOnlineValue();
            }

            TestData.Param(dataModel, "P2.0.0").OnlineValue = (ushort)7;
            TestData.Param(dataModel, "P1.0.0").OnlineValue = 9u;

            var entries = ParameterComparisonEntryFactory.CreateSerializableParameterComparisonEntries(dataModel, null,
                (Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition>)null).ToList();

            Assert.Equal(new[] { "Input debounce time" }, entries.Select(x => x.Name));
        }

        [Fact]
        public void ConnectingInformation_SwitchesTheDeviceIdentificationOnceForEachChange()
        {
            var switched = new List<bool>();
            var information = new AdditionalConnectingInformationControlViewModel("CPX-AP", "Bus node", "192.168.0.1", "KEY", "1.2", new Version(3, 1), switched.Add);

            information.IdentifyEnabled = true;
            information.IdentifyEnabled = true;
            information.IdentifyEnabled = false;

            Assert.Equal(new[] { true, false }, switched);
        }

        private sealed class ParameterPage : DataPageViewModelBase
        {
            protected override string DefaultDisabledTitle => null;
            protected override string DefaultDisabledMessage => null;
        }

        /// <summary>The parameter list import of the plug-in; reading the chosen file fails.</summary>
        private sealed class FailingImport : IDedicatedParameterListCopyPasteManager
        {
            public bool Started { get; private set; }
            public IMessenger Messenger { get; set; }
            public bool IsInitialized => true;
            public Func<IToolHostDialogService> HostDialogService { get; set; }
            public void Initialize() { }
            public void SuspendNotifications() { }
            public void ResumeNotifications() { }
            public void Dispose() { }
            public Task ImportParametersFromFileAsync(INeedDataModels needDataModelsObject, string contextTitle)
            {
                Started = true;
                return Task.FromException(new IOException("The parameter file can't be read."));
            }
            public void CopyParametersToClipboard(INeedDataModels needDataModelsObject, IEnumerable<string> copyParameterAddressStrings) => throw new NotSupportedException();
            public void PasteParametersFromClipboard(INeedDataModels needDataModelsObject) => throw new NotSupportedException();
            public Task ExportParametersToFileAsync(INeedDataModels needDataModelsObject, IEnumerable<string> copyParameterAddressStrings, string contextTitle) => throw new NotSupportedException();
            public IEnumerable<IImportOrPasteParameterComparisonEntry> GetPasteClipboardParameterComparisonEntriesFromData(IDedicatedParameterListCopyPasteData pastedData, IEnumerable<IDataModel> dataModels) => throw new NotSupportedException();
            public IPhysicalUnitDefinition GetUnitDefinitionForUnionParameter(UnionParameter parameter) => throw new NotSupportedException();
            public (string group, IEnumerable<IParameter> parameters) GetRelatedParameters(IParameter parameter) => throw new NotSupportedException();
        }

        [Fact]
        public void ParameterImport_ThatFails_TurnsTheIssueReportingOfThePageBackOn()
        {
            var dataModel = TestData.InputModule();
            var issues = new DataIssueManager(dataModel);
            var import = new FailingImport();
            var page = new ParameterPage
            {
                DataModels = () => new IDataModel[] { dataModel },
                DataIssueManagers = () => new[] { issues },
                DedicatedParameterListCopyPasteManager = () => import,
            };

            page.ImportParameterListCommand.Execute(null);

            // the import runs on a thread of its own: waited for until issues are reported again
            var watch = Stopwatch.StartNew();
            while ((!import.Started || issues.IsDisabled) && watch.Elapsed < TimeSpan.FromSeconds(5))
            {
                Thread.Sleep(20);
            }

            Assert.True(import.Started);
            Assert.False(issues.IsDisabled);
        }
    }
}
