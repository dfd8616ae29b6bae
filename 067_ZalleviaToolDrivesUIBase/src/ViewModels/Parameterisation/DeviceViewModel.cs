/*
 * Wraps the identification of one device description, its type, id and version, as a view model.
 * Only the version can change after construction, and each change raises a change notification.
 * Equality and hashing use all three values.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.Parameter.ViewModels;
using System.Diagnostics;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    [DebuggerDisplay("Device_Id: {" + nameof(DeviceIdentifier) + "}")]
    public class DeviceViewModel : ViewModelBase
    {
        #region Member Variables

        private string _deviceVersion;

        #endregion Member Variables

        #region Constructors and destructor

        /// <summary>
        /// Reads the three identification values from the description once; later changes go only
        /// through the DeviceVersion setter.
        /// </summary>
        public DeviceViewModel(ICdsDeviceDescription deviceDescription)
        {
            Type = deviceDescription.DeviceIdentification.Type;
            DeviceIdentifier = deviceDescription.DeviceIdentification.Id;
            _deviceVersion = deviceDescription.DeviceIdentification.Version;
        }

        #endregion Constructors and destructor

        #region Public properties

        public int Type { get; }
        public string DeviceIdentifier { get; }

        public string DeviceVersion
        {
            get => _deviceVersion;
            set
            {
                _deviceVersion = value;
                OnPropertyChanged(nameof(DeviceVersion));
            }
        }

        #endregion Public properties

        #region Public methods

        #region Object overrides

        public override bool Equals(object obj)
        {
            // The exact type check means an instance of a derived type never equals a
            // DeviceViewModel, even with the same values.
            if (obj != null && obj.GetType() == typeof(DeviceViewModel))
            {
                var other = (DeviceViewModel)obj;
                // The static object.Equals treats two null strings as equal, so a missing id or
                // version does not throw here.
                return Equals(Type, other.Type) && Equals(DeviceIdentifier, other.DeviceIdentifier) &&
                       Equals(DeviceVersion, other.DeviceVersion);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // XOR of the three hashes keeps equal instances hashing alike, matching the three-way
            // comparison in Equals.
            return Type.GetHashCode()
                    ^ DeviceIdentifier.GetHashCode()
                    ^ DeviceVersion.GetHashCode();
        }

        #endregion Object overrides

        #endregion Public methods
    }
}
