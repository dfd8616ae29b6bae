/*
 * Holds one parameter's value in three stores (project, online and saved), and ObjectValue reads
 * and writes whichever store DataTreeState selects. The constructor copies the address, limits and
 * default from the parameter info, then resets all three stores to that default through their
 * setters, cloning cloneable defaults. Copy methods move a value from one store to another,
 * cloning it when it is cloneable. For DoNotPersist parameters, writes to the saved store are
 * dropped and the online and project stores mirror each other. Parsing and formatting go through
 * Knowledge in the selected physical unit, and changes to HasWarnings or HasErrors are forwarded
 * over the messenger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolValue
{
    /// <summary>
    /// Representing a value in the Tool
    /// </summary>
    /// <typeparam name="TType">Data type of the ToolValue</typeparam>
    [DebuggerDisplay("{InternalParameterAddress}, {Name}: Value = {Value}")]
    public sealed class ToolValue<TType> : ParameterValueBase<TType>, IToolValue<TType>
    {
        #region Fields

        /// <summary>
        /// Source of the address, limits, default, translations and DoNotPersist flag;
        /// ParameterInfo returns this same instance.
        /// </summary>
        private readonly InternalParameterInfo<TType> _parameterInfo;

        private IDataTypeDefinition _selectedUnionDataTypeDefinition;

        /// <summary>
        /// Minimum, default and maximum start from the parameter info in the constructor and
        /// afterwards change only through SetNewMinimum, SetNewDefault and SetNewMaximum.
        /// </summary>
        private TType _minimum;
        private PhysicalUnitDefinition _selectedPhysicalUnitDefinition;
        private TType _default;
        private TType _maximum;
        private string _nameOverride;
        private string _descriptionOverride;
        private DataState _dataTreeState;
        /// <summary>
        /// The three value stores that ObjectValue chooses between by _dataTreeState; their own
        /// setters store a value that is not a TType as null.
        /// </summary>
        private object _savedObjectValue;
        private object _onlineObjectValue;
        private object _projectObjectValue;
        /// <summary>
        /// Set when a value is written through ObjectValue or copied into that store; the store
        /// setters themselves leave these flags unchanged.
        /// </summary>
        private bool _isInProject;
        private bool _isInOnline;
        private bool _isInSaved;
        private bool _isOnlineValueDirty;
        private KeyValueFileInfoWrapper<uint, string> _reinitGroup;
        /// <summary>
        /// Non-null at construction only when TType is string, because the cast of _parameterInfo
        /// to InternalParameterInfo&lt;string&gt; yields null for every other TType.
        /// </summary>
        private uint? _maxStringLength;
        private bool _isUIWriteable;
        #endregion

        #region Constructor

        /// <summary>
        /// Normal constructor of the ToolValue
        /// </summary>
        /// <param name="parameterInfo">Reference to the internal parameter info</param>
        /// <param name="messenger">Messenger</param>
        /// <param name="dataTreeState">The initial data tree state</param>
        /// <param name="selectedPhysicalUnitDefinition">Selected physical unit. Can be null.</param>
        /// <param name="extremaPhysicalUnitDefinition">Extrema physical unit. Can be null.</param>
        /// <param name="appendix">Appendix for the GUID.</param>
        public ToolValue(InternalParameterInfo<TType> parameterInfo, IMessenger messenger, DataState dataTreeState, PhysicalUnitDefinition selectedPhysicalUnitDefinition = null, PhysicalUnitDefinition extremaPhysicalUnitDefinition = null, string appendix = null)
        {
            // _parameterInfo and the state are assigned first, because InitKnowledge, the address
            // and every store access below read them.
            _parameterInfo = parameterInfo;
            Messenger = messenger;
            DataTreeState = dataTreeState;

            // Runs before any Knowledge-based parsing or formatting, so the dictionary head info
            // is already in place when text is produced.
            InitKnowledge();
            
            // With an appendix, a separate address is derived from the parameter info's address;
            // without one, the value uses that address as it is.
            if (appendix == null)
            {
                InternalParameterAddress = _parameterInfo.InternalParameterAddress;
            }
            else
            {
                InternalParameterAddress = _parameterInfo.InternalParameterAddress
                    .GetInternalParameterAddressWithAppendix(appendix);
            }

            // _default must be assigned before the resets below, because Default returns _default.
            _default = ParameterInfo.Default;
            _minimum = ParameterInfo.Minimum;
            _maximum = ParameterInfo.Maximum;
            _maxStringLength = (_parameterInfo as InternalParameterInfo<string>)?.MaxStringLength;

            SelectedPhysicalUnitDefinition = selectedPhysicalUnitDefinition;

            // The resets go through the store setters, so they raise notifications and refresh the
            // bindable text during construction. For a persisted parameter with a non-null
            // default, the online reset also sets IsOnlineValueDirty, because the field starts as
            // null. When DoNotPersist is set, the saved reset is discarded by its setter.
            ResetOnlineValueToDefault();
            ResetProjectValueToDefault();
            ResetSavedValueToDefault();

            base.ResetValueToDefault();

            ExtremaPhysicalUnitDefinition = extremaPhysicalUnitDefinition;

            UnionDataTypeDefinitions = null;
            SelectedUnionDataTypeDefinition = null;
            // With no selection, the first union definition is taken; when
            // UnionDataTypeDefinitions is null, the null-conditional leaves the selection null.
            if (SelectedUnionDataTypeDefinition == null)
            {
                SelectedUnionDataTypeDefinition = UnionDataTypeDefinitions?.FirstOrDefault();
            }

            LegalPossibilities = parameterInfo?.LegalPossibilities;

            if (ObjectValue is TType tType)
            {
                ValueToString(tType, true);
            }

            ApplyValueToBindableValueText();
        }

        #endregion

        #region Interface Implementation IToolValue

        /// <summary>
        /// True only while the online store is the one shown and is marked dirty; in Project or
        /// Saved state it is false even if the online value is dirty.
        /// </summary>
        public bool IsNotWrittenToDeviceDirty
        {
            get 
            { 
                return 
                    DataTreeState == DataState.Online &&
                    IsOnlineValueDirty;
            }
        }

        public bool IsOnlineValueDirty
        {
            get => _isOnlineValueDirty;
            // Also announces IsNotWrittenToDeviceDirty, which derives from this flag and has no
            // setter of its own to raise a change.
            set
            {
                _isOnlineValueDirty = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsNotWrittenToDeviceDirty));
            }
        }

        /// <summary>
        /// A cloneable default is cloned so the store and _default do not hold one shared instance,
        /// where editing one would change the other. The clone is cast to TType, and the cast
        /// throws if the clone is not one. The same pattern is used for the online and project
        /// resets below.
        /// </summary>
        public void ResetSavedValueToDefault()
        {
            if (Default is IToolCloneable cloneable)
            {
                SavedObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                SavedObjectValue = Default;
            }
        }

        public void ResetOnlineValueToDefault()
        {
            if (Default is IToolCloneable cloneable)
            {
                OnlineObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                OnlineObjectValue = Default;
            }
        }

        public void ResetProjectValueToDefault()
        {
            if (Default is IToolCloneable cloneable)
            {
                ProjectObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                ProjectObjectValue = Default;
            }
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.AddressString"/>
        public override string AddressString => InternalParameterAddress?.ToString();

        #region Add Logic in Lib

        /// <summary>
        /// Sets the knowledge specific variables from the given parameter
        /// </summary>
        private void InitKnowledge()
        {
            // The dictionary head info is wired only when all three checks hold: the knowledge is
            // DictionaryListHeadKnowledge, the data type is a dictionary definition, and TType is
            // IDictionaryListHead. Otherwise nothing is set.
            if (Knowledge is DictionaryListHeadKnowledge knowledge)
            {
                if (_parameterInfo.DataTypeDefinition is IDictionaryDefinition)
                {
                    if (_parameterInfo is InternalParameterInfo<IDictionaryListHead> iDictionaryListHead)
                    {
                        knowledge.DictionaryListHeadInternalParameterInfo = iDictionaryListHead;
                    }
                }
            }
        }

        /// <summary>
        /// Type of the ToolValue.
        /// </summary>
        public override Type ValueType => typeof(TType);

        /// <inheritdoc cref="IToolValue.DataTypeDefinition"/>
        public override IDataTypeDefinition DataTypeDefinition => ParameterInfo?.DataTypeDefinition;

        ///<inheritdoc cref="IToolValue.InternalParameterAddress"/>
        public InternalParameterAddress InternalParameterAddress { get; }

        ///<inheritdoc cref="IToolValue.DoNotPersist"/>
        public bool DoNotPersist => ParameterInfo.DoNotPersist;

        /// <inheritdoc cref="ParameterValueBase{TType}.Name"/>
        public override string Name
        {
            get
            {
                // Priority is override, then translation, then XML name. For example, with no
                // override and a translation of only spaces, the XML name is returned, which may
                // itself be null.
                if (_nameOverride != null)
                {
                    return _nameOverride;
                }

                if (!string.IsNullOrWhiteSpace(ParameterInfo?.NameTranslation))
                {
                    return ParameterInfo.NameTranslation;
                }

                return ParameterInfo?.XmlName;
            }
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.ShortName"/>
        public override string ShortName => Name;

        /// <inheritdoc cref="ParameterValueBase{TType}.IsReadable"/>
        public override bool IsReadable => ParameterInfo.IsUserReadable;

        /// <inheritdoc cref="ParameterValueBase{TType}.IsWriteable"/>
        public override bool IsWriteable => ParameterInfo.IsUserWritable;

        /// <inheritdoc cref="ParameterValueBase{TType}.IsUserReadable"/>
        public override bool IsUserReadable => IsReadable;

        /// <inheritdoc cref="ParameterValueBase{TType}.IsUserWriteable"/>
        public override bool IsUserWriteable => IsWriteable;

        /// <inheritdoc cref="ParameterValueBase{TType}.Description"/>
        public override string Description
        {
            get
            {
                // Same priority as Name: override, then a non-whitespace translation, then the XML
                // description.
                if (_descriptionOverride != null)
                {
                    return _descriptionOverride;
                }

                if (!string.IsNullOrWhiteSpace(ParameterInfo?.DescriptionTranslation))
                {
                    return ParameterInfo.DescriptionTranslation;
                }

                return ParameterInfo?.XmlDescription;
            }
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.PhysicalQuantity"/>
        public override IPhysicalQuantity PhysicalQuantity => ParameterInfo?.PhysicalQuantity;

        /// <inheritdoc cref="ParameterValueBase{TType}.SetNameOverride"/>
        public override void SetNameOverride(string nameOverride)
        {
            // Passing null works like ResetNameOverride, since the getter treats null as no
            // override.
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.SetDescriptionOverride"/>
        public override void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.ResetNameOverride"/>
        public override void ResetNameOverride()
        {
            _nameOverride = null;
            OnPropertyChanged(nameof(Name));
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.ResetDescriptionOverride"/>
        public override void ResetDescriptionOverride()
        {
            _descriptionOverride = null;
            OnPropertyChanged(nameof(Description));
        }

        /// <inheritdoc cref="ParameterValueBase{TType}.UserUnitConverterInitialised"/>
        protected override void UserUnitConverterInitialised()
        {
            // no additional code needed for the drive
        }

        /// <inheritdoc cref="IParameterValueBase{TType}.Value"/>
        public override TType Value
        {
            get
            {
                // When the selected store holds no TType (null, or a value of another type), the
                // result comes from Knowledge.GetTypeDefaultValue with LegalPossibilities, not
                // from Default.
                if (ObjectValue is TType tType)
                {
                    return tType;
                }

                return Knowledge.GetTypeDefaultValue(LegalPossibilities);
            }
            set
            {
                // ObjectValue writes into the store chosen by the current DataTreeState and sets
                // the matching IsIn flag.
                ObjectValue = value;
                IsEditedByUser = false;
            }
        }

        /// <summary>
        /// Objectvalue of the project or the online value according to the DataState
        /// </summary>
        public override object ObjectValue
        {
            get
            {
                // Any DataState other than Project, Online or Saved reads the project store, and
                // the setter below writes it.
                switch (DataTreeState)
                {
                    case DataState.Project:
                        return ProjectObjectValue;
                    case DataState.Online:
                        return OnlineObjectValue;
                    case DataState.Saved:
                        return SavedObjectValue;
                    default:
                        return ProjectObjectValue;
                }
            }
            set
            {
                switch (DataTreeState)
                {
                    case DataState.Project:
                        ProjectObjectValue = value;
                        IsInProject = true;
                        break;
                    case DataState.Online:
                        OnlineObjectValue = value;
                        IsInOnline = true;
                        break;
                    case DataState.Saved:
                        SavedObjectValue = value;
                        IsInSaved = true;
                        break;
                    default:
                        ProjectObjectValue = value;
                        IsInProject = true;
                        break;
                }

                // Every programmatic write clears IsEditedByUser, whichever store it lands in.
                IsEditedByUser = false;
            }
        }

        /// <summary>
        /// Saves the new DataState in the DataTreeState variable and updates the bindable value text.       
        /// </summary>
        /// <param name="dataState">The new DataState</param>
        public void SetDataTreeState(DataState dataState)
        {
            // Switching state changes which store ObjectValue shows, so the bindable text is
            // rebuilt from the newly selected store.
            DataTreeState = dataState;
            ApplyValueToBindableValueText();
        }

        public IMessenger Messenger { get; }

        public DataState DataTreeState
        {
            get => _dataTreeState;
            private set
            {
                _dataTreeState = value;
                // An empty property name tells INotifyPropertyChanged listeners that all
                // properties changed, which covers ObjectValue, Value and every state-dependent
                // text. It matches neither HasWarnings nor HasErrors, so no messenger message is
                // sent.
                OnPropertyChanged(string.Empty);
            }
        }

        /// <inheritdoc cref="IToolValue{TType}.Default"/>
        public override TType Default => _default;

        /// <inheritdoc cref="IToolValue.ObjectDefault"/>
        public override object ObjectDefault => Default;

        /// <inheritdoc cref="IToolValue{TType}.Maximum"/>
        public override TType Maximum => _maximum;

        /// <inheritdoc cref="IToolValue.ObjectMaximum"/>
        public override object ObjectMaximum => Maximum;

        /// <inheritdoc cref="IToolValue{TType}.Minimum"/>
        public override TType Minimum => _minimum;

        /// <inheritdoc cref="IToolValue.ObjectMinimum"/>
        public override object ObjectMinimum => Minimum;

        public object SavedObjectValue
        {
            get => _savedObjectValue;
            set
            {
                // Because every write returns here, a DoNotPersist value keeps its saved store
                // unchanged, and SavedValueText returns null for it.
                if (DoNotPersist) // parameter must not be saved
                {
                    return;
                }

                // Equals compares boxed values by value, so writing 5 over a stored 5 raises no
                // notification and leaves the bindable text as it is.
                if (Equals(_savedObjectValue, value))
                {
                    return;
                }

                // A value that is not a TType, such as null or a string for an int parameter,
                // clears the store to null.
                if (value is TType tType)
                {
                    _savedObjectValue = value;
                }
                else
                {
                    _savedObjectValue = null;
                }

                OnPropertyChanged();
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(SavedValueText));

                ApplyValueToBindableValueText();
            }
        }

        public string SavedValueText
        {
            get
            {
                if (DoNotPersist || !(SavedObjectValue is TType tType))
                {
                    return null;
                }

                return ValueToString(tType, true);
            }
        }

        public bool IsUIWriteable
        {
            get => _isUIWriteable;
            internal set
            {
                // A notification is raised only on a real change; the setter is internal, so only
                // this assembly changes the flag.
                if (value == _isUIWriteable)
                {
                    return;
                }

                _isUIWriteable = value;
                OnPropertyChanged();
            }
        }

        public object OnlineObjectValue
        {
            get => _onlineObjectValue;
            set
            {
                // Equal values return early, so rewriting the same online value neither raises
                // notifications nor marks it dirty.
                if (Equals(_onlineObjectValue, value))
                {
                    return;
                }

                if (value is TType tType)
                {
                    _onlineObjectValue = value;
                    // With DoNotPersist, the project field is written directly to mirror the
                    // online value, so IsInProject is untouched and only ProjectValueText is
                    // announced below. Otherwise every change marks the online value dirty.
                    if (ParameterInfo.DoNotPersist)
                    {
                        _projectObjectValue = value;
                    }
                    else
                    {
                        IsOnlineValueDirty = true;
                    }
                }
                else
                {
                    _onlineObjectValue = null;
                    if (ParameterInfo.DoNotPersist)
                    {
                        _projectObjectValue = value;
                    }
                    else
                    {
                        IsOnlineValueDirty = true;
                    }
                }

                OnPropertyChanged();
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(OnlineValueText));

                // Refreshes the mirrored project text as well, since the project field changed
                // without its own setter running.
                if (ParameterInfo.DoNotPersist)
                {
                    OnPropertyChanged(nameof(ProjectValueText));
                }

                ApplyValueToBindableValueText();
            }
        }

        public string OnlineValueText
        {
            get
            {
                if (!(OnlineObjectValue is TType tType))
                {
                    return null;
                }

                return ValueToString(tType, true);
            }
        }

        public object ProjectObjectValue
        {
            get => _projectObjectValue;
            set
            {
                if (Equals(_projectObjectValue, value))
                {
                    return;
                }

                if (value is TType tType)
                {
                    _projectObjectValue = value;
                    // The online field mirrors project writes for DoNotPersist parameters; project
                    // writes never touch IsOnlineValueDirty.
                    if (ParameterInfo.DoNotPersist)
                    {
                        _onlineObjectValue = value;
                    }
                }
                else
                {
                    _projectObjectValue = null;
                    if (ParameterInfo.DoNotPersist)
                    {
                        _onlineObjectValue = value;
                    }
                }

                OnPropertyChanged();
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(ProjectValueText));

                if (ParameterInfo.DoNotPersist)
                {
                    OnPropertyChanged(nameof(OnlineValueText));
                }

                ApplyValueToBindableValueText();
            }
        }

        public string ProjectValueText
        {
            get
            {
                if (!(ProjectObjectValue is TType tType))
                {
                    return null;
                }

                return ValueToString(tType, true);
            }
        }

        public override uint? MaxStringLength => _maxStringLength;

        public override System.Collections.IEnumerable LegalPossibilities { get; }
        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }
        /// <summary>
        /// This setter and ReinitGroup's raise a change on every set, even when the same value is
        /// set again.
        /// </summary>
        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => _selectedUnionDataTypeDefinition;
            set
            {
                _selectedUnionDataTypeDefinition = value;
                OnPropertyChanged();
            }
        }

        public KeyValueFileInfoWrapper<uint, string> ReinitGroup
        {
            get => _reinitGroup;
            set
            {
                _reinitGroup = value;
                OnPropertyChanged();
            }
        }
        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition { get; }

        public InternalParameterInfo<TType> ParameterInfo => _parameterInfo;

        /// <summary>
        /// These flags record that a store received a value through ObjectValue or a copy method;
        /// resets to default do not set them.
        /// </summary>
        public bool IsInProject
        {
            get => _isInProject;
            set
            {
                _isInProject = value;
                OnPropertyChanged();
            }
        }

        public bool IsInOnline
        {
            get => _isInOnline;
            set
            {
                _isInOnline = value;
                OnPropertyChanged();
            }
        }

        public bool IsInSaved
        {
            get => _isInSaved;
            set
            {
                _isInSaved = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Interface Implementation IToolValue<TYPE> 
        /// <summary>
        /// The typed, object and text forms of the default are all announced before Validate runs.
        /// Minimum, maximum and string length follow the same pattern.
        /// </summary>
        public void SetNewDefault(TType newDefault)
        {
            _default = newDefault;
            OnPropertyChanged(nameof(Default));
            OnPropertyChanged(nameof(ObjectDefault));
            OnPropertyChanged(nameof(DefaultText));

            Validate();
        }

        public void SetNewMinimum(TType newMinimum)
        {
            _minimum = newMinimum;
            OnPropertyChanged(nameof(Minimum));
            OnPropertyChanged(nameof(ObjectMinimum));
            OnPropertyChanged(nameof(MinimumText));

            Validate();
        }

        public void SetNewMaximum(TType newMaximum)
        {
            _maximum = newMaximum;
            OnPropertyChanged(nameof(Maximum));
            OnPropertyChanged(nameof(ObjectMaximum));
            OnPropertyChanged(nameof(MaximumText));

            Validate();
        }

        /// <summary>
        /// Null removes the limit, because the length comparison in
        /// CheckBindableValueForImplementationSpecifics is false against a null uint?.
        /// </summary>
        public void SetNewMaximumStringLength(uint? newMaximumStringLength)
        {
            _maxStringLength = newMaximumStringLength;
            OnPropertyChanged(nameof(MaxStringLength));

            Validate();
        }
        #endregion
        #endregion

        #region Interface Implementation IProject<TYPE>

        public void CopyProjectToolValueToSavedToolValue()
        {
            // Nothing is copied when the project store holds no TType, so a null project value
            // never overwrites the saved one.
            if (!(ProjectObjectValue is TType))
            {
                return;
            }

            // Cloning gives the saved store its own instance, so later edits to the project value
            // do not reach it.
            if (ProjectObjectValue is IToolCloneable cloneable)
            {
                SavedObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                SavedObjectValue = ProjectObjectValue;
            }

            IsInSaved = true;
        }

        public void CopySavedToolValueToProjectToolValue()
        {
            if (!(SavedObjectValue is TType))
            {
                return;
            }

            if (SavedObjectValue is IToolCloneable cloneable)
            {
                ProjectObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                ProjectObjectValue = SavedObjectValue;
            }

            IsInProject = true;
        }

        /// <summary>
        /// Function used to update project data from online data
        /// </summary>
        public void CopyOnlineToolValueToProjectToolValue()
        {
            // The copy is skipped for DoNotPersist parameters, whose online and project setters
            // already keep both stores equal.
            if (!(OnlineObjectValue is TType) || ParameterInfo.DoNotPersist)
            {
                return;
            }

            if (OnlineObjectValue is IToolCloneable cloneable)
            {
                ProjectObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                ProjectObjectValue = OnlineObjectValue;
            }

            IsInProject = true;
        }

        public void CopyProjectToolValueToOnlineToolValue()
        {
            if (!(ProjectObjectValue is TType) || ParameterInfo.DoNotPersist)
            {
                return;
            }

            // The copy goes through OnlineObjectValue's setter, so a different value marks the
            // online value dirty; for example, project 10 copied over online 8 sets
            // IsOnlineValueDirty.
            if (ProjectObjectValue is IToolCloneable cloneable)
            {
                OnlineObjectValue = (TType)cloneable.CloneObject();
            }
            else
            {
                OnlineObjectValue = ProjectObjectValue;
            }

            IsInOnline = true;
        }

        /// <summary>
        /// Always passes DataState.Project, whatever state the value is currently shown in.
        /// </summary>
        public bool BindableValueTextToValue()
        {
            return ApplyBindableValueTextToValue(DataState.Project);
        }

        /// <inheritdoc cref="ParameterValueBase.ApplyBindableValueTextToValue"/>
        public override bool ApplyBindableValueTextToValue(DataState dataState, bool dontChangeIsEditedByUser = false)
        {
            return base.ApplyBindableValueTextToValue(dataState, dontChangeIsEditedByUser);
        }

        public IInternalParameterInfo InternalParameterInfo => ParameterInfo;
        #endregion

        #region Knowledge Handling

        /// <summary>
        /// Each Knowledge call receives SelectedPhysicalUnitDefinition, so checking, parsing,
        /// formatting and clearing of text all use the unit currently selected.
        /// </summary>
        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        protected override bool TryParse(string text, ref TType returnValue)
        {
            return Knowledge.TryParse(
                text,
                ref returnValue,
                SelectedPhysicalUnitDefinition,
                LegalPossibilities);
        }

        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(
                value,
                SelectedPhysicalUnitDefinition,
                exponentialAllowed,
                getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }

        #endregion

        #region Validate

        /// <inheritdoc cref="ParameterValueBase{TType}.CheckBindableValueForImplementationSpecifics"/>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            // For example, with MaxStringLength 10, a 12-character text adds the error key and
            // reports a warning. With no limit, the lifted comparison against null is false and
            // nothing is checked.
            var isWarning = false;
            var isError = false;

            // check if MaxStringLength is exceeded
            if (bindableValueText.Length > MaxStringLength)
            {
                // The key is added only once. If an earlier check left it in ParseErrors, nothing
                // is added and isWarning stays false. isError is never set here.
                if (!ParseErrors.Any(x => x.Equals("ParameterValueBaseStringTooManyCharacters")))
                {
                    ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                    isWarning = true;
                }
            }

            return new Tuple<bool, bool>(isWarning, isError);
        }
        #endregion

        /// <inheritdoc cref="ParameterValueBase.OnPropertyChanged"/>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The base notification runs first. Changes to HasWarnings and HasErrors are then sent
            // over the messenger with this value attached, and nothing is sent when Messenger is
            // null.
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(HasWarnings))
            {
                Messenger?.Send(MessageTypeDefines.ToolValueWarningsChanged, new DataMessageArgs<IToolValue>(this, LoggingLevel.Info, "ToolValueWarningsChanged"));
            }

            if (propertyName == nameof(HasErrors))
            {
                Messenger?.Send(MessageTypeDefines.ToolValueErrorsChanged, new DataMessageArgs<IToolValue>(this, LoggingLevel.Info, "ToolValueErrorsChanged"));
            }
        }
    }
}
