/*
 * Wraps one selected mounting kit for display and binding, and derives from it the list name, part
 * number, clutch text and a picture that loads on first use. Assigning MountingKit is the only
 * step that refreshes this derived state. It drops the cached image, raises change notifications
 * for the computed properties and rewrites DisplayName. The image is fetched from the drive
 * component service the first time Image is read after such a change. Clone builds a new wrapper
 * around the same kit and service through two overridable steps.
 */
using System.Linq;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    public class ConfiguredMountingKit : ConfiguredDevice
    {
        private IMountingKit _mountingKit = null;
        private string _displayName;
        private bool _isRecommended;
        /// <summary>
        /// Only Image uses this. The constructor assigns MountingKit before this field, which works
        /// because the setter only clears the image and never loads it.
        /// </summary>
        private IDriveComponentService _service;
        private bool _isReadOnly;

        public ConfiguredMountingKit(IMountingKit mountingKit, IDriveComponentService service)
        {
            MountingKit = mountingKit;
            _service = service;
            // DisplayName starts as a copy of the list name and is set again on each MountingKit
            // change.
            DisplayName = DisplayNameForList;
        }

        public IMountingKit MountingKit 
        { 
            get
            {
                return _mountingKit;
            }
            set
            {
                SetProperty(ref _mountingKit, value);
                _image = null; // reset image, next demand of image loads new image from service
                OnPropertyChanged("Image");
                OnPropertyChanged("DisplayNameForList"); // is affected by DisplayName and calculated on demand
                OnPropertyChanged("PartNumber"); // changes to mountingkit also changes PartNumber
                // Runs last so it sees the new kit. It replaces any DisplayName that was set
                // directly: a kit with IdentCode "X" makes DisplayName "X" again.
                DisplayName = DisplayNameForList; // Changes due to mountingkit selection
            }
        }

        public bool IsOnline
        {
            get;
            set;
        }

        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        public string PartAndKey
        {
            get
            {
                // Integrated and user-defined kits give an empty string. Any other kit gives
                // PartNumber, which is null when no kit is set.
                if (IsUserDefined || _mountingKit.IsIntegrated)
                    return string.Empty;
                else
                    return PartNumber;
            }
        }

        public string PartNumber
        {
            get
            {
                return _mountingKit?.PartNumber;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public string DisplayNameForList
        {
            get
            {
                // The checks run in order, so a kit with Id 6 shows the user-defined text even if
                // it is also integrated. A null kit fails both tests and yields an empty string.
                if (IsUserDefined)
                    return Zallevia.Tool.Drives.Localisation.Translation.UserDefinedMountingKit;
                else if (MountingKit != null && MountingKit.IsIntegrated)
                    return Zallevia.Tool.Drives.Localisation.Translation.MountingKitIntegrated;
                else
                    return MountingKit == null ? string.Empty : MountingKit.IdentCode;
            }
        }

        public bool IsUserDefined
        {
            get
            {
                // With no kit the null-conditional gives null, which does not equal 6, so the
                // result is false.
                return MountingKit?.Id == 6;
            }
        }

        public bool IsRecommended
        {
            get
            {
                return _isRecommended;
            }
            set
            {
                _isRecommended = value;
                OnPropertyChanged("IsRecommended");
            }
        }

        public string ClutchType
        {
            get
            {
                // Ids 0, 1 and 2 map to their own localized names. Every other id falls back to
                // the standard text, the same as 0.
                switch(MountingKit.Clutch.ClutchType.Id)
                {
                    case 0:
                        return Zallevia.Tool.Drives.Localisation.Translation.Drives_Database_ClutchType_Standard;
                    case 1:
                        return Zallevia.Tool.Drives.Localisation.Translation.Drives_Database_ClutchType_Parallel;
                    case 2:
                        return Zallevia.Tool.Drives.Localisation.Translation.Drives_Database_ClutchType_ConnectingShaft;
                    default:
                        return Zallevia.Tool.Drives.Localisation.Translation.Drives_Database_ClutchType_Standard;
                }
            }
        }

        private BitmapSource _image = null;

        public object Image
        {
            get
            {
                // Loads at most once per kit, because the result stays cached in _image until the
                // MountingKit setter clears it. A kit without an image id leaves _image null, so
                // Image returns null and the service is not called.
                if(MountingKit != null && _image == null)
                {
                    if(MountingKit.MountingKitImageId != null)
                    {
                        var imageBytes = _service.FindMountingKitImage((int)MountingKit.MountingKitImageId);
                        // WPF's ImageSourceConverter decodes the data the service returns. The
                        // cast requires the decoded result to be a BitmapSource.
                        _image = (BitmapSource)new ImageSourceConverter().ConvertFrom(imageBytes);
                    }
                }
                return _image;
            }
        }

        public void Reinit()
        {
            
        }

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        protected virtual ConfiguredMountingKit GetNewObject()
        {
            // The clone shares the same kit and service instances. IsRecommended, IsReadOnly and
            // IsOnline are not carried over and start as false, while DisplayName is rebuilt from
            // the kit.
            return new ConfiguredMountingKit(MountingKit, _service);
        }

        /// <summary>
        /// Hook for subclasses to copy their extra state onto the clone. Clone calls it right after
        /// GetNewObject.
        /// </summary>
        protected virtual void InitCloneObject(ConfiguredMountingKit clone)
        {
            
        }

        public object Clone()
        {
            var clone = GetNewObject();
            InitCloneObject(clone);
            return clone;
        }
    }
}
