/*
 * Wraps one selected controller for binding and turns its raw values into display strings. Voltage
 * and current go through DoubleKnowledge, encoders through a value converter, and the picture
 * loads on first use. Assigning ServoDrive clears the cached image and raises change notifications
 * for every derived property, so bound views read them again. The class also holds the chosen
 * intermediate circuit coupling out of the full list of enum values. It exposes a command that
 * forwards a licence request to ShowLicence subscribers, and Clone wraps the same controller and
 * service in a new instance.
 */
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.Drives.Configuration.Contract;
using System.Windows;
using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.Converters;
using System.Globalization;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    public class ConfiguredServoDrive : ConfiguredDevice, ICloneable
    {
        private IController _servoDrive;
        private DoubleKnowledge _doubleKnowledge;
        private IDriveComponentService _service;

        #region Intermediate Circuit Coupling
        /// <summary>
        /// Filled once with every IntermediateCircuitCoupling value in declaration order, which
        /// gives the selection list. The selection itself starts at the enum's default value.
        /// </summary>
        private IntermediateCircuitCoupling[] _intermediateCircuitCoupling = (IntermediateCircuitCoupling[])Enum.GetValues(typeof(IntermediateCircuitCoupling));
        private IntermediateCircuitCoupling _selectedIntermediateCircuitCoupling;
        #endregion

        /// <summary>
        /// Raised only through ShowLicenseInformationCommand, with this object as sender. With no
        /// subscribers the command does nothing.
        /// </summary>
        public event EventHandler ShowLicence;

        public ConfiguredServoDrive(IController servoDrive, IDriveComponentService service)
        {
            _servoDrive = servoDrive;
            _service = service;
            // Constructing raises no notifications, and Image loads on its first read.
            _doubleKnowledge = new DoubleKnowledge();
        }

        public IController ServoDrive
        {
            get
            {
                return _servoDrive;
            }
            set
            {
                // The field is assigned and ServoDrive is raised without any equality check. So
                // the notifications below fire even when the same controller is assigned again.
                _servoDrive = value;
                OnPropertyChanged("ServoDrive");
                _image = null; // reset image, next demand of image loads new image from service
                OnPropertyChanged("Image");
                // Each name below is a property computed from the controller, so bound views must
                // read it again after the swap.
                OnPropertyChanged("PartNumber");
                OnPropertyChanged("DisplayName");
                OnPropertyChanged("LoadVoltage");
                OnPropertyChanged("MaximumCurrent");
                OnPropertyChanged("SupportedEncoders");
                OnPropertyChanged("SupportedMotorType");
                OnPropertyChanged("PartAndKey");
            }
        }

        public string DisplayName
        {
            get
            {
                return ServoDrive?.IdentCode;
            }
        }

        public string LoadVoltage
        {
            get
            {
                // A null LoadVoltage is shown as the formatted value of 0. The one-argument Format
                // only passes the converted string through.
                return string.Format("{0}", _doubleKnowledge.ValueToString(_servoDrive.LoadVoltage ?? 0d, null));
            }
        }

        public string MaximumCurrent
        {
            get
            {
                // MaximumCurrent follows the same rule as LoadVoltage: a null current is shown as
                // the formatted value of 0.
                return string.Format("{0}", _doubleKnowledge.ValueToString(_servoDrive.MaximumCurrent ?? 0d, null));
            }
        }

        public string PartAndKey
        {
            get
            {
                // Unlike the mounting kit, this always returns the part number, with no
                // empty-string case.
                return PartNumber;
            }
        }

        public string PartNumber
        {
            get
            {
                return _servoDrive.PartNumber;
            }
        }

        public string SupportedMotorType
        {
            get
            {
                // A null MotorType is replaced by its type's default value before ToString, so the
                // result is never null.
                return _servoDrive.MotorType.GetValueOrDefault().ToString();
            }
        }

        public string SupportedEncoders
        {
            get
            {
                // Calls the binding converter directly with the invariant culture. A null result
                // stays null through ?.ToString().
                return new ServoDriveToSupportedEncodersConverter().Convert(_servoDrive, typeof(string), null, CultureInfo.InvariantCulture)?.ToString();
            }
        }

        public IntermediateCircuitCoupling SelectedIntermediateCircuitCoupling
        {
            get
            {
                return _selectedIntermediateCircuitCoupling;
            }
            set
            {
                _selectedIntermediateCircuitCoupling = value;
                OnPropertyChanged("SelectedIntermediateCircuitCoupling");
            }
        }

        public IntermediateCircuitCoupling[] IntermediateCircuitCoupling
        {
            get { return _intermediateCircuitCoupling; }
            set
            {
                SetProperty(ref _intermediateCircuitCoupling, value);
            }
        }

        private BitmapSource _image = null;

        public object Image
        {
            get
            {
                // Same caching as the mounting kit: one service call per controller, kept until
                // the ServoDrive setter clears _image. A missing ControllerImageId returns null
                // without calling the service.
                if(ServoDrive != null && _image == null)
                {
                    if (ServoDrive.ControllerImageId != null)
                    {
                        var imageBytes = _service.FindControllerImage((int)ServoDrive.ControllerImageId);
                        _image = (BitmapSource)new ImageSourceConverter().ConvertFrom(imageBytes);
                    }
                }
                return _image;
            }
        }

        public ICommand ShowLicenseInformationCommand
        {
            // Each read creates a new RelayCommand bound to ShowLicenseInformation, and the
            // command parameter is ignored.
            get { return new RelayCommand(ShowLicenseInformation); }
        }

        private void ShowLicenseInformation(object parameters)
        {
            ShowLicence?.Invoke(this, EventArgs.Empty);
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

        protected virtual ConfiguredServoDrive GetNewObject()
        {
            // The clone shares the controller and service. Its coupling selection and list start
            // fresh, and ShowLicence subscribers are not copied.
            return new ConfiguredServoDrive(ServoDrive, _service);
        }

        /// <summary>
        /// Override point for subclasses to copy extra state onto the clone. Clone calls it right
        /// after GetNewObject.
        /// </summary>
        protected virtual void InitCloneObject(ConfiguredServoDrive clone)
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
