using System;
using System.Windows.Forms;
using Zallevia.Scan.Forms.View;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Base of the protocols' network properties dialogs: passes OK/Cancel to the model (ButtonClicked), which may
    /// cancel the action; Cancel closes the dialog, OK closes it once the model reports the command as completed.
    /// </summary>
    public class NetworkPropertiesDialog : DialogView, INetworkPropertiesView
    {
        protected Button _okButton;
        protected Button _cancelButton;

        public NetworkPropertiesDialog() : this(null)
        {
        }

        public NetworkPropertiesDialog(IModel model) : base(model)
        {
            EnableStandardGatewaySettings = true;
            EnableDNSServerSettings = true;
        }

        public event EventHandler<DialogViewButtonEventArgs> ButtonClicked;

        /// <summary>The dialog's model: the protocol's network properties manager (device in ScanInformationVar).</summary>
        public new INetworkPropertiesModel Model
        {
            get { return (INetworkPropertiesModel)base.Model; }
        }

        public bool EnableStandardGatewaySettings { get; set; }

        public bool EnableDNSServerSettings { get; set; }

        DialogStartPosition INetworkPropertiesView.StartPosition
        {
            get { return (DialogStartPosition)(int)StartPosition; }
            set { StartPosition = (FormStartPosition)(int)value; }
        }

        /// <summary>
        /// The model has written the settings: closes with OK on success, else lets the user try again.
        /// </summary>
        public void CommandCompleted(bool commandSuccess)
        {
            Enabled = true;
            if (commandSuccess)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected void OnButtonClicked(object sender, DialogViewButton button)
        {
            DialogViewButtonEventArgs args = new DialogViewButtonEventArgs(button);
            EventHandler<DialogViewButtonEventArgs> handler = ButtonClicked;
            if (handler != null)
                handler(this, args);
            if (args.ActionCanceled)
                return;
            if (button == DialogViewButton.Cancel)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
