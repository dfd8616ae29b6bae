using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Xunit;
using Zallevia.CustomWindow;
using Zallevia.SuiteFundamentals.Application.ErrorHandling;
using Zallevia.SuiteFundamentals.Logic.ContextMenu;
using Zallevia.SuiteFundamentals.Logic.NavigationService;
using Zallevia.SuiteFundamentals.Logic.RealTimeValuesDocument;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's fundamentals a tool is hosted with: navigation, context menus, watched-value documents (082), the
    /// page status of the tool view (083), and the crash reports of a standalone tool (134); the host dialogs run on WPF's
    /// dispatcher, which Mono's WindowsBase does not implement, so they are not tested here.
    /// </summary>
    public class SuiteFundamentalsTests
    {
        /// <summary>Runs the test on a UI thread of its own (the view models capture its dispatcher).</summary>
        private static void OnUiThread(Action test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    Assert.NotNull(Dispatcher.CurrentDispatcher);
                    test();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        private sealed class Navigator : INavigator
        {
            public readonly List<Uri> Visited = new List<Uri>();

            public Task NavigateToAsync(Uri uri)
            {
                Visited.Add(uri);
                return Task.CompletedTask;
            }
        }

        [Fact]
        public async Task HostNavigationHandsAToolPageLinkToTheToolsNavigator()
        {
            var local = new Navigator();
            var help = new Navigator();
            var navigation = new HostNavigationService { LocalNavigator = local, HelpNavigator = help };

            await navigation.NavigateToAsync(new Uri("local://parameterization/axis1"));
            await navigation.NavigateToAsync(new Uri("component://other"));

            Assert.Equal(new[] { new Uri("local://parameterization/axis1") }, local.Visited);
            Assert.Empty(help.Visited);
        }

        [Fact]
        public void ToggleMenuCommandRunsTheActionOfTheNewState()
        {
            var calls = new List<string>();
            var command = new ToggleCommand(p => calls.Add("on " + p), p => calls.Add("off " + p));

            command.IsChecked = true; // the checkable menu item toggles before it runs its command
            command.Execute("trace");
            command.IsChecked = false;
            command.Execute("trace");

            Assert.Equal(new[] { "on trace", "off trace" }, calls);
        }

        [Fact]
        public void WatchedValuesDocumentOpensAsSaved()
        {
            var saved = new RealTimeValuesConfigurationV100 { ObservedRealTimeValues = new List<string> { "Axis1.Position", "Axis1.Velocity" } };
            var stream = new MemoryStream();
            saved.Save(stream);

            var opened = new RealTimeValuesConfigurationManager().OpenDocument(new MemoryStream(stream.ToArray()));

            Assert.IsType<RealTimeValuesConfigurationV100>(opened);
            Assert.Equal(new[] { "Axis1.Position", "Axis1.Velocity" }, opened.ObservedRealTimeValues);
        }

        private sealed class Page : IPage2
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public event EventHandler ContentHeaderRefresh { add { } remove { } }
            public Guid Id { get; } = Guid.NewGuid();
            public string Name => "Axis";
            public string IconKey => null;
            public bool IsUndockAllowed => true;
            public ViewReference ContentHeader => default(ViewReference);
            public ViewReference Content => default(ViewReference);
            public PageStatus Status => PageStatus.None;
            public string StatusMessage => null;
            public int IssueCount => ErrorCount + WarningCount + InfoCount;
            public bool IsUndocked { get; set; }
            public int ErrorCount { get; set; }
            public int WarningCount { get; set; }
            public int InfoCount { get; set; }

            public void Report(int errors, int warnings)
            {
                ErrorCount = errors;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ErrorCount)));
                WarningCount = warnings;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WarningCount)));
            }

            public void Dispose()
            {
            }
        }

        [Fact]
        public void PageStatusShowsTheErrorsBeforeTheWarningsAPageReports()
        {
            OnUiThread(() =>
            {
                var page = new Page { WarningCount = 3 };
                var status = new PageStatusViewModel(page);
                var changes = 0;
                status.NotificationCountChanged += (s, e) => changes++;
                Assert.Equal(3, status.NotificationCount);

                page.Report(errors: 1, warnings: 3);
                Assert.Equal(1, status.NotificationCount);
                Assert.True(status.IsNotificationDisplay);
                Assert.Equal(1, changes);

                status.ChildWarningCount = 2;
                page.Report(errors: 0, warnings: 0);
                Assert.True(status.IsChildNotificationDisplay);
                Assert.Equal("Warnings occurred during startup of the pages. The workspace might be incomplete", status.ToolTipMessage);
            });
        }

        private sealed class TipPage : IPage5
        {
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public event EventHandler ContentHeaderRefresh { add { } remove { } }
            public Guid Id { get; } = Guid.NewGuid();
            public string Name => "Axis";
            public string IconKey => null;
            public bool IsUndockAllowed => true;
            public ViewReference ContentHeader => default(ViewReference);
            public ViewReference Content => default(ViewReference);
            public PageStatus Status => PageStatus.Error;
            public string StatusMessage => null;
            public int IssueCount => ErrorCount;
            public bool IsUndocked { get; set; }
            public int ErrorCount { get; set; }
            public int WarningCount { get; set; }
            public int InfoCount { get; set; }
            public int MinHeight => 0;
            public int MinWidth => 0;
            public IEnumerable<KeyValuePair<string, string>> Attributes => new KeyValuePair<string, string>[0];
            public void SetAttribute(string key, string value) { }
            public bool IsSafety => false;
            public bool IsSafetyActive => true;
            public SafetyPageStatus SafetyPageStatus => SafetyPageStatus.Undefined;
            public string PageNotificationToolTip { get; set; }
            public void Dispose() { }
        }

        [Fact]
        public void PageStatusShowsTheTipThePageAlreadyHas()
        {
            OnUiThread(() =>
            {
                var status = new PageStatusViewModel(new TipPage { ErrorCount = 1, PageNotificationToolTip = "Axis not referenced" });

                Assert.Equal("Axis not referenced", status.NotificationToolTip);
            });
        }

        /// <summary>The crash reporter with the user's answer in place of its window: send the report.</summary>
        private sealed class SendingCrashReporter : CrashReporter
        {
            public SendingCrashReporter(Func<IEnumerable<string>> additionalFiles) : base(additionalFiles)
            {
            }

            protected override NBug.Core.UI.SendReport ShowCrashReportView(NBug.Events.CustomUIEventArgs customUiEventArgs) => NBug.Core.UI.SendReport.Send;
        }

        [Fact]
        public void AnUnhandledErrorIsReportedWithTheLogFiles()
        {
            var folder = Path.Combine(Path.GetTempPath(), "crash-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var log = Path.Combine(folder, "Zallevia.StandaloneTool.log");
                File.WriteAllText(log, "started");
                var reporter = new SendingCrashReporter(() => new[] { log, Path.Combine(folder, "missing.log") });
                NBug.Settings.StoragePath = Path.Combine(folder, "reports");

                reporter.UnhandledException(this, new UnhandledExceptionEventArgs(new InvalidOperationException("lost the device"), false));

                using (var report = ZipFile.OpenRead(NBug.Handler.LastReportFile))
                {
                    Assert.StartsWith(Path.Combine(folder, "reports"), NBug.Handler.LastReportFile);
                    Assert.Equal(new[] { "Exception.txt", "Zallevia.StandaloneTool.log" }, report.Entries.Select(e => e.Name));
                    using (var reader = new StreamReader(report.GetEntry("Exception.txt").Open()))
                        Assert.Contains("lost the device", reader.ReadToEnd());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Finds the services of a plug-in once the test lets it answer; this plug-in has no view service.</summary>
        private sealed class WaitingServiceLocator : IToolServiceLocator
        {
            public readonly TaskCompletionSource<bool> Answer = new TaskCompletionSource<bool>();
            public event EventHandler<ToolServiceExceptionEventArgs> ExceptionOccurred { add { } remove { } }
            public void SetDisabledTools(IEnumerable<Guid> value) { }
            public bool IsToolDisabled(Guid toolGuid) => false;
            public Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>() => GetServiceTokensAsync<TService>(Guid.Empty);
            public async Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>(Guid source)
            {
                await Answer.Task;
                return Enumerable.Empty<IServiceToken<TService>>();
            }
            public Task<TService> GetServiceAsync<TService>() => Task.FromResult(default(TService));
            public Task<TService> GetServiceAsync<TService>(Guid source) => Task.FromResult(default(TService));
            public IEnumerable<Guid> GetListOfToolInstances() => Enumerable.Empty<Guid>();
            public IEnumerable<Guid> GetListOfToolInstances(Guid toolGuid) => Enumerable.Empty<Guid>();
            public void RegisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync) { }
            public void UnregisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync) { }
        }

        [Fact]
        public void TwoViewsOfAnotherPlugInAreRequestedBeforeItsServicesAreKnown()
        {
            var locator = new WaitingServiceLocator();
            var systemInstances = new Zallevia.ToolSuite.Core.SystemInstancesBase();
            systemInstances.Register<IToolServiceLocator>(locator);
            var provider = new SuiteViewProvider((ITool)null, systemInstances);
            var plugIn = Guid.NewGuid();
            Task content = null, header = null;

            Task.Run(() =>
            {
                content = provider.GetViewAsync(new ViewReference(Guid.NewGuid(), plugIn), 0xFFFFFFFF);
                header = provider.GetViewAsync(new ViewReference(Guid.NewGuid(), plugIn), 0xFFFFFFFF);
                locator.Answer.SetResult(true);
            }).Wait();

            Task.WaitAll(content, header);
        }
    }
}
