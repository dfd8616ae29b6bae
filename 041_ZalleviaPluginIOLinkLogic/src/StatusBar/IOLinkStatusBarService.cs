/*
 * Shows the active role's text in a status bar with success style. The text starts from the role
 * given at construction. It is replaced whenever the assigned messenger reports an active role
 * change carrying an IoddRoleDefinition, and no changes arrive until Messenger is set.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Plugin.IOLink.Logic.StatusBar
{
    public class IOLinkStatusBarService : ObservableBase, IStatusBar
    {
        private StatusBarStyle _statusBarStyle;
        private string _text;
        private IMessenger _messenger;

        public IOLinkStatusBarService(IRoleDefinition roleDefinition)
        {
            StatusBarStyle = StatusBarStyle.Success;
            Text = roleDefinition?.ToString() ?? string.Empty;
        }

        public string Text
        {
            get => _text;
            private set
            {
                // No equality check, so every assignment raises a notification.
                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        public StatusBarStyle StatusBarStyle
        {
            get => _statusBarStyle;
            set
            {
                _statusBarStyle = value;
                OnPropertyChanged(nameof(StatusBarStyle));
            }
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering from the previous messenger before switching keeps the handler
                // attached to at most one messenger, and assigning null detaches it entirely.
                _messenger?.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, OnActiveRoleChanged);
                _messenger = value;
                _messenger?.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, OnActiveRoleChanged);
            }
        }

        private void OnActiveRoleChanged(object sender, DataMessageArgs<IRoleDefinition> args)
        {
            // Role changes of any other type are ignored, leaving the previous text.
            if (args.Data is IoddRoleDefinition iodd)
            {
                Text = iodd.ToString();
            }
        }
    }
}
