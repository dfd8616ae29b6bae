/*
 * Wizard step where the user enters or copies the license ticket ID, beside a one-row summary of
 * the device in the shared WizardContext. The ticket ID is stored on the context, so the copy
 * command, the forward check and later steps all read the same value. This step also disposes the
 * context when it is itself disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.CustomWindow.Dialogs;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Clipboard;

namespace Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels
{
    public class WizardStepEnterLicenseTicketId : WizardStepBase
    {
        private bool _isCopying;
        public WizardContext Context { get; }

        public RelayCommand CopyTicketCommand { get; }

        public WizardStepEnterLicenseTicketId(FrameworkElement view,
            WizardContext context,
            string title,
            string primaryButtonText = "Next",
            DialogIcon icon = DialogIcon.Information) : base(view, title, primaryButtonText, icon)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));

            DeviceItems = new List<DeviceDisplayItem>() { new DeviceDisplayItem(Context.Device) };

            // Copying is enabled only while TicketId holds text that is not whitespace, which is
            // the same rule that CanLeaveForward uses.
            CopyTicketCommand = new RelayCommand(_ => CopyTicketIdAction(), _ => !string.IsNullOrWhiteSpace(Context.TicketId));
        }

        private void CopyTicketIdAction()
        {
            // This guard stops a second copy from starting while one is running. It is cleared in
            // finally, so a clipboard exception does not leave copying blocked.
            if (_isCopying)
            {
                return;
            }
            _isCopying = true;
            try
            {
                ClipboardManager clipboardManager = new ClipboardManager();
                clipboardManager.CopyToClipboard(Context.TicketId, DataFormats.Text);
            }
            finally
            {
                _isCopying = false;
            }
        }
        public List<DeviceDisplayItem> DeviceItems { get; }
        public override void Dispose()
        {
            base.Dispose();
            // Disposing the context also makes its license function disconnect.
            Context?.Dispose();
        }
        public override bool CanLeaveForward()
        {
            return !string.IsNullOrWhiteSpace(Context.TicketId);
        }

        #region Nested classes
        /// <summary>
        /// A read-only summary row for the device grid.
        /// </summary>
        public class DeviceDisplayItem
        {
            public DeviceDisplayItem(IDevice device)
            {
                DeviceName = device.Name;
                DeviceType = device.Type;
                // This reads the first connection string, so the device must have at least one.
                Address = device.ConnectionStrings[0].Value;
                if (Zallevia.DeviceServices.Model.ExtensionMethods.TryGetProductKey(device.AdditionalInformation, out var productKey))
                {
                    ProductKey = productKey;
                }
                
            }
            public string DeviceName { get; set; }
            public string DeviceType { get; set; }
            public string Address { get; set; }
            /// <summary>
            /// Keeps "-" when TryGetProductKey finds no product key.
            /// </summary>
            public string ProductKey { get; set; } = "-";

        }
        #endregion

    }
}
