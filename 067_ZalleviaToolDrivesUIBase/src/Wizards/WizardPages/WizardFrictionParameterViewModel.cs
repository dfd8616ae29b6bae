// The step that edits the friction characteristic. The friction wizard creates the tool's step (e.g. the CMMT-AS one of
// 055, which names the first velocity and torque entry of the friction characteristic and the "device configured"
// parameter), gives it the logic and applies it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// The friction characteristic as pairs of velocity and friction torque: the entries are the array elements that
    /// follow the first entry's address. They are edited as copies and written to the parameters on <see cref="Apply"/>.
    /// </summary>
    public abstract class WizardFrictionParameterViewModel : DrivesBaseWizardViewModel
    {
        /// <summary>The most entries the characteristic is read with.</summary>
        private const int MaxEntries = 64;

        private readonly List<KeyValuePair<IToolParameter, ConfigValueContainerWrapper>> _entries = new List<KeyValuePair<IToolParameter, ConfigValueContainerWrapper>>();
        private ILogic _logic;

        protected abstract ParameterAddress FrictionVelocityFirstEntryParameterAddress { get; }

        protected abstract ParameterAddress FrictionTorqueFirstEntryParameterAddress { get; }

        public abstract ParameterAddress IsDeviceConfiguredParameterAddress { get; }

        public List<ConfigValueContainerWrapper> VelocityEntries { get; private set; } = new List<ConfigValueContainerWrapper>();

        public List<ConfigValueContainerWrapper> TorqueEntries { get; private set; } = new List<ConfigValueContainerWrapper>();

        /// <summary>
        /// Whether the drive is configured; the characteristic depends on the configured drive train.
        /// </summary>
        public bool IsDeviceConfigured => IsDeviceConfiguredParameterAddress != null && (_logic?.GetToolParameter(IsDeviceConfiguredParameterAddress, true)?.GetAs<bool>() ?? false);

        public void Initialise(ILogic logic)
        {
            base.Initialise();
            _logic = logic;
            TranslationContainer = logic?.TranslationContainer;
            VelocityEntries = ReadEntries(FrictionVelocityFirstEntryParameterAddress);
            TorqueEntries = ReadEntries(FrictionTorqueFirstEntryParameterAddress);
            UpdateIsValid();
            OnPropertyChanged(nameof(VelocityEntries));
            OnPropertyChanged(nameof(TorqueEntries));
            OnPropertyChanged(nameof(IsDeviceConfigured));
        }

        /// <summary>
        /// Writes the edited entries to the parameters.
        /// </summary>
        public void Apply()
        {
            foreach (var entry in _entries)
            {
                entry.Key.SetValueOf(entry.Value.Container);
            }
        }

        protected override void Reset()
        {
            foreach (var entry in _entries)
            {
                entry.Value.SetValueOf(entry.Key);
            }
        }

        public override void Dispose()
        {
            foreach (var entry in _entries)
            {
                entry.Value.PropertyChanged -= EntryOnPropertyChanged;
                entry.Value.Dispose();
            }

            _entries.Clear();
            base.Dispose();
        }

        private List<ConfigValueContainerWrapper> ReadEntries(ParameterAddress firstEntry)
        {
            var result = new List<ConfigValueContainerWrapper>();
            if (firstEntry == null || _logic == null)
            {
                return result;
            }

            for (int i = 0; i < MaxEntries; i++)
            {
                var address = new ParameterAddress(firstEntry.TypeName, firstEntry.Axis, firstEntry.DataId, firstEntry.Instance, (ushort)(firstEntry.ArrayIndex + i));
                var parameter = _logic.GetToolParameter(address, true);
                if (parameter == null)
                {
                    break;
                }

                var copy = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(parameter.ParameterInfo, parameter.UserUnitConverter, parameter.SelectedPhysicalUnitDefinition), TranslationContainer);
                copy.SetValueOf(parameter);
                copy.PropertyChanged += EntryOnPropertyChanged;
                _entries.Add(new KeyValuePair<IToolParameter, ConfigValueContainerWrapper>(parameter, copy));
                result.Add(copy);
            }

            return result;
        }

        private void EntryOnPropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateIsValid();

        private void UpdateIsValid() => IsValid = _entries.All(x => x.Value.IsValid);
    }
}
