// The containers of the drive components. A container holds the database record of its component and copies of the
// component's parameter values, so a wizard can edit it before it is applied. ElectricDriveComponents creates the
// containers from its tool parameters, validates them and applies them back; the drive configurator (063) picks
// components into them, shows their images, names and values and fills them from the database; the closed-loop
// simulation converts them.
using System;
using Zallevia.Tool.Drives.CommonLibBase;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>What every component container shares: its logic, its context messages and its value copies.</summary>
    public abstract class ElectricDriveConfigurationContainerBase : INotifyPropertyChanged, IDisposable
    {
        private IEnumerable<string> _contextErrors;
        private IEnumerable<string> _contextWarnings;

        protected ElectricDriveConfigurationContainerBase(ILogic logic)
        {
            Logic = logic;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected internal ILogic Logic { get; }

        protected IDriveComponentService Service => Logic?.DriveComponentService;

        /// <summary>The value copies of the container, in the order they are copied by CopyValuesFrom.</summary>
        protected virtual IEnumerable<ICalculatable> ValueContainers => Enumerable.Empty<ICalculatable>();

        public abstract object Image { get; }

        public abstract string DisplayName { get; }

        public abstract string PartNumber { get; }

        /// <summary>Part number and name, as the lists show them.</summary>
        public virtual string PartAndKey => string.IsNullOrEmpty(PartNumber) ? DisplayName : $"{PartNumber} - {DisplayName}";

        public abstract bool IsConfigured { get; }

        public virtual bool IsValid => IsConfigured && !HasContextErrors;

        public bool HasContextErrors => _contextErrors?.Any() == true;

        public IEnumerable<string> ContextErrors
        {
            get => _contextErrors;
            set
            {
                _contextErrors = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasContextErrors));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public bool HasContextWarnings => _contextWarnings?.Any() == true;

        public IEnumerable<string> ContextWarnings
        {
            get => _contextWarnings;
            set
            {
                _contextWarnings = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasContextWarnings));
            }
        }

        /// <summary>Removes the component and sets the value copies to their defaults.</summary>
        public virtual void Reset()
        {
            ClearComponent();
            foreach (var container in ValueContainers.Where(c => c != null))
            {
                container.ObjectValue = container.ObjectDefault;
            }

            OnPropertyChanged(string.Empty);
        }

        public virtual void Dispose()
        {
        }

        protected abstract void ClearComponent();

        protected void CopyValuesFrom(ElectricDriveConfigurationContainerBase other)
        {
            if (other == null)
            {
                return;
            }

            foreach (var pair in ValueContainers.Zip(other.ValueContainers, (target, source) => new { target, source }))
            {
                if (pair.target != null && pair.source?.ObjectValue != null)
                {
                    pair.target.ObjectValue = pair.source.ObjectValue;
                }
            }

            ContextErrors = other.ContextErrors;
            ContextWarnings = other.ContextWarnings;
        }

        /// <summary>A value copy of the tool parameter (its definition, unit and current value).</summary>
        protected static IConfigValueContainer CreateContainer(IToolParameter parameter, PhysicalUnitDefinition unit = null)
        {
            if (parameter?.ParameterInfo == null)
            {
                return null;
            }

            var container = ConfigValueContainerFactory.Create(parameter.ParameterInfo, parameter.UserUnitConverter, unit ?? parameter.SelectedPhysicalUnitDefinition);
            if (container != null && parameter.ObjectValue != null)
            {
                container.SetValueOf(parameter);
            }

            return container;
        }

        /// <summary>A value copy of the internal tool value.</summary>
        protected static IInternalConfigValueContainer CreateContainer(IToolValue value)
        {
            if (value?.InternalParameterInfo == null)
            {
                return null;
            }

            var container = ConfigValueContainerFactory.Create(value.InternalParameterInfo, value.UserUnitConverter, value.SelectedPhysicalUnitDefinition);
            if (container != null && value.ObjectValue != null)
            {
                container.SetValueOf(value);
            }

            return container;
        }

        protected static void SetValue(ICalculatable container, object value)
        {
            if (container == null || value == null)
            {
                return;
            }

            if (container.ValueType == typeof(string))
            {
                container.ObjectValue = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else if (container.ValueType == typeof(EnumEntry))
            {
                var index = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                container.ObjectValue = ((container.ObjectValue ?? container.ObjectDefault) as EnumEntry)?.Possibilities?.FirstOrDefault(p => p.Index == index)
                                        ?? container.ObjectValue;
            }
            else if (container.ValueType != null && value is IConvertible)
            {
                container.ObjectValue = Convert.ChangeType(value, container.ValueType, CultureInfo.InvariantCulture);
            }
        }

        protected static string IdOf(ICalculatable parameter)
        {
            var value = parameter?.ObjectValue;
            return value == null ? null : Convert.ToString(value is EnumEntry e ? (object)e.Index : value, CultureInfo.InvariantCulture);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ServoDriveConfigurationContainer : ElectricDriveConfigurationContainerBase, IServoDriveConfigurationContainer
    {
        private IController _servoDrive;

        private readonly IToolValue _supplyVoltageToolValue;

        public ServoDriveConfigurationContainer(ILogic logic, IToolParameter identCodeToolParameter, IToolValue supplyVoltageToolValue)
            : base(logic)
        {
            _supplyVoltageToolValue = supplyVoltageToolValue;
            var identCode = identCodeToolParameter?.ObjectValue as string ?? identCodeToolParameter?.BindableValueText;
            if (!string.IsNullOrEmpty(identCode))
            {
                _servoDrive = Service?.FindById<IController>(identCode, null);
            }

            SupplyVoltageInternalConfigValueContainer = CreateContainer(supplyVoltageToolValue);
        }

        private ServoDriveConfigurationContainer(ServoDriveConfigurationContainer other)
            : base(other.Logic)
        {
            _servoDrive = other._servoDrive;
            _supplyVoltageToolValue = other._supplyVoltageToolValue;
            SupplyVoltageInternalConfigValueContainer = CreateContainer(other._supplyVoltageToolValue);
            CopyValuesFrom(other);
        }

        public IController ServoDrive
        {
            get => _servoDrive;
            set
            {
                _servoDrive = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public IInternalConfigValueContainer SupplyVoltageInternalConfigValueContainer { get; }

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[] { SupplyVoltageInternalConfigValueContainer };

        public override object Image => _servoDrive == null ? null : Service?.FindControllerImage(_servoDrive.IdentCode);

        public override string DisplayName => _servoDrive?.Name;

        public override string PartNumber => _servoDrive?.PartNumber;

        public override bool IsConfigured => _servoDrive != null;

        public string LoadVoltage => _servoDrive?.LoadVoltage?.ToString(CultureInfo.CurrentCulture);

        public string SupportedMotorType => _servoDrive?.MotorType?.ToString();

        public string MaximumCurrent => _servoDrive?.MaximumCurrentDefault?.ToString(CultureInfo.CurrentCulture);

        /// <summary>The fieldbuses the servo drive's type code names (PN, EC, EP, CO).</summary>
        public IList<FieldBus> SupportedFieldBuses
        {
            get
            {
                var tokens = ((_servoDrive?.TypeCode ?? string.Empty) + "-" + (_servoDrive?.IdentCode ?? string.Empty)).Split('-');
                var map = new Dictionary<string, FieldBus> { { "PN", FieldBus.Profinet }, { "EC", FieldBus.EtherCat }, { "EP", FieldBus.EtherNetIP }, { "CO", FieldBus.CanOpen } };
                return tokens.Where(map.ContainsKey).Select(t => map[t]).Distinct().ToList();
            }
        }

        public IServoDriveConfigurationContainer Clone() => new ServoDriveConfigurationContainer(this);

        public void FillWithDatabaseValues(IController controller)
        {
            ServoDrive = controller;
            SetValue(SupplyVoltageInternalConfigValueContainer, controller?.LoadVoltage);
        }

        protected override void ClearComponent() => _servoDrive = null;
    }

    public class GearConfigurationContainer : ElectricDriveConfigurationContainerBase, IGearConfigurationContainer
    {
        private readonly IToolParameter[] _parameters;
        private IGear _gear;
        private bool _isInternalGear;

        public GearConfigurationContainer(ILogic logic, IToolParameter gearIdToolParameter, IToolParameter gearIdentCodeToolParameter,
            IToolParameter gearNumeratorToolParameter, IToolParameter gearDenominatorToolParameter, bool isInternalGear)
            : base(logic)
        {
            _parameters = new[] { gearIdToolParameter, gearIdentCodeToolParameter, gearNumeratorToolParameter, gearDenominatorToolParameter };
            _isInternalGear = isInternalGear;
            var id = IdOf(gearIdToolParameter);
            if (!string.IsNullOrEmpty(id) && id != "0")
            {
                _gear = Service?.FindById<IGear>(id, null);
            }

            GearNumeratorConfigValueContainer = CreateContainer(gearNumeratorToolParameter);
            GearDenominatorConfigValueContainer = CreateContainer(gearDenominatorToolParameter);
        }

        private GearConfigurationContainer(GearConfigurationContainer other)
            : this(other.Logic, other._parameters[0], other._parameters[1], other._parameters[2], other._parameters[3], other._isInternalGear)
        {
            _gear = other._gear;
            CopyValuesFrom(other);
        }

        public IGear Gear
        {
            get => _gear;
            set
            {
                _gear = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public IConfigValueContainer GearNumeratorConfigValueContainer { get; }

        public IConfigValueContainer GearDenominatorConfigValueContainer { get; }

        public bool IsInternalGear
        {
            get => _isInternalGear;
            set
            {
                _isInternalGear = value;
                OnPropertyChanged();
            }
        }

        /// <summary>A gear the user entered by its ratio (no database record).</summary>
        public bool IsUserDefined => _gear == null && GearNumeratorConfigValueContainer?.ObjectValue != null && !Equals(GearNumeratorConfigValueContainer.ObjectValue, GearNumeratorConfigValueContainer.ObjectDefault);

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[] { GearNumeratorConfigValueContainer, GearDenominatorConfigValueContainer };

        public override object Image => _gear == null ? null : Service?.FindGearImage(_gear.GearImageId ?? _gear.Id);

        public override string DisplayName => _gear?.Name;

        public override string PartNumber => _gear?.PartNumber;

        public override bool IsConfigured => _gear != null || IsUserDefined;

        public IGearConfigurationContainer Clone() => new GearConfigurationContainer(this);

        public void FillWithDatabaseValues(IGear gear)
        {
            Gear = gear;
            if (gear != null)
            {
                SetValue(GearNumeratorConfigValueContainer, (long)gear.Numerator);
                SetValue(GearDenominatorConfigValueContainer, (long)gear.Denominator);
            }
        }

        protected override void ClearComponent() => _gear = null;
    }

    public partial class MountingKitConfigurationContainer
    {
        private IToolParameter _mountingKitIdToolParameter;

        public bool Empty => MountingKit == null;

        public MountingKitConfigurationContainer(ILogic logic, IToolParameter mountingKitIdToolParameter, IToolParameter mountingKitInertiaToolParameter)
            : this(logic, mountingKitIdToolParameter)
        {
            _mountingKitIdToolParameter = mountingKitIdToolParameter;
            MountingKitInertiaContainer = CreateContainer(mountingKitInertiaToolParameter);
        }

        public IConfigValueContainer MountingKitInertiaContainer { get; protected set; }

        public string ClutchType => MountingKit?.Clutch?.ClutchType.ToString();

        /// <summary>A mounting kit the user entered by its inertia (no database record).</summary>
        public bool IsUserDefined => MountingKit == null && MountingKitInertiaContainer?.ObjectValue != null &&
                                     !Equals(MountingKitInertiaContainer.ObjectValue, MountingKitInertiaContainer.ObjectDefault);

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[] { MountingKitInertiaContainer };

        public override object Image => MountingKit == null ? null : Service?.FindMountingKitImage(MountingKit.MountingKitImageId ?? MountingKit.Id);

        public override string DisplayName => MountingKit?.Clutch?.Name ?? MountingKit?.TypeCode;

        public override string PartNumber => MountingKit?.PartNumber;

        public override bool IsConfigured => MountingKit != null || IsUserDefined;

        public void FillWithDatabaseValues(IMountingKit mountingKit)
        {
            MountingKit = mountingKit;
            SetValue(MountingKitInertiaContainer, mountingKit?.Clutch?.MomentOfInertia);
            OnPropertyChanged(string.Empty);
        }

        protected override void ClearComponent() => MountingKit = null;
    }

    public class ConnectionShaftConfigurationContainer : MountingKitConfigurationContainer, IConnectionShaftConfigurationContainer
    {
        public ConnectionShaftConfigurationContainer(ILogic logic, IToolParameter connectionShaftIdToolParameter, IToolParameter connectionShaftLengthToolParameter)
            : base(logic, connectionShaftIdToolParameter)
        {
            LengthConfigValueContainer = CreateContainer(connectionShaftLengthToolParameter);
        }

        /// <summary>A new, empty connection shaft with the length parameter only.</summary>
        public ConnectionShaftConfigurationContainer(IToolParameter connectionShaftLengthToolParameter)
            : this(null, null, connectionShaftLengthToolParameter)
        {
        }

        public IConfigValueContainer LengthConfigValueContainer { get; set; }

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[] { LengthConfigValueContainer };
    }

    public class AxisConfigurationContainer : ElectricDriveConfigurationContainerBase, IAxisConfigurationContainer
    {
        private readonly PhysicalUnitDefinition _meter;
        private readonly PhysicalUnitDefinition _revolution;
        private readonly EnumEntry _meterEnumEntry;
        private readonly EnumEntry[] _revolutionEnumEntries;
        private readonly object[] _arguments;
        private IAxis _axis;

        public AxisConfigurationContainer(ILogic logic, IToolParameter axisIdToolParameter, IToolParameter axisIdentCodeToolParameter,
            IToolParameter axisSetupToolParameter, IToolValue feedConstantToolValue, IToolParameter unlimitedToolParameter,
            IToolParameter workingStrokeToolParameter, IToolParameter userUnitToolParameter, PhysicalUnitDefinition physicalUnitMeter,
            PhysicalUnitDefinition physicalUnitRevolution, EnumEntry meterEnumEntry, EnumEntry revolutionSecondsBasedEnumEntry,
            EnumEntry revolutionMinutesBasedEnumEntry)
            : base(logic)
        {
            _arguments = new object[]
            {
                axisIdToolParameter, axisIdentCodeToolParameter, axisSetupToolParameter, feedConstantToolValue, unlimitedToolParameter,
                workingStrokeToolParameter, userUnitToolParameter, physicalUnitMeter, physicalUnitRevolution, meterEnumEntry,
                revolutionSecondsBasedEnumEntry, revolutionMinutesBasedEnumEntry
            };
            _meter = physicalUnitMeter;
            _revolution = physicalUnitRevolution;
            _meterEnumEntry = meterEnumEntry;
            _revolutionEnumEntries = new[] { revolutionSecondsBasedEnumEntry, revolutionMinutesBasedEnumEntry };

            var identCode = axisIdentCodeToolParameter?.ObjectValue as string;
            var id = IdOf(axisIdToolParameter);
            if (!string.IsNullOrEmpty(id) && id != "0")
            {
                _axis = Service?.FindById<IAxis>(id, null);
            }
            else if (!string.IsNullOrEmpty(identCode))
            {
                _axis = Service?.FindById<IAxis>(identCode, null);
            }

            AxisSetupConfigValueContainer = CreateContainer(axisSetupToolParameter);
            FeedConstantInternalConfigValueContainer = CreateContainer(feedConstantToolValue);
            UnlimitedConfigValueContainer = CreateContainer(unlimitedToolParameter);
            WorkingStrokeConfigValueContainer = CreateContainer(workingStrokeToolParameter);
            UserUnitConfigValueContainer = CreateContainer(userUnitToolParameter);
            WorkingStrokeMMConfigValueContainer = CreateContainer(workingStrokeToolParameter, physicalUnitMeter);
            WorkingStrokeUConfigValueContainer = CreateContainer(workingStrokeToolParameter, physicalUnitRevolution);
            AxisIdentCodeConfigValueContainer = CreateContainer(axisIdentCodeToolParameter);
        }

        private AxisConfigurationContainer(AxisConfigurationContainer other)
            : this(other.Logic, (IToolParameter)other._arguments[0], (IToolParameter)other._arguments[1], (IToolParameter)other._arguments[2],
                (IToolValue)other._arguments[3], (IToolParameter)other._arguments[4], (IToolParameter)other._arguments[5], (IToolParameter)other._arguments[6],
                other._meter, other._revolution, other._meterEnumEntry, other._revolutionEnumEntries[0], other._revolutionEnumEntries[1])
        {
            _axis = other._axis;
            CopyValuesFrom(other);
        }

        public IAxis Axis
        {
            get => _axis;
            set
            {
                _axis = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public IConfigValueContainer AxisSetupConfigValueContainer { get; }

        public IInternalConfigValueContainer FeedConstantInternalConfigValueContainer { get; }

        public IConfigValueContainer UnlimitedConfigValueContainer { get; }

        public IConfigValueContainer WorkingStrokeConfigValueContainer { get; }

        public IConfigValueContainer UserUnitConfigValueContainer { get; }

        public IConfigValueContainer WorkingStrokeMMConfigValueContainer { get; }

        public IConfigValueContainer AxisIdentCodeConfigValueContainer { get; }

        public IConfigValueContainer WorkingStrokeUConfigValueContainer { get; }

        public ForceTransferPrincipleEnum ForceTransferPrinciple => (ForceTransferPrincipleEnum)(_axis?.ForceTransferPrincipleID?.Id ?? 0);

        public double AxisMass => (_axis?.MassGuidance ?? 0) + (_axis?.MassSpecific ?? 0) * MetricWorkingStroke;

        /// <summary>The working stroke in metres.</summary>
        public double MetricWorkingStroke => WorkingStrokeMMConfigValueContainer?.ObjectValue == null ? 0 : WorkingStrokeMMConfigValueContainer.GetAs<double>();

        /// <summary>The stroke is shown in length units when the user unit is metric and the axis linear.</summary>
        public bool ShowWorkingStrokeMM => !IsUnlimited && Equals(UserUnitConfigValueContainer?.ObjectValue, _meterEnumEntry);

        /// <summary>The stroke is shown in revolutions when the user unit is revolution based.</summary>
        public bool ShowWorkingStrokeU => !IsUnlimited && _revolutionEnumEntries.Any(e => e != null && Equals(UserUnitConfigValueContainer?.ObjectValue, e));

        public bool ShowWorkingStroke => !IsUnlimited && !ShowWorkingStrokeMM && !ShowWorkingStrokeU;

        private bool IsUnlimited => UnlimitedConfigValueContainer?.ObjectValue is bool unlimited && unlimited;

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[]
        {
            AxisSetupConfigValueContainer, FeedConstantInternalConfigValueContainer, UnlimitedConfigValueContainer, WorkingStrokeConfigValueContainer,
            UserUnitConfigValueContainer, WorkingStrokeMMConfigValueContainer, AxisIdentCodeConfigValueContainer, WorkingStrokeUConfigValueContainer
        };

        public override object Image => _axis == null ? null : Service?.FindAxisImage(_axis.AxisImageId);

        public override string DisplayName => _axis?.TypeCode;

        public override string PartNumber => _axis?.PartNumber;

        public override bool IsConfigured => _axis != null;

        public IAxisConfigurationContainer Clone() => new AxisConfigurationContainer(this);

        public void FillWithDatabaseValues(IAxis axis)
        {
            Axis = axis;
            if (axis != null)
            {
                SetValue(FeedConstantInternalConfigValueContainer, axis.FeedConstant);
                SetValue(AxisIdentCodeConfigValueContainer, axis.IdentCode);
            }
        }

        protected override void ClearComponent() => _axis = null;
    }
}
