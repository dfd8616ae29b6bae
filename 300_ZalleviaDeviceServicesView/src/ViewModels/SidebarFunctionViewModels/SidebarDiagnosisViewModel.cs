/*
 * Turns one DeviceNotification into a row for the diagnosis list. The constructor copies the
 * description and name, formats the identifier, and derives a timestamp from the "Uptime" entry.
 * It also picks an icon from the notification type. Only StatusIcon and IsSelected raise change
 * notifications, and SidebarDiagnosisListViewModel reads IsSelected to find the selected rows.
 */
using System;
using System.Windows.Media.Imaging;
using Zallevia.Connection.Contract.Device;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDiagnosisViewModel : BaseListItemFunctionViewModel
    {

        private BitmapSource _statusIcon;
        public string Timestamp { get; set; }
        public string ErrorNumber { get; set; }
        public string Application { get; set; }
        public string Description { get; set; }
        public DeviceNotification DeviceNotification { get; set; }
        private int _uptime;

        public BitmapSource StatusIcon
        {
            get=> _statusIcon;
            set
            {
                SetProperty(ref _statusIcon, value);
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }

        public SidebarDiagnosisViewModel(IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel, DeviceNotification deviceNotification) : base(functionHost, previousFunctionViewModel, "Diagnose")
        {
            DeviceNotification = deviceNotification;
            Description = deviceNotification.Description;
            Application = deviceNotification.Name;
            // Wraps the identifier in parentheses with a leading space, so an identifier of 42
            // gives " (42)".
            ErrorNumber = " (" + deviceNotification.Identifier + ")";

            // Looks for the exact, case-sensitive key "Uptime" and reads its value as seconds. For
            // example, "3725" becomes 01:02:05, and 90061 becomes 1.01:01:01. If there is no such
            // entry, Timestamp stays null; if there are several, the last one wins.
            foreach (var keyValuePair in deviceNotification.AdditionalInformation)
            {
                if (keyValuePair.Key.Equals("Uptime"))
                {
                    _uptime = Convert.ToInt32(keyValuePair.Value);
                    Timestamp = TimeSpan.FromSeconds(_uptime).ToString();
                }
            }


            // The icons load as pack URI resources from this assembly. Any other notification type
            // leaves StatusIcon null.
            switch (deviceNotification.NotificationType)
            {
                case NotificationType.Info:
                    StatusIcon = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/Info_32x32.png"));
                    break;
                case NotificationType.Warning:
                    StatusIcon = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/WarningOrange_32x32.png"));
                    break;
                case NotificationType.Error:
                    StatusIcon = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/WarningRed_32x32.png"));
                    break;
            }
        }

        /// <summary>
        /// List rows take no focus of their own.
        /// </summary>
        public override void SetFocus() { }
    }
}
