/*
 * Copies each given device identification into a new CodesysDeviceIdentification with the same Id,
 * Type and Version, keeping the input order, and preselects the entry at a caller-given index. The
 * selection is the only state that changes after construction, and setting it raises a property
 * change so bound views update; the visibility and edit flags are constant.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Commissioning.Common;


namespace Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels
{
    public class DeviceVersionViewModel : ObservableBase
    {
        private CodesysDeviceIdentification _selectedDeviceVersion;

        public DeviceVersionViewModel(IReadOnlyList<DeviceIdentification> deviceIdentifications, int index)
        {
            DeviceVersionList = new ObservableCollection<CodesysDeviceIdentification>(
                from x in deviceIdentifications
                select new CodesysDeviceIdentification()
                {
                    Id = x.Id,
                    Type = x.Type,
                    Version = x.Version
                }
                );
            // The index must lie from zero to count minus one, so an empty list or an out-of-range
            // index throws ArgumentOutOfRangeException. The field is written directly, so this
            // first selection raises no change notification.
            _selectedDeviceVersion = DeviceVersionList[index];
        }

        public bool ShowDeviceVersionSelectionGroup
        {
            get
            {
                return true;
            }
        }

        public bool CanChangeDeviceVersion
        {
            get
            {
                return true;
            }
        }

        public ObservableCollection<CodesysDeviceIdentification> DeviceVersionList { get; set; }

        public CodesysDeviceIdentification SelectedDeviceVersion
        {
            get
            {
                return _selectedDeviceVersion;
            }
            set
            {
                _selectedDeviceVersion = value;
                OnPropertyChanged("SelectedDeviceVersion");
            }
        }

        public bool ShowDeviceVersionSelection
        {
            get
            {
                return true;
            }
        }

        public bool ShowDeviceVersionSelectionNotAvailable
        {
            get
            {
                return false;
            }
        }
    }
}
