/*
 * Backs a wizard page where the user enters application data: mounting position, rotation
 * inversion, application mass and motor cable details, with derived axis and total mass shown as
 * text. ResumeAsync fetches the axis and mounting-kit containers through LogicRequestDelegate and
 * subscribes to container changes. It then loads the stored wrapper values and marks the flag that
 * matches the stored mounting position. SuspendAsync removes the subscription. Setting a position
 * flag to true writes its entry to the two- or four-position parameter. Changes to the mass or
 * cable wrappers recompute TotalMass and raise CalculateClosedLoop, and container changes
 * recompute polarity and totals and then refresh bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.InteractiveGraphics.RotationPolarity;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public abstract class ApplicationDataViewModel : WizardBasePageViewModel
    {
        #region fields

        /// <summary>
        /// Cached result of DetermineRotationPolarityType, recomputed on resume and on every
        /// container change.
        /// </summary>
        private RotationPolarityType _rotationPolarityType;
        /// <summary>
        /// Local copy of IsRotationInvertedWrapper, loaded from the wrapper in ResumeAsync.
        /// </summary>
        private bool _isRotationInverted;
        /// <summary>
        /// Backing flags for the six position properties. ResumeAsync writes some of them directly
        /// so that a null position parameter is never touched.
        /// </summary>
        private bool _upperLeftSelected;
        private bool _upperRightSelected;
        private bool _lowerLeftSelected;
        private bool _lowerRightSelected;
        private bool _leftSelected;
        private bool _rightSelected;
        /// <summary>
        /// Scratch value overwritten on every AxisMass read. Nothing else reads it.
        /// </summary>
        private float _axisMass;

        #endregion fields

        #region events

        /// <summary>
        /// Raised only after an ObjectValue change on one of the mass or cable wrappers, once
        /// TotalMass already holds the new sum.
        /// </summary>
        public event EventHandler CalculateClosedLoop;

        #endregion events

        #region abstracts

        #region wrappers

        /// <summary>
        /// The attribute points at ToolParameter_PropertyChanged, whose refresh list covers the
        /// mass texts, polarity and inversion.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        /// <summary>
        /// May be null. ResumeAsync then marks LeftSelected directly instead of reading or writing
        /// this parameter.
        /// </summary>
        public abstract IToolValue MountingPositionTwoPossibilities { get; set; }

        /// <summary>
        /// May be null. ResumeAsync then marks UpperLeftSelected directly instead of reading or
        /// writing this parameter.
        /// </summary>
        public abstract IToolValue MountingPositionFourPossibilities { get; set; }

        /// <summary>
        /// These six entries are compared with Equals against the stored parameter value in
        /// ResumeAsync, and written by the matching flag setters.
        /// </summary>
        protected abstract EnumEntry MountingPositionUpperLeft { get; }

        protected abstract EnumEntry MountingPositionLowerLeft { get; }

        protected abstract EnumEntry MountingPositionLowerRight { get; }

        protected abstract EnumEntry MountingPositionUpperRight { get; }

        protected abstract EnumEntry MountingPositionLeft { get; }

        protected abstract EnumEntry MountingPositionRight { get; }

        [PropertyChangedEventHandler(nameof(ApplicationMassWrapperOnPropertyChanged))]
        public abstract ToolParameterWrapper ApplicationMassWrapper { get; set; }

        public abstract ToolParameterWrapper IsRotationInvertedWrapper { get; set; }

        /// <summary>
        /// Cable length and cross-section share the mass handler, so changing either also
        /// recomputes TotalMass and raises CalculateClosedLoop.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ApplicationMassWrapperOnPropertyChanged))]
        public abstract ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }

        [PropertyChangedEventHandler(nameof(ApplicationMassWrapperOnPropertyChanged))]
        public abstract ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }

        public abstract bool IsMotorCableInformationRequired { get; }

        #endregion wrappers

        #endregion abstracts

        #region constructor

        public ApplicationDataViewModel()
        {
        }

        #endregion constructor

        #region events

        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so it is handled like an ObjectValue change.
            if (e.PropertyName == string.Empty || e.PropertyName == nameof(IToolValue.ObjectValue))
            {
                // This only raises notifications. TotalMass and RotationPolarityType are not
                // recomputed, so bound readers get the values last stored.
                OnPropertyChanged(nameof(ApplicationMassWrapper));
                OnPropertyChanged(nameof(AxisMassBindableValueText));
                OnPropertyChanged(nameof(TotalMassBindableValueText));
                OnPropertyChanged(nameof(RotationPolarityType));
                OnPropertyChanged(nameof(IsRotationInverted));
            }
        }
        #endregion events

        #region simplewrappers

        public bool UpperLeftSelected
        {
            get { return _upperLeftSelected; }
            set
            {
                _upperLeftSelected = value;
                OnPropertyChanged(nameof(UpperLeftSelected));
                // A false value only clears the flag. The parameter keeps the last entry written,
                // and selecting a corner does not clear the other flags.
                if (value)
                {
                    MountingPositionFourPossibilities.SetAs(MountingPositionUpperLeft);
                }
            }
        }

        public bool UpperRightSelected
        {
            get { return _upperRightSelected; }
            set
            {
                _upperRightSelected = value;
                OnPropertyChanged(nameof(UpperRightSelected));
                if (value)
                {
                    MountingPositionFourPossibilities.SetAs(MountingPositionUpperRight);
                }
            }
        }

        public bool LowerLeftSelected
        {
            get { return _lowerLeftSelected; }
            set
            {
                _lowerLeftSelected = value;
                OnPropertyChanged(nameof(LowerLeftSelected));
                if (value)
                {
                    MountingPositionFourPossibilities.SetAs(MountingPositionLowerLeft);
                }
            }
        }

        public bool LowerRightSelected
        {
            get { return _lowerRightSelected; }
            set
            {
                _lowerRightSelected = value;
                OnPropertyChanged(nameof(LowerRightSelected));
                if (value)
                {
                    MountingPositionFourPossibilities.SetAs(MountingPositionLowerRight);
                }
            }
        }

        public bool LeftSelected
        {
            get { return _leftSelected; }
            set
            {
                _leftSelected = value;
                OnPropertyChanged(nameof(LeftSelected));
                if (value)
                {
                    // Left and right write to the two-position parameter, unlike the four corner
                    // flags.
                    MountingPositionTwoPossibilities.SetAs(MountingPositionLeft);
                }
            }
        }

        public bool RightSelected
        {
            get { return _rightSelected; }
            set
            {
                _rightSelected = value;
                OnPropertyChanged(nameof(RightSelected));
                if (value)
                {
                    MountingPositionTwoPossibilities.SetAs(MountingPositionRight);
                }
            }
        }

        /// <summary>
        /// Null when DriveComponents is missing or is not IElectricDriveComponents. AxisMass and
        /// the axis-kind flags then fall back to 0 and false.
        /// </summary>
        public IAxisConfigurationContainer AxisConfigurationContainer { get; set; }

        public IMountingKitConfigurationContainer MountingKitConfigurationContainer { get; set; }

        public bool IsRotationInverted
        {
            get
            {
                return _isRotationInverted;
            }
            set
            {
                _isRotationInverted = value;
                // The wrapper is written only when its value differs. With no wrapper, only the
                // local field changes.
                if (IsRotationInvertedWrapper != null && IsRotationInvertedWrapper.GetAs<bool>() != value)
                {
                    IsRotationInvertedWrapper.SetAs(value);
                }
                OnPropertyChanged(nameof(IsRotationInverted));
            }
        }

        public float AxisMass
        {
            get
            {
                // Either mass is null when the container, the axis or the value itself is missing.
                var axisSpecificMass = AxisConfigurationContainer?.Axis?.MassSpecific;
                var axisGuidanceMass = AxisConfigurationContainer?.Axis?.MassGuidance;

                if (axisSpecificMass.HasValue && axisGuidanceMass.HasValue)
                {
                    // Example: 1.5 + 0.2344 gives 1.7344, and the rounding step returns 1.734.
                    _axisMass = (float)axisSpecificMass.Value + (float)axisGuidanceMass.Value;
                }
                else if (axisSpecificMass.HasValue)
                {
                    _axisMass = (float)axisSpecificMass.Value;
                }
                else if (axisGuidanceMass.HasValue)
                {
                    _axisMass = (float)axisGuidanceMass.Value;
                }
                else
                {
                    // With neither mass present, TotalMass then equals the application mass alone.
                    _axisMass = 0;
                }

                return (float)Math.Round(_axisMass, 3);
            }
        }

        public RotationPolarityType RotationPolarityType
        {
            get { return _rotationPolarityType; }
            set
            {
                if (Equals(_rotationPolarityType, value))
                {
                    return;
                }
                _rotationPolarityType = value;
                OnPropertyChanged(nameof(RotationPolarityType));
            }
        }

        /// <summary>
        /// Formats the rounded AxisMass on each read, using a new FloatKnowledge instance every
        /// time.
        /// </summary>
        public string AxisMassBindableValueText => new FloatKnowledge().ValueToString(AxisMass, null, false, false);

        /// <summary>
        /// Assigned only in ResumeAsync, OnConfigurationContainerChanged and the mass handler.
        /// Reading AxisMass does not update it.
        /// </summary>
        public float TotalMass { get; private set; }

        public string TotalMassBindableValueText => new FloatKnowledge().ValueToString(TotalMass, null, false, false);

        /// <summary>
        /// With no container or axis, both IsAxisLinear and IsAxisRotative are false, because null
        /// equals neither true nor false.
        /// </summary>
        public bool IsAxisLinear => AxisConfigurationContainer?.Axis?.Linear == true;

        public bool IsAxisRotative => AxisConfigurationContainer?.Axis?.Linear == false;

        public string IdentCode => Translation.ApplicationDataConfigurationViewModelEnterApplicationDataText;



        #endregion simplewrappers

        #region methods

        protected override void ResumeAsync()
        {
            base.ResumeAsync();
            // The delegate is invoked once per container. The "as" cast yields null when the
            // components are not electric.
            AxisConfigurationContainer = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer;
            MountingKitConfigurationContainer = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.MountingKitConfigurationContainer;

            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
            {
                LogicRequestDelegate().DriveComponents.ConfigurationContainerChanged += OnConfigurationContainerChanged;
            }

            
            // IsRotationInvertedWrapper and ApplicationMassWrapper are dereferenced without checks
            // here, so both must be set before the page resumes.
            IsRotationInverted = IsRotationInvertedWrapper.GetAs<bool>();
            RotationPolarityType = DetermineRotationPolarityType();
            // Computed before UpdateBindings, so the refresh at the end shows the new total.
            TotalMass = AxisMass + ApplicationMassWrapper.GetAs<float>();

            if (MountingPositionTwoPossibilities != null)
            {
                // If the stored entry matches neither side, no flag setter runs, and the flags
                // keep their previous values.
                if (Equals(MountingPositionTwoPossibilities.GetAs<EnumEntry>(), MountingPositionLeft))
                {
                    LeftSelected = true;
                }
                else if (Equals(MountingPositionTwoPossibilities.GetAs<EnumEntry>(), MountingPositionRight))
                {
                    RightSelected = true;
                }
            }
            else
            {
                // Writing the field bypasses the setter, so SetAs is never called on the null
                // parameter.
                _leftSelected = true;
                OnPropertyChanged(nameof(LeftSelected));
            }

            if (MountingPositionFourPossibilities != null)
            {
                if (Equals(MountingPositionFourPossibilities.GetAs<EnumEntry>(), MountingPositionLowerLeft))
                {
                    // Going through the setter writes the same entry back into the parameter it
                    // was read from.
                    LowerLeftSelected = true;
                }
                else if (Equals(MountingPositionFourPossibilities.GetAs<EnumEntry>(), MountingPositionLowerRight))
                {
                    LowerRightSelected = true;
                }
                else if (Equals(MountingPositionFourPossibilities.GetAs<EnumEntry>(), MountingPositionUpperLeft))
                {
                    UpperLeftSelected = true;
                }
                else if (Equals(MountingPositionFourPossibilities.GetAs<EnumEntry>(), MountingPositionUpperRight))
                {
                    UpperRightSelected = true;
                }
            }
            else
            {
                _upperLeftSelected = true;
                OnPropertyChanged(nameof(UpperLeftSelected));
            }

            // RotationPolarityType is not in this list because its own setter already notified if
            // it changed.
            UpdateBindings();
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void SuspendAsync()
        {
            base.SuspendAsync();
            // This mirrors the subscription made in ResumeAsync.
            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
            {
                LogicRequestDelegate().DriveComponents.ConfigurationContainerChanged -= OnConfigurationContainerChanged;
            }
        }

        private void OnConfigurationContainerChanged(object sender, EventArgs eventArgs)
        {
            // Only the containers, polarity and total are refreshed here. IsRotationInverted and
            // the position flags are not reloaded.
            AxisConfigurationContainer = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer;
            MountingKitConfigurationContainer = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.MountingKitConfigurationContainer;

            RotationPolarityType = DetermineRotationPolarityType();
            TotalMass = AxisMass + ApplicationMassWrapper.GetAs<float>();
            UpdateBindings();
        }

        private void ApplicationMassWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Null args and an empty property name both return here, unlike
            // ToolParameter_PropertyChanged.
            if (!Equals(args?.PropertyName, nameof(IToolValue.ObjectValue)))
            {
                return;
            }

            TotalMass = AxisMass + ApplicationMassWrapper.GetAs<float>();
            CalculateClosedLoop?.Invoke(this, EventArgs.Empty);

            OnPropertyChanged(nameof(TotalMass));
            OnPropertyChanged(nameof(TotalMassBindableValueText));
        }

        private void UpdateBindings()
        {
            OnPropertyChanged(nameof(AxisMassBindableValueText));
            OnPropertyChanged(nameof(TotalMass));
            OnPropertyChanged(nameof(ApplicationMassWrapper));
            OnPropertyChanged(nameof(TotalMassBindableValueText));
            OnPropertyChanged(nameof(IsAxisLinear));
            OnPropertyChanged(nameof(IsAxisRotative));
            OnPropertyChanged(nameof(IsRotationInverted));
        }

        /// <summary>
        /// Chooses the polarity from the axis kind, axis type and clutch mounting. Example: a
        /// linear axis that is not user-defined, with MechanicalType 3 and no parallel mount, gives
        /// FlangeParallelMountFalse.
        /// </summary>
        private RotationPolarityType DetermineRotationPolarityType()
        {
            // AxisConfigurationContainer must be non-null here, or this throws.
            var axis = AxisConfigurationContainer.Axis;
            if (axis == null)
            {
                // With no axis, the default is returned before the mounting kit is read.
                return RotationPolarityType.NutParallelMountTrue;
            }

            // A missing kit or clutch counts as no parallel mount.
            // MountingKitConfigurationContainer itself must be non-null.
            var parallelMount = MountingKitConfigurationContainer.MountingKit?.Clutch?.ParallelMount ?? false;

            if (!axis.Linear)
            {
                // A rotative axis always gives Undefined, whatever the mounting.
                return RotationPolarityType.Undefined;
            }
            
            // A null MechanicalType on a non-user-defined axis gives false. So do types 2, 4 and
            // 6, which lead to the Nut results.
            var invertedDrive =  axis.IsUserDefinedAxis || (axis.MechanicalType.HasValue && axis.MechanicalType != 2 && axis.MechanicalType != 4 && axis.MechanicalType != 6);
            if (invertedDrive && !parallelMount)
            {
                return RotationPolarityType.FlangeParallelMountFalse;
            }

            if (invertedDrive)
            {
                return RotationPolarityType.FlangeParallelMountTrue;
            }

            if (!parallelMount)
            {
                return RotationPolarityType.NutParallelMountFalse;
            }

            return RotationPolarityType.NutParallelMountTrue;
        }

        #endregion methods

        #region overrides

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // Both additional address lists return null rather than an empty sequence.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        #endregion overrides

    }
}
