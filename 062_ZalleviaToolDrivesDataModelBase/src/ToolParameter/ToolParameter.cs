// One device parameter with three value trees: the project value, the value read from the device (online) and the saved
// value, each held by its own value container. The data tree state selects which tree the value, its text and its checks
// refer to; the description of the parameter (address, names, limits, unit, access) is the same in all three.
// DataModelBase.AddNewToolParameter.cs creates it for each device parameter; the logic, the UI and the communication jobs reach it through
// IToolParameter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameter
{
    public class ToolParameter<TType> : IToolParameter<TType>
    {
        private readonly GenericToolParameterValueContainer<TType> _projectItem;
        private readonly GenericToolParameterValueContainer<TType> _onlineItem;
        private readonly GenericToolParameterValueContainer<TType> _savedItem;
        private DataState _dataTreeState = DataState.ProjectData;
        private bool _isUIWriteable = true;
        private DateTime _onlineValueTimestamp;
        private string _lastSavedValueText;

        public ToolParameter(GenericToolParameterValueContainer<TType> projectItem, GenericToolParameterValueContainer<TType> onlineItem,
            GenericToolParameterValueContainer<TType> savedItem, IMessenger messenger)
        {
            _projectItem = projectItem;
            _onlineItem = onlineItem;
            _savedItem = savedItem;
            Messenger = messenger;
            _projectItem.PropertyChanged += (s, e) => OnItemPropertyChanged(DataState.ProjectData, e);
            _onlineItem.PropertyChanged += (s, e) => OnItemPropertyChanged(DataState.OnlineData, e);
            _savedItem.PropertyChanged += (s, e) => OnItemPropertyChanged(DataState.SavedData, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SavedValueChanged;
        public event EventHandler ProjectValueChanged;
        public event EventHandler OnlineValueChanged;

        public IMessenger Messenger { get; }

        private GenericToolParameterValueContainer<TType> Current => ItemFor(_dataTreeState);

        private GenericToolParameterValueContainer<TType> ItemFor(DataState state)
        {
            switch (state)
            {
                case DataState.OnlineData:
                    return _onlineItem;
                case DataState.SavedData:
                    return _savedItem;
                default:
                    return _projectItem;
            }
        }

        private IEnumerable<GenericToolParameterValueContainer<TType>> AllItems => new[] { _projectItem, _onlineItem, _savedItem };

        private void OnItemPropertyChanged(DataState state, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value" || e.PropertyName == nameof(ICalculatable.ObjectValue))
            {
                switch (state)
                {
                    case DataState.OnlineData:
                        OnlineValueChanged?.Invoke(this, EventArgs.Empty);
                        OnPropertyChanged(nameof(OnlineValue));
                        break;
                    case DataState.SavedData:
                        SavedValueChanged?.Invoke(this, EventArgs.Empty);
                        OnPropertyChanged(nameof(SavedValue));
                        break;
                    default:
                        ProjectValueChanged?.Invoke(this, EventArgs.Empty);
                        OnPropertyChanged(nameof(ProjectValue));
                        break;
                }
            }
            if (state == _dataTreeState)
            {
                OnPropertyChanged(e.PropertyName);
            }
        }

        #region Trees

        public DataState DataTreeState => _dataTreeState;

        public void SetDataTreeState(DataState dataState)
        {
            if (_dataTreeState == dataState)
                return;
            _dataTreeState = dataState;
            OnPropertyChanged(string.Empty);
        }

        [Obsolete]
        public IToolParameterValueContainer ProjectItem => _projectItem;

        [Obsolete]
        public IToolParameterValueContainer OnlineItem => _onlineItem;

        [Obsolete]
        public IToolParameterValueContainer SavedItem => _savedItem;

        public object ProjectValue
        {
            get => _projectItem.ObjectValue;
            set => _projectItem.ObjectValue = value;
        }

        public object OnlineValue
        {
            get => _onlineItem.ObjectValue;
            set
            {
                _onlineItem.ObjectValue = value;
                OnlineValueTimestamp = DateTime.Now;
            }
        }

        public DateTime OnlineValueTimestamp
        {
            get => _onlineValueTimestamp;
            set
            {
                _onlineValueTimestamp = value;
                OnPropertyChanged();
            }
        }

        public object SavedValue
        {
            get => _savedItem.ObjectValue;
            set
            {
                _savedItem.ObjectValue = value;
                _lastSavedValueText = _savedItem.BindableValueText;
                OnPropertyChanged(nameof(LastSavedValueText));
            }
        }

        public string LastSavedValueText => _lastSavedValueText ?? _savedItem.BindableValueText;

        public bool ProjectIsEditedByUser => _projectItem.IsEditedByUser;

        public bool OnlineIsEditedByUser => _onlineItem.IsEditedByUser;

        public bool SavedIsEditedByUser => _savedItem.IsEditedByUser;

        public bool IsEditedByUser => Current.IsEditedByUser;

        public void ResetObjectValueToActualDefaultValue(bool isEditedByUser = false) => Current.ResetValueToDefault(isEditedByUser);

        public void ResetProjectValueToDefaultValue(bool isEditedByUser = false) => _projectItem.ResetValueToDefault(isEditedByUser);

        public void ResetOnlineValueToDefaultValue(bool isEditedByUser = false) => _onlineItem.ResetValueToDefault(isEditedByUser);

        public void ResetSavedValueToDefaultValue(bool isEditedByUser = false) => _savedItem.ResetValueToDefault(isEditedByUser);

        public void CopyProjectToOnlineValue() => Copy(_projectItem, _onlineItem);

        public void CopyOnlineToProjectValue() => Copy(_onlineItem, _projectItem);

        public void CopyProjectToSavedValue() => Copy(_projectItem, _savedItem);

        public void CopySavedToProjectValue() => Copy(_savedItem, _projectItem);

        public void CopySavedToObjectValue(bool isEditedByUser)
        {
            Copy(_savedItem, Current);
            Current.IsEditedByUser = isEditedByUser;
        }

        private static void Copy(GenericToolParameterValueContainer<TType> source, GenericToolParameterValueContainer<TType> target)
        {
            if (ReferenceEquals(source, target))
                return;
            if ((object)source is UnionDefinitionToolParameterValueContainer sourceUnion && (object)target is UnionDefinitionToolParameterValueContainer targetUnion)
                targetUnion.SelectedUnionDataTypeDefinition = sourceUnion.SelectedUnionDataTypeDefinition;
            target.Value = source.Value;
        }

        public bool AreProjectAndOnlineValueEqual() => _projectItem.Knowledge.AreValuesEqual(_projectItem.Value, _onlineItem.Value, _projectItem.SelectedPhysicalUnitDefinition);

        /// <summary>Takes the values, edit marks and unit of the parameter this one replaces (a reloaded device file).</summary>
        public void SetDataFromOldItem(IToolParameter oldObject)
        {
            if (oldObject == null || oldObject.ValueType != ValueType)
                return;
            if (oldObject.SelectedPhysicalUnitDefinition != null)
                SetSelectedPhysicalUnitDefinitionWithOutCalculation(oldObject.SelectedPhysicalUnitDefinition);
            ProjectValue = oldObject.ProjectValue;
            OnlineValue = oldObject.OnlineValue;
            SavedValue = oldObject.SavedValue;
            _projectItem.IsEditedByUser = oldObject.ProjectIsEditedByUser;
            _onlineItem.IsEditedByUser = oldObject.OnlineIsEditedByUser;
            _savedItem.IsEditedByUser = oldObject.SavedIsEditedByUser;
            ActiveRole = oldObject.ActiveRole;
            SetDataTreeState(oldObject.DataTreeState);
        }

        #endregion

        #region The value of the current tree

        public TType Value
        {
            get => Current.Value;
            set => Current.Value = value;
        }

        public object ObjectValue
        {
            get => Current.ObjectValue;
            set => Current.ObjectValue = value;
        }

        public TType Default => Current.Default;
        public TType Minimum => Current.Minimum;
        public TType Maximum => Current.Maximum;
        public TType AdditionalDefault => Current.AdditionalDefault;
        public TType AdditionalMinimum => Current.AdditionalMinimum;
        public TType AdditionalMaximum => Current.AdditionalMaximum;
        public Type ValueType => _projectItem.ValueType;
        public object ObjectDefault => Current.ObjectDefault;
        public object ObjectMinimum => Current.ObjectMinimum;
        public object ObjectMaximum => Current.ObjectMaximum;
        public uint? MaxStringLength => Current.MaxStringLength;
        public uint? MaxStringLengthWithTerminationSign => Current.MaxStringLengthWithTerminationSign;
        public string ValueInHexText => Current.ValueInHexText;

        public string BindableValueText
        {
            get => Current.BindableValueText;
            set => Current.BindableValueText = value;
        }

        public string DefaultText => Current.DefaultText;
        public string MaximumText => Current.MaximumText;
        public string MinimumText => Current.MinimumText;
        public string AdditionalDefaultText => Current.AdditionalDefaultText;
        public string AdditionalMaximumText => Current.AdditionalMaximumText;
        public string AdditionalMinimumText => Current.AdditionalMinimumText;
        public bool AdditionalMaximumExists => Current.AdditionalMaximumExists;
        public bool AdditionalMinimumExists => Current.AdditionalMinimumExists;
        public bool AdditionalDefaultExists => Current.AdditionalDefaultExists;
        public object ObjectAdditionalDefault => Current.ObjectAdditionalDefault;
        public object ObjectAdditionalMinimum => Current.ObjectAdditionalMinimum;
        public object ObjectAdditionalMaximum => Current.ObjectAdditionalMaximum;
        public IEnumerable Warnings => Current.Warnings;
        public IEnumerable Errors => Current.Errors;
        public bool HasWarnings => Current.HasWarnings;
        public bool IsValid => !Current.HasErrors;
        public IEnumerable LegalPossibilities => Current.LegalPossibilities;
        public IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities => Current.WarningPossibilities;
        public IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities => Current.ConflictingWarningPossibilities;
        public IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions => Current.AdditionalActions;
        public bool HasCommonBindableValues => Current.HasCommonBindableValues;
        public IEnumerable<KeyValuePair<object, string>> CommonBindableValues => Current.CommonBindableValues;

        public void ApplyBindableValueText(bool dontChangeIsEditedByUser = false) => Current.ApplyBindableValueTextToValue(_dataTreeState, dontChangeIsEditedByUser);

        public string GetBindableValueShortText() => Current.GetBindableValueShortText();

        public string GetObjectValueAsBitString() => Current.GetObjectValueAsBitString();

        public string ObjectValueToString(object value, bool exponentialAllowed) => Current.ObjectValueToString(value, exponentialAllowed);

        public TTarget GetAs<TTarget>() => Current.GetAs<TTarget>();

        public bool SetAs<TValue>(TValue value) => Current.SetAs(value);

        public TTarget GetAsWithOffset<TTarget>() => Current.GetAsWithOffset<TTarget>();

        public bool SetAsWithOffset<TValue>(TValue value) => Current.SetAsWithOffset(value);

        public TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition) => Current.GetAs<TTarget>(targetDefinition);

        public bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition) => Current.SetAs(value, valueDefinition);

        public TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition) => Current.GetAsWithOffset<TTarget>(targetDefinition);

        public bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition) => Current.SetAsWithOffset(value, valueDefinition);

        public bool SetValueOf(ICalculatable calculatable) => Current.SetValueOf(calculatable);

        public void SetValueToMinimum(bool isEditedByUser = false) => Current.SetValueToMinimum(isEditedByUser);

        public void SetValueToMaximum(bool isEditedByUser = false) => Current.SetValueToMaximum(isEditedByUser);

        public void ResetValueToDefault(bool isEditedByUser = false) => Current.ResetValueToDefault(isEditedByUser);

        public void SetValueToAdditionalMinimum(bool isEditedByUser = false) => Current.SetValueToAdditionalMinimum(isEditedByUser);

        public void SetValueToAdditionalMaximum(bool isEditedByUser = false) => Current.SetValueToAdditionalMaximum(isEditedByUser);

        public void ResetValueToAdditionalDefault(bool isEditedByUser = false) => Current.ResetValueToAdditionalDefault(isEditedByUser);

        #endregion

        #region The same in all trees

        public IParameterInfo ParameterInfo => _projectItem.ParameterInfo;
        public IDataTypeDefinition DataTypeDefinition => _projectItem.DataTypeDefinition;
        public string Name => _projectItem.Name;
        public string ShortName => _projectItem.ShortName;
        public string Unit => Current.Unit;
        public string Description => _projectItem.Description;
        public ParameterIdentifier ParameterIdentifier => _projectItem.ParameterIdentifier;
        public ComponentIdentifier ComponentIdentifier => _projectItem.ComponentIdentifier;
        public string GroupName => ComponentPath?.ComponentName;
        public string PathNumeric => _projectItem.PathNumeric;
        public FullComponentPath ComponentPath => _projectItem.ComponentPath;
        public string PathTextual => $"{ComponentPath}/{Name}";
        public uint ToolGroupId => _projectItem.ToolGroupId;
        public bool IsReadable => _projectItem.IsReadable;
        public bool IsWriteable => _projectItem.IsWriteable;
        public bool IsUserReadable => _projectItem.IsUserReadable;
        public bool IsUserWriteable => _projectItem.IsUserWriteable;
        public KeyValueFileInfoWrapper<uint, string> ReinitGroup => _projectItem.ReinitGroup;
        public bool IsNotPartOfDefault => _projectItem.IsNotPartOfDefault;
        public bool IsNotPartOfOptional => _projectItem.IsNotPartOfOptional;
        public bool IsNotPartOfFirmware => _projectItem.IsNotPartOfFirmware;
        public bool IsOnlyPartOfDefault => _projectItem.IsOnlyPartOfDefault;
        public bool HasHardConflict => _projectItem.HasHardConflict;
        public uint DataStorageId => _projectItem.DataStorageId;
        public uint DecimalOffsetDigets => Current.DecimalOffsetDigets;
        public bool IsSafetyParameter => _projectItem.IsSafetyParameter;
        public bool IsSafetyCrc => _projectItem.IsSafetyCrc;
        public uint? MemberOfSafetyGroup => _projectItem.MemberOfSafetyGroup;
        public uint? CrcOfSafetyGroup => _projectItem.CrcOfSafetyGroup;
        public bool HasExternalMapping => _projectItem.HasExternalMapping;
        public IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => _projectItem.ExternalMappings;
        public PhysicalUnitDefinition SelectedPhysicalUnitDefinition => Current.SelectedPhysicalUnitDefinition;
        public PhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition => Current.AdditionalExtremaPhysicalUnitDefinition;
        public IPhysicalQuantity PhysicalQuantity => _projectItem.PhysicalQuantity;

        /// <summary>Icon of the parameter in the lists: the key of its state (error, warning, edited, unchanged).</summary>
        public string IconKey => !IsValid ? "Error" : HasWarnings ? "Warning" : IsEditedByUser ? "Edited" : null;

        public bool IsUIWriteable
        {
            get => _isUIWriteable && IsUserWriteable;
            set
            {
                _isUIWriteable = value;
                OnPropertyChanged();
            }
        }

        public int ActiveRole
        {
            get => _projectItem.ActiveRole;
            set
            {
                foreach (var item in AllItems)
                    item.ActiveRole = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsUserReadable));
                OnPropertyChanged(nameof(IsUserWriteable));
                OnPropertyChanged(nameof(IsUIWriteable));
            }
        }

        public IUserUnitConverter UserUnitConverter
        {
            get => _projectItem.UserUnitConverter;
            set
            {
                foreach (var item in AllItems)
                    item.UserUnitConverter = value;
            }
        }

        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => GetUnion(Current);
            set => SetUnion(Current, value);
        }

        public IDataTypeDefinition SelectedUnionProjectDataTypeDefinition
        {
            get => GetUnion(_projectItem);
            set => SetUnion(_projectItem, value);
        }

        public IDataTypeDefinition SelectedUnionOnlineDataTypeDefinition
        {
            get => GetUnion(_onlineItem);
            set => SetUnion(_onlineItem, value);
        }

        public IDataTypeDefinition SelectedUnionSavedDataTypeDefinition
        {
            get => GetUnion(_savedItem);
            set => SetUnion(_savedItem, value);
        }

        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions => (DataTypeDefinition as UnionDefinition)?.DataTypeDefinitions;

        private static IDataTypeDefinition GetUnion(GenericToolParameterValueContainer<TType> item) => ((object)item as UnionDefinitionToolParameterValueContainer)?.SelectedUnionDataTypeDefinition;

        private void SetUnion(GenericToolParameterValueContainer<TType> item, IDataTypeDefinition value)
        {
            if ((object)item is UnionDefinitionToolParameterValueContainer union)
            {
                union.SelectedUnionDataTypeDefinition = value;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
        }

        public void SetSelectedPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            foreach (var item in AllItems)
                item.SetSelectedPhysicalUnitDefinitionWithCalculation(newSelectedPhysicalUnitDefinition);
        }

        public void SetSelectedPhysicalUnitDefinitionWithOutCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            foreach (var item in AllItems)
                item.SetSelectedPhysicalUnitDefinitionWithOutCalculation(newSelectedPhysicalUnitDefinition);
        }

        public void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            foreach (var item in AllItems)
                item.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(newAdditionalExtremaPhysicalUnitDefinition);
        }

        public void SetAdditionalMinimumAs<TTarget>(TTarget value) => ForAll(i => i.SetAdditionalMinimumAs(value));

        public void SetAdditionalMaximumAs<TTarget>(TTarget value) => ForAll(i => i.SetAdditionalMaximumAs(value));

        public void SetAdditionalDefaultAs<TValue>(TValue value) => ForAll(i => i.SetAdditionalDefaultAs(value));

        public void SetAdditionalMinimumWithOffsetAs<TTarget>(TTarget value) => ForAll(i => i.SetAdditionalMinimumWithOffsetAs(value));

        public void SetAdditionalMaximumWithOffsetAs<TTarget>(TTarget value) => ForAll(i => i.SetAdditionalMaximumWithOffsetAs(value));

        public void SetAdditionalDefaultWithOffsetAs<TValue>(TValue value) => ForAll(i => i.SetAdditionalDefaultWithOffsetAs(value));

        public void SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition) => ForAll(i => i.SetAdditionalDefaultWithOffsetAs(value, valueDefinition));

        public void SetAdditionalMinimumToValueOf(ICalculatable calculatable) => ForAll(i => i.SetAdditionalMinimumToValueOf(calculatable));

        public void SetAdditionalMaximumToValueOf(ICalculatable calculatable) => ForAll(i => i.SetAdditionalMaximumToValueOf(calculatable));

        public TTarget GetAdditionalDefaultAs<TTarget>() => Current.GetAdditionalDefaultAs<TTarget>();

        public void RemoveAdditionalMaximum() => ForAll(i => i.RemoveAdditionalMaximum());

        public void RemoveAdditionalMinimum() => ForAll(i => i.RemoveAdditionalMinimum());

        public void RemoveAdditionalDefault() => ForAll(i => i.RemoveAdditionalDefault());

        public void SetUnitOverride(string unitOverride) => ForAll(i => i.SetUnitOverride(unitOverride));

        public void SetNameOverride(string nameOverride) => ForAll(i => i.SetNameOverride(nameOverride));

        public void SetDescriptionOverride(string descriptionOverride) => ForAll(i => i.SetDescriptionOverride(descriptionOverride));

        public void ResetUnitOverride() => ForAll(i => i.ResetUnitOverride());

        public void ResetNameOverride() => ForAll(i => i.ResetNameOverride());

        public void ResetDescriptionOverride() => ForAll(i => i.ResetDescriptionOverride());

        public bool AddWarningPossibility(object illegalValue, object caller, IAdditionalAction additionalAction) => AllItems.Select(i => i.AddWarningPossibility(illegalValue, caller, additionalAction)).ToList().Any(x => x);

        public bool RemoveWarningPossibility(object caller) => AllItems.Select(i => i.RemoveWarningPossibility(caller)).ToList().Any(x => x);

        public bool AddAdditionalAction(object caller, IAdditionalAction additionalAction) => AllItems.Select(i => i.AddAdditionalAction(caller, additionalAction)).ToList().Any(x => x);

        public bool RemoveAdditionalAction(object caller) => AllItems.Select(i => i.RemoveAdditionalAction(caller)).ToList().Any(x => x);

        public bool AddCommonValue<TValue>(TValue commonValue, object caller, PhysicalUnitDefinition commonValueUnit = null) => AllItems.Select(i => i.AddCommonValue(commonValue, caller, commonValueUnit)).ToList().Any(x => x);

        public bool RemoveCommonValues(object caller) => AllItems.Select(i => i.RemoveCommonValues(caller)).ToList().Any(x => x);

        private void ForAll(Action<GenericToolParameterValueContainer<TType>> action)
        {
            foreach (var item in AllItems)
                action(item);
        }

        #endregion

        /// <summary>Matches the name, short name, description, numeric address or the value text (case is ignored).</summary>
        public bool SearchForText(string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
                return true;
            return new[] { Name, ShortName, Description, PathNumeric, BindableValueText }
                .Any(x => x != null && x.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public override string ToString() => $"{PathNumeric} {Name}";

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
