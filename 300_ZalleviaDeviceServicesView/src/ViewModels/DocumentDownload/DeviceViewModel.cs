/*
 * Holds one device's name, type, IP, MAC and firmware strings plus a status icon for data binding.
 * The constructor preloads six status icons from the assembly's Resources folder into a list, in
 * the order of _nameStrings. Setting ImageIndex picks one of those icons by position and assigns
 * it to StateImage. Each property setter ignores an unchanged value and otherwise raises
 * PropertyChanged with the property's own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Viewmodel for device header infos
    /// </summary>
    public class DeviceViewModel : INotifyPropertyChanged
    {
        private BitmapImage _stateImage;
        private string _name;
        private string _deviceType;
        private string _ip;
        private string _mac;
        private string _firmware;

        /// <summary>
        /// Filled once in the constructor with one BitmapImage per entry of _nameStrings, in the
        /// same order, so a list position equals the array position.
        /// </summary>
        private readonly IList<BitmapImage> _imageList = new List<BitmapImage>();
        private readonly string[] _nameStrings = {"Disconnected_16x16.png", "Connected_16x16.png", "Down_16x16.png", "Ok_16x16.png", "Failed_16x16.png", "Help_16x16.png"};

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceViewModel()
        {
            // The assembly of the runtime type is used, so the pack URI resolves against whichever
            // assembly declares the actual class.
            var thisAssembly = Assembly.GetAssembly(GetType());
            
            for (int i = 0; i < _nameStrings.Count(); i++)
            {
                // The URI uses the WPF pack form: application, then the assembly name, then
                // ;component/Resources/ and the file name.
                var uri = new Uri("pack://application:,,,/" + thisAssembly.GetName().Name + ";component/Resources/" + _nameStrings[i], UriKind.RelativeOrAbsolute);
                var bitmap = new BitmapImage();
                // The UriSource assignment must sit between BeginInit and EndInit, because the
                // image applies its settings when EndInit runs.
                bitmap.BeginInit();
                bitmap.UriSource = uri;
                bitmap.EndInit();
                _imageList.Add(bitmap);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change; every setter in this class follows the same pattern.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        public string DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                if (value == _deviceType)
                {
                    return;
                }

                _deviceType = value;
                OnPropertyChanged();
            }
        }

        public string Ip
        {
            get
            {
                return _ip;
            }
            set
            {
                if (value == _ip)
                {
                    return;
                }

                _ip = value;
                OnPropertyChanged();
            }
        }

        public string Mac
        {
            get
            {
                return _mac;
            }
            set
            {
                if (value == _mac)
                {
                    return;
                }

                _mac = value;
                OnPropertyChanged();
            }
        }

        public string Firmware
        {
            get
            {
                return _firmware;
            }
            set
            {
                if (value == _firmware)
                {
                    return;
                }

                _firmware = value;
                OnPropertyChanged();
            }
        }

        public BitmapImage StateImage
        {
            get
            {
                return _stateImage;
            }

            set
            {
                // Equals means that assigning the same cached image again, for example setting
                // ImageIndex to the same number twice, raises no notification.
                if (Equals(value, _stateImage))
                {
                    return;
                }

                _stateImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Write-only selector. Values 0 to 5 map by position to Disconnected, Connected, Down, Ok,
        /// Failed and Help; any other value makes the list indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int ImageIndex
        {
            set
            {
                StateImage = _imageList[value];
            }
        }

        #region Property changed notification

        /// <summary>
        /// Notification events on property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, so the setters can call this
            // without arguments.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
