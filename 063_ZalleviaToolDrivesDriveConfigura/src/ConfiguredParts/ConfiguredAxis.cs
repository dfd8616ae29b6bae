// A database axis as a configured axis (made by the part factory): the axis wizard lists these, resets a newly picked one
// to the values of its data sheet and copies the user's settings onto the entry that matches; the drive configuration
// handler writes its ident code, setup, user unit, working strokes, feed constant and "unlimited" into the axis
// configuration container; a device tool (CMMT-AS, 052) gives the enumeration entries of the user units and the position
// units of its own device description.
using System;
using System.ComponentModel;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    public abstract class ConfiguredAxis : ConfiguredDevice, ICloneable
    {
        private IAxis _axis;
        private ReadableConfigValueContainerWrapper _axisIdentCode;
        private ReadableConfigValueContainerWrapper _setup;
        private WriteableConfigValueContainerWrapper _userUnit;
        private ReadableConfigValueContainerWrapper _workingStroke;
        private ConfigValueContainerWrapper _workingStrokeMM;
        private ConfigValueContainerWrapper _workingStrokeU;
        private InternalLockableConfigValueContainerWrapper _feedConstant;
        private ConfigValueContainerWrapper _unlimited;

        protected IDriveComponentService _service;

        /// <summary>User unit "revolutions" with minute-based velocities, of the device's description.</summary>
        protected abstract EnumEntry RevolutionMinutesBasedEnumEntry { get; }

        /// <summary>User unit "revolutions" with second-based velocities, of the device's description.</summary>
        protected abstract EnumEntry RevolutionSecondsBasedEnumEntry { get; }

        /// <summary>User unit "meter", of the device's description.</summary>
        protected abstract EnumEntry MeterEnumEntry { get; }

        /// <summary>User unit "inch", of the device's description.</summary>
        protected abstract EnumEntry InchEnumEntry { get; }

        /// <summary>Position unit of a rotative axis' working stroke.</summary>
        protected abstract PhysicalUnitDefinition RevolutionUnitDefinition { get; }

        /// <summary>Position unit of a linear axis' working stroke.</summary>
        protected abstract PhysicalUnitDefinition MeterUnitDefinition { get; }

        protected abstract ConfiguredAxis GetNewObject();

        protected ConfiguredAxis(IAxis axis, IDriveComponentService service)
        {
            Axis = axis;
            _service = service;
        }

        /// <summary>Axis of the database this part wraps.</summary>
        public IAxis Axis
        {
            get => _axis;
            set
            {
                SetProperty(ref _axis, value);
                OnPropertyChanged(nameof(IsUserDefined));
            }
        }

        /// <summary>The user-defined linear (id 6) and rotative (id 46) axes take their values from the user.</summary>
        public bool IsUserDefined => Axis?.IsUserDefinedAxis == true;

        public ReadableConfigValueContainerWrapper AxisIdentCode
        {
            get => _axisIdentCode;
            set => SetWrapper(ref _axisIdentCode, value);
        }

        public ReadableConfigValueContainerWrapper Setup
        {
            get => _setup;
            set => SetWrapper(ref _setup, value);
        }

        public WriteableConfigValueContainerWrapper UserUnit
        {
            get => _userUnit;
            set => SetWrapper(ref _userUnit, value);
        }

        public ReadableConfigValueContainerWrapper WorkingStrokeWrapper
        {
            get => _workingStroke;
            set => SetWrapper(ref _workingStroke, value);
        }

        public ConfigValueContainerWrapper WorkingStrokeMM
        {
            get => _workingStrokeMM;
            set => SetWrapper(ref _workingStrokeMM, value);
        }

        public ConfigValueContainerWrapper WorkingStrokeU
        {
            get => _workingStrokeU;
            set => SetWrapper(ref _workingStrokeU, value);
        }

        public InternalLockableConfigValueContainerWrapper FeedConstant
        {
            get => _feedConstant;
            set => SetWrapper(ref _feedConstant, value);
        }

        public ConfigValueContainerWrapper Unlimited
        {
            get => _unlimited;
            set => SetWrapper(ref _unlimited, value);
        }

        /// <summary>True when every value container exists and holds a valid value.</summary>
        public bool IsValid =>
            AxisIdentCode?.IsValid == true && Setup?.IsValid == true && UserUnit?.IsValid == true &&
            WorkingStrokeWrapper?.IsValid == true && WorkingStrokeMM?.IsValid == true && WorkingStrokeU?.IsValid == true &&
            FeedConstant?.IsValid == true && Unlimited?.IsValid == true;

        /// <summary>
        /// Creates the value containers that are missing (existing ones are kept) and fills them from the axis' data sheet.
        /// </summary>
        public void InitializeValueContainers(Func<ReadableConfigValueContainerWrapper> createIdentCode, Func<ReadableConfigValueContainerWrapper> createSetup,
            Func<WriteableConfigValueContainerWrapper> createUserUnit, Func<ReadableConfigValueContainerWrapper> createWorkingStroke,
            Func<ConfigValueContainerWrapper> createWorkingStrokeMM, Func<ConfigValueContainerWrapper> createWorkingStrokeU,
            Func<InternalLockableConfigValueContainerWrapper> createFeedConstant, Func<ConfigValueContainerWrapper> createUnlimited)
        {
            AxisIdentCode = AxisIdentCode ?? createIdentCode?.Invoke();
            Setup = Setup ?? createSetup?.Invoke();
            UserUnit = UserUnit ?? createUserUnit?.Invoke();
            WorkingStrokeWrapper = WorkingStrokeWrapper ?? createWorkingStroke?.Invoke();
            WorkingStrokeMM = WorkingStrokeMM ?? createWorkingStrokeMM?.Invoke();
            WorkingStrokeU = WorkingStrokeU ?? createWorkingStrokeU?.Invoke();
            FeedConstant = FeedConstant ?? createFeedConstant?.Invoke();
            Unlimited = Unlimited ?? createUnlimited?.Invoke();
            ResetToDefault();
        }

        /// <summary>
        /// Sets the values of the axis' data sheet: ident code, feed constant, working stroke (in metres for a linear axis,
        /// in revolutions for a rotative one), "unlimited", and the user unit (metres or revolutions); the setup and the
        /// user's strokes go back to their defaults. The feed constant is locked unless the axis is user-defined.
        /// </summary>
        public void ResetToDefault()
        {
            if (Axis == null)
            {
                return;
            }

            AxisIdentCode?.SetAs(Axis.IdentCode ?? string.Empty);
            Setup?.SetAs(Setup.ObjectDefault);
            UserUnit?.SetAs(Axis.Linear ? MeterEnumEntry : RevolutionSecondsBasedEnumEntry);
            if (Axis.WorkingStroke.HasValue)
            {
                WorkingStrokeWrapper?.SetAs(Axis.WorkingStroke.Value, Axis.Linear ? MeterUnitDefinition : RevolutionUnitDefinition);
            }
            else
            {
                WorkingStrokeWrapper?.SetAs(WorkingStrokeWrapper.ObjectDefault);
            }

            WorkingStrokeMM?.SetAs(WorkingStrokeMM.ObjectDefault);
            WorkingStrokeU?.SetAs(WorkingStrokeU.ObjectDefault);
            FeedConstant?.SetAs(Axis.FeedConstant.HasValue ? (object)Axis.FeedConstant.Value : FeedConstant.ObjectDefault);
            Unlimited?.SetAs(Axis.Unlimited);
            Reinit();
            OnPropertyChanged(string.Empty);
        }

        /// <summary>Locks the data sheet's values again: only a user-defined axis lets the user set the feed constant.</summary>
        public void Reinit()
        {
            if (Axis != null)
            {
                FeedConstant?.SetLocked(!IsUserDefined);
            }
        }

        public object Clone()
        {
            var clone = GetNewObject();
            InitCloneObject(clone);
            return clone;
        }

        /// <summary>The clone gets its own containers (same parameter infos and units) holding this axis' values.</summary>
        protected virtual void InitCloneObject(ConfiguredAxis clone)
        {
            clone.IsLoaded = IsLoaded;
            clone.AxisIdentCode = AxisIdentCode == null ? null : new ReadableConfigValueContainerWrapper(NewContainer(AxisIdentCode), AxisIdentCode.TranslationContainer);
            clone.Setup = Setup == null ? null : new ReadableConfigValueContainerWrapper(NewContainer(Setup), Setup.TranslationContainer);
            clone.UserUnit = UserUnit == null ? null : new WriteableConfigValueContainerWrapper(NewContainer(UserUnit), UserUnit.TranslationContainer);
            clone.WorkingStrokeWrapper = WorkingStrokeWrapper == null ? null : new ReadableConfigValueContainerWrapper(NewContainer(WorkingStrokeWrapper), WorkingStrokeWrapper.TranslationContainer);
            clone.WorkingStrokeMM = WorkingStrokeMM == null ? null : new ConfigValueContainerWrapper(NewContainer(WorkingStrokeMM), WorkingStrokeMM.TranslationContainer);
            clone.WorkingStrokeU = WorkingStrokeU == null ? null : new ConfigValueContainerWrapper(NewContainer(WorkingStrokeU), WorkingStrokeU.TranslationContainer);
            clone.Unlimited = Unlimited == null ? null : new ConfigValueContainerWrapper(NewContainer(Unlimited), Unlimited.TranslationContainer);
            if (FeedConstant != null)
            {
                var feedConstant = (IInternalConfigValueContainer)FeedConstant.Container;
                clone.FeedConstant = new InternalLockableConfigValueContainerWrapper(
                    ConfigValueContainerFactory.Create(feedConstant.ParameterInfo, feedConstant.UserUnitConverter, feedConstant.SelectedPhysicalUnitDefinition),
                    FeedConstant.TranslationContainer);
                clone.FeedConstant.SetValueOf(FeedConstant);
                clone.FeedConstant.SetLocked(FeedConstant.Locked);
            }

            clone.AxisIdentCode?.SetValueOf(AxisIdentCode);
            clone.Setup?.SetValueOf(Setup);
            clone.UserUnit?.SetValueOf(UserUnit);
            clone.WorkingStrokeWrapper?.SetValueOf(WorkingStrokeWrapper);
            clone.WorkingStrokeMM?.SetValueOf(WorkingStrokeMM);
            clone.WorkingStrokeU?.SetValueOf(WorkingStrokeU);
            clone.Unlimited?.SetValueOf(Unlimited);
        }

        private static IConfigValueContainer NewContainer(ConfigValueContainerWrapper wrapper) =>
            ConfigValueContainerFactory.Create(wrapper.ParameterInfo, wrapper.Container.UserUnitConverter, wrapper.Container.SelectedPhysicalUnitDefinition);

        private void SetWrapper<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
            where T : ParameterValueBaseWrapper
        {
            if (field != null)
            {
                field.PropertyChanged -= WrapperOnPropertyChanged;
            }

            field = value;
            if (field != null)
            {
                field.PropertyChanged += WrapperOnPropertyChanged;
            }

            OnPropertyChanged(propertyName);
            OnPropertyChanged(nameof(IsValid));
        }

        private void WrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParameterValueBaseWrapper.IsValid))
            {
                OnPropertyChanged(nameof(IsValid));
            }
        }
    }
}
