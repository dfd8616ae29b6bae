/*
 * Shows a scanned device's name, MAC and type in read-only text boxes, with the release date
 * filled in separately.
 */
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.WhereAreYou.Forms.Devices.CPX_FB34
{
    public partial class DeviceInformation : UserControl
    {
        public DeviceInformation()
        {
            InitializeComponent();
        }

        public void SetScanInformation(WAYInformationVar infoVar)
        {
            device.Text = infoVar.DisplayName();
            mac.Text = infoVar.MAC;
            hwType.Text = infoVar.DeviceType;
            // Clears any earlier date, so call SetReleaseDate after this, not before.
            date.Text = "";
        }

        public void SetReleaseDate(string releaseDate)
        {
            this.date.Text = releaseDate;
        }
    }
}
