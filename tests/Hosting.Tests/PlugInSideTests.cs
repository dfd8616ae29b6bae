using System;
using System.Linq;
using System.Windows.Input;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Shortcuts.PlugInSide.ActionService;

namespace Hosting.Tests
{
    /// <summary>
    /// What a plug-in hands to the suite: notifications with action buttons, and shortcut actions.
    /// </summary>
    public class PlugInSideTests
    {
        [Fact]
        public void Notification_WithActionButton_CarriesItsTextsAndRunsTheAction()
        {
            var clicked = false;
            var date = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            var notification = new SimpleNotification("CaptionKey", "MessageKey", date, new SimpleNotificationAction("Open", () => clicked = true), "p1", "p2");

            notification.Actions.Single().DoAction();

            Assert.True(clicked);
            Assert.Equal(date, notification.Date);
            Assert.Equal(new[] { "p1", "p2" }, notification.MessageParams);
            Assert.Equal("Open", notification.Actions.Single().Name);
        }

        [Fact]
        public void NotificationHash_DependsOnDateKeysAndParameters_NotOnActions()
        {
            var date = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            var hash = new SimpleNotification("C", "M", date, "p1").GetComputedHashCode();

            Assert.Equal(hash, new SimpleNotification("C", "M", date, new SimpleNotificationAction("x", null), "p1").GetComputedHashCode());
            Assert.NotEqual(hash, new SimpleNotification("C", "M", date, "p2").GetComputedHashCode());
            Assert.NotEqual(hash, new SimpleNotification("C", "M", date.AddSeconds(1), "p1").GetComputedHashCode());
            Assert.Matches("^[0-9A-F]{40}$", hash);
        }

        [Fact]
        public void ActionService_RegistersActionWithDefaultKey_RunsItAndRaisesRefresh()
        {
            var service = new SimpleActionService();
            KeyData? pressed = null;
            var action = new SimpleAction(Guid.NewGuid(), "Save", key => pressed = key);
            var keyData = new KeyData(Key.S, ModifierKeys.Control);
            bool? refreshed = null;
            ((IActionService2)service).Refresh.AddHandler((sender, arg) => refreshed = arg);

            service.AddActionWithKeyData(action, keyData, true);
            service.GetActions().Single().DoAction(keyData);
            service.RaiseRefresh(true);

            var binding = service.GetDefaultKeyDataForActions().Single();
            Assert.Equal(action.Id, binding.ActionId);
            Assert.True(binding.IsGlobal);
            Assert.Equal(keyData, pressed);
            Assert.True(refreshed);
        }
    }
}
