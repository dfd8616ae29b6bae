// The bindable wrapper of one tool parameter (on its base ToolParameterWrapperBase and the IToolParameterWrapper
// contract, on the pattern of ParameterValueBaseWrapper), used by the page view models, dialogs, wizards and parameter
// lists of 067, 055 and 063.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// This class represents a ToolParameter and provides extra methods and properties for easy data binding for a
    /// generic list view. The parameter is given directly or looked up through the logic by its identifier or address;
    /// a parameter the logic does not know leaves <see cref="ToolParameter"/> null.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{AddressString}, {Name}: ObjectValue = {ObjectValue}")]
    public class ToolParameterWrapper : ToolParameterWrapperBase, IToolParameterWrapper, ICalculatable
    {
        private const string PasswordMask = "●●●●●●●●";

        private IToolParameter _toolParameter;
        private IEnumerable _legalPossibilitiesOverride;
        private IEnumerable<AdditionalActionWrapper> _additionalActionWrappers;
        private bool _isExpanded = true;
        private bool _previousHasWarnings;
        private AdornerOrderCritetia _previousAdornerOrderCritetia;

        /// <summary>
        /// Wraps the parameter the logic holds under the identifier.
        /// </summary>
        public ToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterIdentifier parameterIdentifier, ITranslationContainer translationContainer)
            : this(parameterIdentifier == null ? null : logicRequestDelegate?.Invoke()?.GetToolParameter(parameterIdentifier, true), parameterIdentifier?.ParameterAddress, translationContainer)
        {
        }

        /// <summary>
        /// Wraps the parameter the logic holds under the address.
        /// </summary>
        public ToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterAddress parameterAddress, ITranslationContainer translationContainer)
            : this(parameterAddress == null ? null : logicRequestDelegate?.Invoke()?.GetToolParameter(parameterAddress, true), parameterAddress, translationContainer)
        {
        }

        /// <summary>
        /// Wraps the given parameter.
        /// </summary>
        public ToolParameterWrapper(IToolParameter toolParameter, ITranslationContainer translationContainer)
            : this(toolParameter, toolParameter?.ParameterIdentifier?.ParameterAddress, translationContainer)
        {
        }

        private ToolParameterWrapper(IToolParameter toolParameter, ParameterAddress parameterAddress, ITranslationContainer translationContainer)
            : base(parameterAddress, translationContainer)
        {
            MinimumResetButtonCommand = new RelayCommand(obj => ToolParameter?.SetValueToMinimum(true));
            MaximumResetButtonCommand = new RelayCommand(obj => ToolParameter?.SetValueToMaximum(true));
            DefaultResetButtonCommand = new RelayCommand(obj => ToolParameter?.ResetValueToDefault(true));
            AdditionalMinimumResetButtonCommand = new RelayCommand(obj => ToolParameter?.SetValueToAdditionalMinimum(true));
            AdditionalMaximumResetButtonCommand = new RelayCommand(obj => ToolParameter?.SetValueToAdditionalMaximum(true));
            AdditionalDefaultResetButtonCommand = new RelayCommand(obj => ToolParameter?.ResetValueToAdditionalDefault(true));
            LastSavedButtonCommand = new RelayCommand(obj => ToolParameter?.CopySavedToObjectValue(true));
            EnterPressesCommand = new RelayCommand(obj => ToolParameter?.ApplyBindableValueText());
            LostFocusUpdateCommand = new RelayCommand(obj => ToolParameter?.ApplyBindableValueText());
            // Tool parameters hold no dictionary lists; the commands exist for the shared value templates.
            DictionaryAddButtonCommand = new RelayCommand(obj => { }, () => false);
            DictionaryRemoveButtonCommand = new RelayCommand(obj => { }, () => false);
            ToolParameter = toolParameter;
            _previousHasWarnings = HasWarnings;
            _previousAdornerOrderCritetia = AdornerOrderCritetia;
        }

        #region wrapped parameter

        /// <summary>
        /// The wrapped parameter; setting it moves the change subscription to the new one.
        /// </summary>
        public IToolParameter ToolParameter
        {
            get => _toolParameter;
            protected set
            {
                if (_toolParameter != null)
                {
                    _toolParameter.PropertyChanged -= ToolParameterOnPropertyChanged;
                }

                _toolParameter = value;
                if (_toolParameter != null)
                {
                    _toolParameter.PropertyChanged += ToolParameterOnPropertyChanged;
                }

                InitAdditionalActionWrappers();
                OnPropertyChanged(string.Empty);
            }
        }

        #endregion

        #region IToolParameterWrapper

        public override bool HasWarnings => ToolParameter?.HasWarnings ?? false;

        public override bool IsValid => ToolParameter?.IsValid ?? true;

        private bool _isConfiguredWriteable = true;

        /// <summary>
        /// Locked if either the configured write flag or the parameter's UI write flag denies writing.
        /// </summary>
        public virtual bool Locked => !IsConfiguredWriteable || !(ToolParameter?.IsUIWriteable ?? true);

        /// <summary>Whether the page lets this parameter be written (e.g. only while a limit is enabled).</summary>
        public virtual bool IsConfiguredWriteable
        {
            get => _isConfiguredWriteable;
            set
            {
                if (value == _isConfiguredWriteable)
                {
                    return;
                }

                _isConfiguredWriteable = value;
                OnPropertyChanged(nameof(Locked));
                OnPropertyChanged(nameof(IsConfiguredWriteable));
            }
        }

        public virtual bool IsUserWriteable => ToolParameter?.IsUserWriteable == true;

        public bool IsUserReadable => ToolParameter?.IsUserReadable == true;

        /// <summary>
        /// While the tree shows online data, a project value that differs from the device's is not written yet.
        /// </summary>
        public bool IsNotWrittenToDeviceDirty => ToolParameter != null && ToolParameter.DataTreeState == DataState.Online && !ToolParameter.AreProjectAndOnlineValueEqual();

        public bool IsEditedByUser => ToolParameter?.IsEditedByUser ?? false;

        public IDataTypeDefinition DataTypeDefinition => ToolParameter?.DataTypeDefinition;

        public Type ValueType => ToolParameter?.ValueType;

        public string BindableValueText
        {
            get => ToolParameter?.BindableValueText;
            set
            {
                if (ToolParameter != null)
                {
                    ToolParameter.BindableValueText = value;
                }
            }
        }

        public virtual bool IsWriteable => ToolParameter?.IsWriteable == true;

        public RelayCommand LostFocusUpdateCommand { get; }

        public RelayCommand EnterPressesCommand { get; }

        public RelayCommand DictionaryAddButtonCommand { get; }

        public RelayCommand DictionaryRemoveButtonCommand { get; }

        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => ToolParameter?.SelectedUnionDataTypeDefinition;
            set
            {
                if (ToolParameter != null)
                {
                    ToolParameter.SelectedUnionDataTypeDefinition = value;
                }
            }
        }

        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions => ToolParameter?.UnionDataTypeDefinitions;

        public object ObjectValue
        {
            get => ToolParameter?.ObjectValue;
            set
            {
                if (ToolParameter != null)
                {
                    ToolParameter.ObjectValue = value;
                }
            }
        }

        public IEnumerable LegalPossibilities => _legalPossibilitiesOverride ?? ToolParameter?.LegalPossibilities;

        public string ShortName => ToolParameter?.ShortName;

        public bool HasCommonBindableValues => ToolParameter?.HasCommonBindableValues == true;

        public IEnumerable<string> CommonBindableValues => ToolParameter?.CommonBindableValues?.Select(x => x.Value);

        public AdornerOrderCritetia AdornerOrderCritetia => ToolParameter == null ? AdornerOrderCritetia.None
            : !IsValid ? AdornerOrderCritetia.Error
            : HasWarnings ? AdornerOrderCritetia.Warning
            : IsNotWrittenToDeviceDirty ? AdornerOrderCritetia.Dirty
            : AdornerOrderCritetia.None;

        public bool IsDisabled => false;

        public bool IsDisabledByUser { get; set; }

        public bool HasExternalMapping => ToolParameter?.HasExternalMapping == true;

        public string DataTypeText => ToolParameter?.ValueType?.Name;

        public string Name => ToolParameter?.Name;

        public string Description => ToolParameter?.Description;

        public IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => ToolParameter?.ExternalMappings;

        public IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers
        {
            get => _additionalActionWrappers;
            private set
            {
                _additionalActionWrappers = value;
                OnPropertyChanged(nameof(AdditionalActionWrappers));
            }
        }

        public string ValueInHexText => IsPassword ? string.Empty : ToolParameter?.ValueInHexText;

        public string AddressString => ToolParameter?.ParameterIdentifier?.ToString();

        public IEnumerable Errors => ToolParameter?.Errors;

        public IEnumerable Warnings => ToolParameter?.Warnings;

        public RelayCommand MinimumResetButtonCommand { get; }

        public RelayCommand MaximumResetButtonCommand { get; }

        public RelayCommand DefaultResetButtonCommand { get; }

        public RelayCommand AdditionalMinimumResetButtonCommand { get; }

        public RelayCommand AdditionalMaximumResetButtonCommand { get; }

        public RelayCommand AdditionalDefaultResetButtonCommand { get; }

        public RelayCommand LastSavedButtonCommand { get; }

        public object ObjectMinimum => ToolParameter?.ObjectMinimum;

        public object ObjectMaximum => ToolParameter?.ObjectMaximum;

        public object ObjectDefault => ToolParameter?.ObjectDefault;

        public object ObjectLastSavedValue => ToolParameter?.SavedValue;

        public string Unit => ToolParameter?.Unit;

        public string MinimumText => Masked(ToolParameter?.MinimumText);

        public string MaximumText => Masked(ToolParameter?.MaximumText);

        public string DefaultText => Masked(ToolParameter?.DefaultText);

        public object ObjectAdditionalMinimum => ToolParameter?.ObjectAdditionalMinimum;

        public object ObjectAdditionalMaximum => ToolParameter?.ObjectAdditionalMaximum;

        public object ObjectAdditionalDefault => ToolParameter?.ObjectAdditionalDefault;

        public string AdditionalMinimumText => Masked(ToolParameter?.AdditionalMinimumText);

        public string AdditionalMaximumText => Masked(ToolParameter?.AdditionalMaximumText);

        public string AdditionalDefaultText => Masked(ToolParameter?.AdditionalDefaultText);

        public string LastSavedValueText => Masked(ToolParameter?.LastSavedValueText);

        public KeyValueFileInfoWrapper<uint, string> ReinitGroup => ToolParameter?.ReinitGroup;

        /// <summary>
        /// Visible for reinit groups above the reboot group, only when the user may write the parameter.
        /// </summary>
        public bool ReinitIconVisible => ReinitGroup != null && ReinitGroup.Key > 1 && IsUserWriteable;

        /// <summary>
        /// Visible for the reboot group, only when the user may write the parameter.
        /// </summary>
        public bool RebootIconVisible => ReinitGroup != null && ReinitGroup.Key == 1 && IsUserWriteable;

        public FullComponentPath ComponentPath => ToolParameter?.ComponentPath;

        public bool AdditionalDefaultExists => ToolParameter?.AdditionalDefaultExists ?? false;

        public bool IsHeader => false;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        #endregion

        #region value access

        public TTarget GetAs<TTarget>() => ToolParameter == null ? default(TTarget) : ToolParameter.GetAs<TTarget>();

        public bool SetAs<TValue>(TValue value) => ToolParameter != null && ToolParameter.SetAs(value);

        public TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition) => ToolParameter == null ? default(TTarget) : ToolParameter.GetAs<TTarget>(targetDefinition);

        public bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition) => ToolParameter != null && ToolParameter.SetAs(value, valueDefinition);

        public TTarget GetAsWithOffset<TTarget>() => ToolParameter == null ? default(TTarget) : ToolParameter.GetAsWithOffset<TTarget>();

        public bool SetAsWithOffset<TValue>(TValue value) => ToolParameter != null && ToolParameter.SetAsWithOffset(value);

        public TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition) => ToolParameter == null ? default(TTarget) : ToolParameter.GetAsWithOffset<TTarget>(targetDefinition);

        public bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition) => ToolParameter != null && ToolParameter.SetAsWithOffset(value, valueDefinition);

        public uint? MaxStringLength => ToolParameter?.MaxStringLength;

        public bool SetValueOf(ICalculatable calculatable) => ToolParameter != null && ToolParameter.SetValueOf(calculatable);

        /// <summary>
        /// Narrows the offered values to the given ones, which must be of the parameter's value type (and, for an enum,
        /// entries of its enum); returns false and keeps the parameter's values otherwise.
        /// </summary>
        public bool SetLegalPossibilitiesOverride(IEnumerable legalPossibilitiesOverride)
        {
            var firstLegalPossibility = legalPossibilitiesOverride?.Cast<object>().FirstOrDefault();
            if (LegalPossibilities == null || ValueType != firstLegalPossibility?.GetType())
            {
                return false;
            }

            if (DataTypeDefinition is EnumDefinition enumDefinition && !Equals((firstLegalPossibility as EnumEntry)?.Parent, enumDefinition))
            {
                return false;
            }

            _legalPossibilitiesOverride = legalPossibilitiesOverride;
            OnPropertyChanged(nameof(LegalPossibilities));
            return true;
        }

        public void ResetLegalPossibilitiesOverride()
        {
            _legalPossibilitiesOverride = null;
            OnPropertyChanged(nameof(LegalPossibilities));
        }

        #endregion

        #region change handling

        protected override void OnlineStateChanged(bool isOnline)
        {
            OnPropertyChanged(nameof(IsNotWrittenToDeviceDirty));
            OnPropertyChanged(nameof(AdornerOrderCritetia));
        }

        /// <summary>
        /// Passes the parameter's changes on under the wrapper's names.
        /// </summary>
        private void ToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var name = e.PropertyName ?? string.Empty;
            switch (name)
            {
                case "":
                    OnPropertyChanged(string.Empty);
                    break;
                case nameof(IToolParameter.BindableValueText):
                case "ObjectValue":
                case nameof(IToolParameter.ProjectValue):
                case nameof(IToolParameter.OnlineValue):
                case nameof(IToolParameter.DataTreeState):
                    OnPropertyChanged(nameof(BindableValueText));
                    OnPropertyChanged(nameof(ObjectValue));
                    OnPropertyChanged(nameof(ValueInHexText));
                    OnPropertyChanged(nameof(IsNotWrittenToDeviceDirty));
                    break;
                case nameof(IToolParameter.SavedValue):
                    OnPropertyChanged(nameof(ObjectLastSavedValue));
                    OnPropertyChanged(nameof(LastSavedValueText));
                    break;
                case nameof(IToolParameter.IsValid):
                case nameof(IToolParameter.Errors):
                    OnPropertyChanged(nameof(IsValid));
                    OnPropertyChanged(nameof(Errors));
                    break;
                case nameof(IToolParameter.HasWarnings):
                case nameof(IToolParameter.Warnings):
                    OnPropertyChanged(nameof(HasWarnings));
                    OnPropertyChanged(nameof(Warnings));
                    break;
                case nameof(IToolParameter.ConflictingWarningPossibilities):
                case nameof(IToolParameter.AdditionalActions):
                    InitAdditionalActionWrappers();
                    break;
                case "ObjectMinimum":
                case nameof(IToolParameter.MinimumText):
                    OnPropertyChanged(nameof(ObjectMinimum));
                    OnPropertyChanged(nameof(MinimumText));
                    break;
                case "ObjectMaximum":
                case nameof(IToolParameter.MaximumText):
                    OnPropertyChanged(nameof(ObjectMaximum));
                    OnPropertyChanged(nameof(MaximumText));
                    break;
                case "ObjectDefault":
                case nameof(IToolParameter.DefaultText):
                    OnPropertyChanged(nameof(ObjectDefault));
                    OnPropertyChanged(nameof(DefaultText));
                    break;
                case nameof(IToolParameter.IsUserWriteable):
                    OnPropertyChanged(nameof(IsUserWriteable));
                    OnPropertyChanged(nameof(ReinitIconVisible));
                    OnPropertyChanged(nameof(RebootIconVisible));
                    break;
                case nameof(IToolParameter.IsUIWriteable):
                    OnPropertyChanged(nameof(Locked));
                    break;
                case nameof(IToolParameter.ReinitGroup):
                    OnPropertyChanged(nameof(ReinitGroup));
                    OnPropertyChanged(nameof(ReinitIconVisible));
                    OnPropertyChanged(nameof(RebootIconVisible));
                    break;
                default:
                    // Name, Unit, Description, LegalPossibilities, IsWriteable, ... keep their names.
                    OnPropertyChanged(name);
                    break;
            }

            if (!Equals(_previousHasWarnings, HasWarnings))
            {
                _previousHasWarnings = HasWarnings;
                OnPropertyChanged(nameof(HasWarnings));
            }

            if (!Equals(_previousAdornerOrderCritetia, AdornerOrderCritetia))
            {
                _previousAdornerOrderCritetia = AdornerOrderCritetia;
                OnPropertyChanged(nameof(AdornerOrderCritetia));
            }
        }

        private void InitAdditionalActionWrappers()
        {
            if (_additionalActionWrappers != null)
            {
                foreach (var wrapper in _additionalActionWrappers)
                {
                    wrapper.Dispose();
                }
            }

            var wrappers = new List<AdditionalActionWrapper>();
            if (ToolParameter?.ConflictingWarningPossibilities != null)
            {
                wrappers.AddRange(ToolParameter.ConflictingWarningPossibilities.Where(x => x.Item3?.Execute != null).Select(x => new AdditionalActionWrapper(x.Item3)));
            }

            if (ToolParameter?.AdditionalActions != null)
            {
                wrappers.AddRange(ToolParameter.AdditionalActions.Select(x => new AdditionalActionWrapper(x.Item2)));
            }

            AdditionalActionWrappers = wrappers;
        }

        private bool IsPassword => ToolParameter?.DataTypeDefinition?.Name == "password";

        private string Masked(string text) => IsPassword && text != null ? PasswordMask : text;

        public override void Dispose()
        {
            base.Dispose();
            ToolParameter = null;
        }

        #endregion
    }
}
