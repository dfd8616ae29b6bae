/*
 * Wraps a catalog or user-defined gear for the drive configuration UI, pairing it with two
 * lockable ratio wrappers and raising change notifications for the bound views. A caller builds
 * the object, then calls InitializeValueContainers to create the numerator and denominator
 * wrappers and either fill them from the gear or reset them to defaults. Reinit later re-applies
 * only the lock state. Ratio text and validity follow wrapper changes through a shared handler.
 * The image is loaded lazily through the component service and cached until Gear changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    public class ConfiguredGear : ConfiguredDevice, ICloneable
    {
        #region Data members

        /// <summary>
        /// Backing field for Gear; replacing it through the property also clears the cached image.
        /// </summary>
        IGear _gear;
        LockableConfigValueContainerWrapper _gearRatioNumerator;
        LockableConfigValueContainerWrapper _gearRatioDenominator;
        IDriveComponentService _service;
        /// <summary>
        /// Image cache: null until first read, and null again after Gear is replaced.
        /// </summary>
        BitmapSource _image;
        string _displayName;
        bool _isReadOnly;
        bool _isRecommended;
        #endregion


        /// <summary>
        /// Gear is assigned through its property, so construction already raises the Gear, Image
        /// and DisplayNameForList notifications.
        /// </summary>
        public ConfiguredGear(IGear gear, IDriveComponentService service)
        {
            Gear = gear;
            _service = service;
        }

        /// <summary>
        /// Gear object to work with
        /// </summary>
        public IGear Gear
        {
            get => _gear;
            set
            {
                _gear = value;
                OnPropertyChanged(nameof(Gear));
                // Drops the cached bitmap so the next Image read loads the picture of the new
                // gear.
                _image = null;
                OnPropertyChanged(nameof(Image));
                OnPropertyChanged(nameof(DisplayNameForList));
            }
        }

        /// <summary>
        /// returns display name of the gear
        /// </summary>
        public string DisplayName
        {
            get
            {
                // The internal-gear flag wins in both branches, so only non-internal gears show
                // either the user-defined text or the ident code.
                if (IsUserDefined)
                {
                    return IsInternalGear ? Translation.AxisInternalGearText : Translation.UserDefinedGear;
                }

                return IsInternalGear ? Translation.AxisInternalGearText : Gear.IdentCode;
            }
        }


        /// <summary>
        /// Returns name that displayed in the list combo box (not selected item).
        /// </summary>
        public string DisplayNameForList => IsUserDefined ? Translation.UserDefinedGear : Gear.IdentCode;

        /// <summary>
        /// Part number, or empty for user-defined and internal gears.
        /// </summary>
        public string PartAndKey => IsUserDefined || IsInternalGear ? string.Empty : PartNumber;

        public string PartNumber => Gear?.PartNumber;

        /// <summary>
        /// Returns the image of the gear.
        /// </summary>
        public object Image
        {
            get
            {
                // Loads at most once per gear while a bitmap is cached; a gear without GearImageId
                // leaves the cache null, so Image returns null.
                if (Gear != null && _image == null)
                {
                    if (Gear.GearImageId.HasValue)
                    {
                        // ImageSourceConverter decodes the byte array from the service into a
                        // bitmap, which is cast to BitmapSource.
                        var imgByteArray = _service.FindGearImage(Gear.GearImageId.Value);
                        _image = (BitmapSource)new ImageSourceConverter().ConvertFrom(imgByteArray);
                    }
                }

                return _image;
            }
        }

        /// <summary>
        /// Returns the online state.
        /// </summary>
        public bool IsOnline { get; set; }

        /// <summary>
        /// Check for numerator and denominator if they are valid.
        /// </summary>
        public bool IsValid => GearRatioNumerator != null && GearRatioDenominator != null
                                && GearRatioNumerator.IsValid && GearRatioDenominator.IsValid;


        /// <summary>
        /// Numerator wrapper.
        /// </summary>
        public LockableConfigValueContainerWrapper GearRatioNumerator
        {
            get => _gearRatioNumerator;
            set
            {
                // Detaching from the old wrapper before attaching to the new one means a replaced
                // wrapper stops refreshing this gear, and setting the same wrapper again does not
                // attach the handler twice.
                if (_gearRatioNumerator != null)
                {
                    _gearRatioNumerator.PropertyChanged -= ConfigValueContainerWrapper_OnPropertyChanged;
                }
                _gearRatioNumerator = value;
                if (_gearRatioNumerator != null)
                {
                    _gearRatioNumerator.PropertyChanged += ConfigValueContainerWrapper_OnPropertyChanged;
                }
                OnPropertyChanged(nameof(GearRatioNumerator));
                OnPropertyChanged(nameof(GearRatioText));
            }
        }

        /// <summary>
        /// Shared by both ratio wrappers, so a change in either one updates the combined ratio
        /// text.
        /// </summary>
        void ConfigValueContainerWrapper_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IsValid changes are passed on; any change of the wrappers refreshes GearRatioText.
            if (e.PropertyName == nameof(ParameterValueBaseWrapper.IsValid))
            {
                OnPropertyChanged(nameof(IsValid));
            }
            OnPropertyChanged(nameof(GearRatioText));
        }

        /// <summary>
        /// Denominator wrapper.
        /// </summary>
        public LockableConfigValueContainerWrapper GearRatioDenominator
        {
            get => _gearRatioDenominator;
            set
            {
                if (_gearRatioDenominator != null)
                {
                    _gearRatioDenominator.PropertyChanged -= ConfigValueContainerWrapper_OnPropertyChanged;
                }
                _gearRatioDenominator = value;
                if (_gearRatioDenominator != null)
                {
                    _gearRatioDenominator.PropertyChanged += ConfigValueContainerWrapper_OnPropertyChanged;
                }
                OnPropertyChanged(nameof(GearRatioDenominator));
                OnPropertyChanged(nameof(GearRatioText));
            }
        }


        /// <summary>
        /// Gear ratio text which displayed to user.
        /// </summary>
        public string GearRatioText => $"{Translation.GearWizardCandidateRatioText} {GearRatioNumerator?.ObjectValue} : {GearRatioDenominator?.ObjectValue}";

        /// <summary>
        /// Set when item can't be changed selected.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                _isReadOnly = value;
                OnPropertyChanged(nameof(IsReadOnly));
            }
        }

        /// <summary>
        /// Set when this gear is recommended.
        /// </summary>
        public bool IsRecommended
        {
            get => _isRecommended;
            set
            {
                _isRecommended = value;
                OnPropertyChanged(nameof(IsRecommended));
            }
        }

        /// <summary>
        /// Set when this gear is the internal gear.
        /// </summary>
        public bool IsInternalGear { get; set; }


        /// <summary>
        /// Reinits values.
        /// </summary>
        public void Reinit()
        {
            if (Gear != null)
            {
                // Catalog gears get locked wrappers and user-defined gears get unlocked ones;
                // nothing happens while Gear is null.
                UnlockContainers(IsUserDefined == false);
            }
        }

        /// <summary>
        /// Checks if custom gear selected.
        /// </summary>
        public bool IsUserDefined => Gear?.IdentificationId.HasValue == true && Gear?.IdentificationId.Value == 10;

        /// <summary>
        /// Initialized value containers GearRatioNumerator and GearRatioDenominator from IGear
        /// </summary>
        public void InitializeValueContainers(Func<LockableConfigValueContainerWrapper> numeratorCreator, Func<LockableConfigValueContainerWrapper> denominatorCreator)
        {
            // Creators run only for missing wrappers, so repeated calls keep existing wrappers and
            // their subscriptions and only refresh lock state and values.
            if (GearRatioNumerator == null)
            {
                GearRatioNumerator = numeratorCreator();
            }
            if (GearRatioDenominator == null)
            {
                GearRatioDenominator = denominatorCreator();
            }

            // Lock state is set before the values are written: wrappers are locked for catalog
            // gears and unlocked for user-defined ones.
            UnlockContainers(IsUserDefined == false);

            if (!IsUserDefined)
            {
                // Do not fill UserDefined values.
                GearRatioNumerator?.SetAs((long)Gear.Numerator);
                // Catalog ratios come from the gear and are cast to long before they are written.
                GearRatioDenominator?.SetAs((long)Gear.Denominator);
            }
            else
            {
                // A user-defined gear starts from each parameter's default instead of the gear's
                // stored ratio.
                GearRatioNumerator?.SetAs(GearRatioNumerator.ObjectDefault);
                GearRatioDenominator?.SetAs(GearRatioDenominator.ObjectDefault);
            }

            // These members derive from Gear, so bindings are told to re-read them after
            // initialization.
            OnPropertyChanged(nameof(IsUserDefined));
            OnPropertyChanged(nameof(PartNumber));
            OnPropertyChanged(nameof(Image));
            OnPropertyChanged(nameof(DisplayName));
        }

        ConfiguredGear GetNewObject()
        {
            // The clone shares the same gear object and service; only the wrappers are rebuilt.
            return new ConfiguredGear(Gear, _service);
        }
        protected virtual void InitCloneObject(ConfiguredGear clone)
        {
            // Both wrappers are read here, so InitializeValueContainers must have run on the
            // source first. Fresh containers come from the same parameter info, unit converter and
            // selected unit, so the clone owns separate wrapper instances.
            clone.GearRatioNumerator = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(GearRatioNumerator.ParameterInfo, GearRatioNumerator.Container.UserUnitConverter, GearRatioNumerator.Container.SelectedPhysicalUnitDefinition), GearRatioNumerator.TranslationContainer);
            clone.GearRatioDenominator = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(GearRatioDenominator.ParameterInfo, GearRatioDenominator.Container.UserUnitConverter, GearRatioDenominator.Container.SelectedPhysicalUnitDefinition), GearRatioDenominator.TranslationContainer);
            // Values are copied after construction, once the clone's wrappers exist and are
            // subscribed to its handler.
            clone.GearRatioNumerator.SetValueOf(GearRatioNumerator);
            clone.GearRatioDenominator.SetValueOf(GearRatioDenominator);
            // Of the flags, only IsInternalGear and IsReadOnly are copied; IsRecommended and
            // IsOnline keep their defaults on the clone.
            clone.IsInternalGear = IsInternalGear;
            clone.IsReadOnly = IsReadOnly;
        }

        public object Clone()
        {
            var clone = GetNewObject();
            InitCloneObject(clone);
            return clone;
        }

        void UnlockContainers(bool locked)
        {
            // Null-conditional calls let this run before the wrappers exist.
            GearRatioNumerator?.SetLocked(locked);
            GearRatioDenominator?.SetLocked(locked);
        }
    }
}
