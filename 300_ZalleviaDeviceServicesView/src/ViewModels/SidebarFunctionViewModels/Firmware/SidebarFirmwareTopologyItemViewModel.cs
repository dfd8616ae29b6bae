/*
 * Presents one firmware entry for a device type, or the lack of one, as a list item.
 * UpdateProperties copies the model's name, a status derived from where the file is stored, and
 * the localized subtitle, decoded description, decoded release notes and version into bindable
 * properties. It runs from the constructor and on every set of FirmwareModel. With a null model
 * the item shows the device's order code or name, an Incompatible status and the no-firmware text
 * as its version.
 */
using System.Web;
using Zallevia.DeviceServices.Model;
using Zallevia.MyProjects.Facade;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class SidebarFirmwareTopologyItemViewModel : BaseListItemFunctionViewModel
    {
        private FirmwareModel _firmwareModel;
        private FirmwareFileStatus? _status;
        private bool _showReleaseNotes;
        private string _version;
        private string _subTitle;
        private string _description;
        private string _releaseNotes;
        private bool _releaseNotesAvailable;

        public SidebarFirmwareTopologyItemViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, DeviceType deviceType,
            FirmwareModel firmwareModel) :
            base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsFirmwareListId)
        {
            _firmwareModel = firmwareModel;
            // DeviceType must be set before UpdateProperties, because the null-model branch reads
            // it.
            DeviceType = deviceType;
            UpdateProperties();
        }

        private void UpdateProperties()
        {
            if (_firmwareModel != null)
            {
                Title = _firmwareModel.Name;
                // Any other location value leaves Status unchanged, which on the first run means
                // it stays null.
                switch (_firmwareModel.DocumentLocation)
                {
                    case global::Zallevia.Cloud.Interfaces.ItemLocationType.Local:
                        Status = FirmwareFileStatus.Local;
                        break;
                    case global::Zallevia.Cloud.Interfaces.ItemLocationType.LocalAndRemote:
                        Status = FirmwareFileStatus.LocalAndRemote;
                        break;
                    case global::Zallevia.Cloud.Interfaces.ItemLocationType.Remote:
                        Status = FirmwareFileStatus.Remote;
                        break;
                }

                SubTitle = _firmwareModel.CurrentUILocalization.SubTitle;
                // Localized texts are stored HTML-encoded; decoding shows characters such as
                // "&amp;" as "&".
                Description = HttpUtility.HtmlDecode(_firmwareModel.CurrentUILocalization.Description);
                ReleaseNotes = HttpUtility.HtmlDecode(_firmwareModel.CurrentUILocalization.ReleaseNotes);
                // Release notes made only of whitespace count as unavailable.
                ReleaseNotesAvailable = !string.IsNullOrWhiteSpace(ReleaseNotes);
                Version = _firmwareModel.Version;
            }
            else
            {
                // Falls back from order code to name, then to an empty string if both are null.
                Title = DeviceType.OrderCode ?? DeviceType.Name ?? "";
                Status = FirmwareFileStatus.Incompatible;
                SubTitle = string.Empty;
                Description = string.Empty;
                ReleaseNotes = string.Empty;
                ReleaseNotesAvailable = false;
                Version = Resources.SuiteCore_NoFirmwareAvailable;
            }
        }

        public DeviceType DeviceType { get; }

        public FirmwareModel FirmwareModel
        {
            get => _firmwareModel;
            set
            {
                // UpdateProperties runs even when SetProperty finds the value equal, so assigning
                // the same model again still refreshes every derived text.
                SetProperty(ref _firmwareModel, value);
                UpdateProperties();
            }
        }

        public string Version
        {
            get => _version;
            private set => SetProperty(ref _version, value);
        }

        /// <summary>
        /// Nullable, and null until UpdateProperties maps a known location or handles a null model;
        /// the setter is public, unlike the other derived properties.
        /// </summary>
        public FirmwareFileStatus? Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public string SubTitle
        {
            get => _subTitle;
            private set => SetProperty(ref _subTitle, value);
        }

        public string Description
        {
            get => _description;
            private set => SetProperty(ref _description, value);
        }

        public string ReleaseNotes
        {
            get => _releaseNotes;
            private set => SetProperty(ref _releaseNotes, value);
        }

        public bool ReleaseNotesAvailable
        {
            get => _releaseNotesAvailable;
            private set => SetProperty(ref _releaseNotesAvailable, value);
        }

        /// <summary>
        /// Set only from outside; UpdateProperties never changes it, so it keeps its value when the
        /// model is replaced.
        /// </summary>
        public bool ShowReleaseNotes
        {
            get => _showReleaseNotes;
            set => SetProperty(ref _showReleaseNotes, value);
        }
    }
}
