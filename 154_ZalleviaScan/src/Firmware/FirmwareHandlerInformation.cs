using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// The firmware information view of a firmware handler, which the repository browser shows in its detail box
    /// (GetFirmwareInformation) and drops when closed (RemoveFirmwareInformation): one control per handler showing the
    /// loaded firmware as TryGetFirmwareInformation describes it, following each newly loaded file.
    /// </summary>
    public static class FirmwareHandlerInformation
    {
        private static readonly ConditionalWeakTable<IFirmwareHandler, FirmwareInformationControl> controls =
            new ConditionalWeakTable<IFirmwareHandler, FirmwareInformationControl>();

        public static UserControl GetFirmwareInformation(this IFirmwareHandler firmwareHandler)
        {
            return controls.GetValue(firmwareHandler, handler => new FirmwareInformationControl(handler));
        }

        /// <summary>
        /// The device information view of the firmware downloader forms: the handler's device information as it reads it
        /// (GetDeviceInformation), shown again after each step of its progress.
        /// </summary>
        public static UserControl GetDeviceInformation(this IFirmwareHandler firmwareHandler)
        {
            return new DeviceInformationControl(firmwareHandler);
        }

        public static void RemoveFirmwareInformation(this IFirmwareHandler firmwareHandler)
        {
            FirmwareInformationControl control;
            if (controls.TryGetValue(firmwareHandler, out control))
            {
                controls.Remove(firmwareHandler);
                control.Dispose();
            }
        }

        private sealed class DeviceInformationControl : UserControl
        {
            private readonly IFirmwareHandler firmwareHandler;
            private readonly TextBox information;

            public DeviceInformationControl(IFirmwareHandler firmwareHandler)
            {
                this.firmwareHandler = firmwareHandler;
                information = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
                Controls.Add(information);
                ShowInformation();
                firmwareHandler.Progress += FirmwareHandlerProgress;
            }

            private void FirmwareHandlerProgress(object sender, FirmwareHandlerProgressEventArgs e)
            {
                if (IsDisposed)
                    return;
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(ShowInformation));
                else
                    ShowInformation();
            }

            private void ShowInformation()
            {
                StringBuilder text = new StringBuilder();
                if (firmwareHandler.Device != null)
                    text.AppendLine(firmwareHandler.Device.DeviceName + " " + firmwareHandler.Device.Address);
                foreach (KeyValuePair<string, object> pair in firmwareHandler.GetDeviceInformation(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName))
                    text.AppendLine(pair.Key + ": " + pair.Value);
                information.Text = text.ToString();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    firmwareHandler.Progress -= FirmwareHandlerProgress;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Read-only text of the handler's loaded firmware; refreshed when the handler loads other data.
        /// </summary>
        private sealed class FirmwareInformationControl : UserControl
        {
            private readonly IFirmwareHandler firmwareHandler;
            private readonly TextBox information;
            private readonly Timer refresh;
            private object shownData;
            private FirmwareLoadState shownState;

            public FirmwareInformationControl(IFirmwareHandler firmwareHandler)
            {
                this.firmwareHandler = firmwareHandler;
                information = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
                Controls.Add(information);
                ShowInformation();
                refresh = new Timer { Interval = 500 };
                refresh.Tick += (sender, e) =>
                {
                    if (!ReferenceEquals(shownData, firmwareHandler.Data) || shownState != firmwareHandler.FirmwareFileLoadState)
                        ShowInformation();
                };
                refresh.Start();
            }

            public override string Text
            {
                get { return information.Text; }
                set { information.Text = value; }
            }

            private void ShowInformation()
            {
                shownData = firmwareHandler.Data;
                shownState = firmwareHandler.FirmwareFileLoadState;
                Dictionary<string, object> informations = new Dictionary<string, object>();
                DateTime releaseDate;
                string shortReleaseInformation, longReleaseInformation;
                StringBuilder text = new StringBuilder();
                if (firmwareHandler.TryGetFirmwareInformation(informations, out releaseDate, out shortReleaseInformation, out longReleaseInformation,
                        CultureInfo.CurrentUICulture.TwoLetterISOLanguageName))
                {
                    if (firmwareHandler.Data != null)
                        text.AppendLine(firmwareHandler.Data.Path ?? firmwareHandler.Data.Name);
                    foreach (KeyValuePair<string, object> pair in informations)
                        text.AppendLine(pair.Key + ": " + pair.Value);
                    if (releaseDate != DateTime.MinValue)
                        text.AppendLine(releaseDate.ToShortDateString());
                    if (!string.IsNullOrEmpty(shortReleaseInformation))
                        text.AppendLine(shortReleaseInformation);
                }
                else
                    text.Append(firmwareHandler.LastError ?? firmwareHandler.FirmwareFileLoadState.ToString());
                information.Text = text.ToString();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    refresh.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
