using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Plugin.IOLink;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.Shortcuts.Contract;
using Zallevia.SuiteUI.Contract;

namespace IoLink.Tests
{
    /// <summary>
    /// 039: the plug-in's own services as IOLinkPlugin creates them and hands them their needs (IOLinkPlugin.ResolveNeeds):
    /// the shortcuts it offers the suite and the logging of its messenger. DialogRequestManager is not tested here: its
    /// request handlers name the WPF dialog views, and Mono has no PresentationFramework to load them.
    /// </summary>
    public class PluginServicesTests
    {
        [Fact]
        public void ShortcutIsForwardedToTheOverlayPage()
        {
            var overlay = new OverlayPages();
            // as GetServiceAsync<IActionService> creates it; the needs are those ResolveNeeds hands it
            var actions = new ActionService { OverlayPageManager = () => overlay };

            var find = actions.GetDefaultKeyDataForActions().Single(k => k.KeyData.Key == Key.F && k.KeyData.ModifierKeys == ModifierKeys.Control);
            actions.GetActions().Single(a => a.Id == find.ActionId).DoAction(find.KeyData);

            Assert.Equal(new[] { ((int)ModifierKeys.Control, (int)Key.F) }, overlay.Keys);
        }

        [Fact]
        public void MessengerLogReachesTheLog4NetLoggerWithItsOrigin()
        {
            var repository = log4net.LogManager.CreateRepository(Guid.NewGuid().ToString());
            var memory = new MemoryAppender();
            BasicConfigurator.Configure(repository, memory);
            // as the plug-in's messenger is created with its PrivateLogger
            var logger = new ExternalLogger(log4net.LogManager.GetLogger(repository.Name, "IOLinkPlugin"));
            var messenger = new Messenger(new object(), logger, null);

            // a message sent with a logging level is logged with where it was sent from
            var line = LineHere(); messenger.Send(MessageTypes.OnlineFeatures.WriteAllTriggered, this, new MessageArgs(LoggingLevel.Warning, "write all"));

            SpinWait.SpinUntil(() => memory.GetEvents().Length > 0, TimeSpan.FromSeconds(5));
            var logged = Assert.Single(memory.GetEvents());
            Assert.Equal(Level.Warn, logged.Level);
            Assert.Equal($"(Send), PluginServicesTests.cs (line {line}): {nameof(MessengerLogReachesTheLog4NetLoggerWithItsOrigin)} - write all", logged.RenderedMessage);
            logger.Dispose();
        }

        private static int LineHere([System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => line;

        /// <summary>The plug-in's overlay pages with one page open, which takes every key it is given.</summary>
        private sealed class OverlayPages : IOverlayPageManager, IPluginOverlayPage
        {
            public List<(int, int)> Keys { get; } = new List<(int, int)>();
            public bool ProcessKeyboardAction(int modifierKeys, int dataKey)
            {
                Keys.Add((modifierKeys, dataKey));
                return true;
            }

            public IPluginOverlayPage CurrentOverlayPage => this;
            public IReadOnlyList<IPluginOverlayPage> OverlayPageList => new[] { this };
            public IMessenger Messenger { get; set; }
            public bool IsOnline { get; set; }
            public bool IsInitialized => true;
            public Guid ViewId => Guid.Empty;
            public ViewReference Content => default;
            public string Name => "Overlay";
            public IViewModel ViewModel => null;
            public event EventHandler Finished { add { } remove { } }
            public void Initialize() { }
            public void Dispose() { }
            public object GetView() => null;
            public void OverlayPageChanged(ViewReference viewReference) => throw new NotSupportedException();
            public object GetView(Guid guid) => throw new NotSupportedException();
            public Task<bool> ResumeViewAsync(Guid guid) => throw new NotSupportedException();
            public Task<bool> SuspendViewAsync(Guid guid) => throw new NotSupportedException();
            public Task<bool> DisposeViewAsync(Guid guid) => throw new NotSupportedException();
            public Task<bool> SuspendAsync() => throw new NotSupportedException();
            public Task<bool> ResumeAsync() => throw new NotSupportedException();
            public Task DisposeAsync() => throw new NotSupportedException();
            public Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args) => throw new NotSupportedException();
            public Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role) => throw new NotSupportedException();
            public void ClipboardChanged() => throw new NotSupportedException();
            public void SuspendNotifications() => throw new NotSupportedException();
            public void ResumeNotifications() => throw new NotSupportedException();
        }
    }
}
