// A record set (one row of the record table) with containers for the variables its type defines, the transitions of the
// transition table and that table itself. RecordTable creates record sets with the logic, record type, row, the index
// and description parameter infos, a user unit converter and the transition table, moves values between them and the
// table arrays and sets the duplicate and active flags; RecordTableManager<,> creates the device's TransitionTable; the
// record set and transition wizards (067) edit them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.RecordTable
{
    /// <summary>The parameter an association of a record set or transition points at, chosen by the user.</summary>
    public class ParameterAddressSelector : IParameterAddressSelector
    {
        private IToolParameter _selectedParameter;

        public ParameterAddressSelector(ParameterAddressSelectorInfo parameterAddressSelectorInfo)
        {
            ParameterAddressSelectorInfo = parameterAddressSelectorInfo;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ParameterAddressSelectorInfo ParameterAddressSelectorInfo { get; }

        public IToolParameter SelectedParameter
        {
            get => _selectedParameter;
            set
            {
                if (!ReferenceEquals(_selectedParameter, value))
                {
                    _selectedParameter = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedParameter)));
                }
            }
        }

        public string Name => ParameterAddressSelectorInfo?.Name;

        public string Description => ParameterAddressSelectorInfo?.Description;
    }

    /// <summary>Builds the containers of the associations and address selectors of a record set or transition definition.</summary>
    internal static class AssociationContainers
    {
        public static List<IParameterAddressSelector> CreateSelectors(IEnumerable<ParameterAddressSelectorInfo> infos)
        {
            return (infos ?? Enumerable.Empty<ParameterAddressSelectorInfo>())
                .Where(i => i != null)
                .Select(i => (IParameterAddressSelector)new ParameterAddressSelector(i))
                .ToList();
        }

        public static List<IAssociationVarValueContainer> CreateContainers(ILogic logic, IEnumerable<AssociationParameterInfo> infos,
            IReadOnlyList<IParameterAddressSelector> selectors)
        {
            return (infos ?? Enumerable.Empty<AssociationParameterInfo>())
                .Where(i => i != null)
                .Select(i => ConfigValueContainerFactory.Create(i,
                    selectors.FirstOrDefault(s => Equals(s.ParameterAddressSelectorInfo, i.ParameterAddressSelectorInfo)),
                    address => logic?.GetToolParameter(address, true)))
                .Where(c => c != null)
                .ToList();
        }
    }

    public class RecordSet : IRecordSet
    {
        private readonly ILogic _logic;
        private readonly IParameterInfo _recordIndexParameterInfo;
        private readonly IInternalParameterInfo _recordDescriptionParameterInfo;
        private readonly UserUnitConverter _userUnitConverter;
        private readonly ITransitionTable _transitionTable;
        private bool _isRecordSetIdDuplicate;
        private bool _isActiveRecordSet;

        public RecordSet(ILogic logic, EnumEntry recordTypeEnumEntry, uint recordTableId, IParameterInfo recordIndexParameterInfo,
            IInternalParameterInfo recordDescriptionParameterInfo, UserUnitConverter userUnitConverter, ITransitionTable transitionTable)
        {
            _logic = logic;
            _recordIndexParameterInfo = recordIndexParameterInfo;
            _recordDescriptionParameterInfo = recordDescriptionParameterInfo;
            _userUnitConverter = userUnitConverter;
            _transitionTable = transitionTable;
            RecordTypeEnumEntry = recordTypeEnumEntry;
            RecordTableId = recordTableId;

            var definition = recordTypeEnumEntry == null ? null : logic?.GetRecordSetDefinitionByEnumEntry(recordTypeEnumEntry);
            IsUnknownRecordSetType = definition == null;
            MethodDefinition = definition?.MethodDefinition;
            if (definition?.MethodDefinition != null)
            {
                MethodVarValueContainerList = definition.MethodDefinition.InputParameters?
                    .Select(v => ConfigValueContainerFactory.Create(definition.MethodDefinition, v))
                    .Where(c => c != null)
                    .ToList();
            }

            ParameterAddressSelectorList = AssociationContainers.CreateSelectors(definition?.ParameterAddressSelectorInfos);
            AssociationVarValueContainerList = AssociationContainers.CreateContainers(logic, definition?.AssociationParameterInfos, ParameterAddressSelectorList);
            RecordIndexContainer = recordIndexParameterInfo == null ? null : ConfigValueContainerFactory.Create(recordIndexParameterInfo, userUnitConverter, null);
            RecordDescriptionContainer = recordDescriptionParameterInfo == null ? null : ConfigValueContainerFactory.Create(recordDescriptionParameterInfo, userUnitConverter, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsUnknownRecordSetType { get; }

        /// <summary>The method the record type runs (the CMMT-AS record table, 053, sets its defaults by it).</summary>
        public IMethodDefinition MethodDefinition { get; }

        public IReadOnlyList<IMethodVarValueContainer> MethodVarValueContainerList { get; }

        public IReadOnlyList<IAssociationVarValueContainer> AssociationVarValueContainerList { get; }

        public IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        public IConfigValueContainer RecordIndexContainer { get; }

        public IInternalConfigValueContainer RecordDescriptionContainer { get; }

        public uint RecordTableId { get; }

        public EnumEntry RecordTypeEnumEntry { get; }

        public bool IsRecordSetIdDuplicate
        {
            get => _isRecordSetIdDuplicate;
            set => Set(ref _isRecordSetIdDuplicate, value);
        }

        public bool IsActiveRecordSet
        {
            get => _isActiveRecordSet;
            set => Set(ref _isActiveRecordSet, value);
        }

        public IRecordTableNotifier RecordTableNotifier { get; set; }

        /// <summary>The transitions leaving this record set (their record index is this set's).</summary>
        public IEnumerable<ITransition> Transitions => TransitionsWhere(t => t.TransitionIndexContainer);

        public uint TransitionCount => (uint)Transitions.Count();

        public uint TransitionMaxCount => _transitionTable?.MaxCount ?? 0;

        /// <summary>The transitions leading to this record set (their next index is this set's).</summary>
        public IEnumerable<ITransition> TargetTransitions => TransitionsWhere(t => t.TransitionNextIndexContainer);

        public uint TargetTransitionCount => (uint)TargetTransitions.Count();

        public bool IsOnlyPartOfDefault { get; set; }

        public bool IsNotPartOfDefault { get; set; }

        public bool IsNotPartOfOptional { get; set; }

        public bool IsNotPartOfFirmware { get; set; }

        /// <summary>A record set of the same type and row whose containers hold copies of this one's values.</summary>
        public IRecordSet Clone()
        {
            var clone = new RecordSet(_logic, RecordTypeEnumEntry, RecordTableId, _recordIndexParameterInfo, _recordDescriptionParameterInfo,
                _userUnitConverter, _transitionTable)
            {
                IsRecordSetIdDuplicate = IsRecordSetIdDuplicate,
                IsActiveRecordSet = IsActiveRecordSet,
                RecordTableNotifier = RecordTableNotifier,
                IsOnlyPartOfDefault = IsOnlyPartOfDefault,
                IsNotPartOfDefault = IsNotPartOfDefault,
                IsNotPartOfOptional = IsNotPartOfOptional,
                IsNotPartOfFirmware = IsNotPartOfFirmware
            };
            Copy(RecordIndexContainer, clone.RecordIndexContainer);
            Copy(RecordDescriptionContainer, clone.RecordDescriptionContainer);
            CopyAll(MethodVarValueContainerList?.Cast<ICalculatable>(), clone.MethodVarValueContainerList?.Cast<ICalculatable>());
            CopyAll(AssociationVarValueContainerList?.Cast<ICalculatable>(), clone.AssociationVarValueContainerList?.Cast<ICalculatable>());
            for (var i = 0; i < Math.Min(ParameterAddressSelectorList.Count, clone.ParameterAddressSelectorList.Count); i++)
            {
                clone.ParameterAddressSelectorList[i].SelectedParameter = ParameterAddressSelectorList[i].SelectedParameter;
            }

            return clone;
        }

        internal static void Copy(ICalculatable source, ICalculatable target)
        {
            if (source?.ObjectValue != null && target != null)
            {
                target.ObjectValue = source.ObjectValue;
            }
        }

        internal static void CopyAll(IEnumerable<ICalculatable> sources, IEnumerable<ICalculatable> targets)
        {
            if (sources == null || targets == null)
            {
                return;
            }

            foreach (var pair in sources.Zip(targets, (s, t) => new { s, t }))
            {
                Copy(pair.s, pair.t);
            }
        }

        private IEnumerable<ITransition> TransitionsWhere(Func<ITransition, IConfigValueContainer> indexOf)
        {
            var index = RecordIndexContainer?.ObjectValue;
            if (index == null || _transitionTable == null)
            {
                return Enumerable.Empty<ITransition>();
            }

            return _transitionTable.TransitionList.Where(t => Equals(indexOf(t)?.GetAs<uint>(), RecordIndexContainer.GetAs<uint>())).ToList();
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>One transition (a row of the transition table): from a record set to the next one, with its condition's values.</summary>
    public class Transition : ITransition
    {
        private readonly ILogic _logic;
        private readonly IParameterInfo[] _infos;
        private readonly IInternalParameterInfo _descriptionInfo;
        private readonly UserUnitConverter _userUnitConverter;

        public Transition(ILogic logic, EnumEntry transitionTypeEnumEntry, uint transitionTableId, IParameterInfo indexInfo, IParameterInfo nextIndexInfo,
            IParameterInfo timeInfo, IInternalParameterInfo descriptionInfo, UserUnitConverter userUnitConverter)
        {
            _logic = logic;
            _infos = new[] { indexInfo, nextIndexInfo, timeInfo };
            _descriptionInfo = descriptionInfo;
            _userUnitConverter = userUnitConverter;
            TransitionTypeEnumEntry = transitionTypeEnumEntry;
            TransitionTableId = transitionTableId;

            var definition = transitionTypeEnumEntry == null ? null : logic?.GetRecordSetTransitionDefinitionByEnumEntry(transitionTypeEnumEntry);
            IsUnknownRecordTransitionType = definition == null;
            ParameterAddressSelectorList = AssociationContainers.CreateSelectors(definition?.ParameterAddressSelectorInfos);
            TransitionVarValueContainerList = AssociationContainers.CreateContainers(logic, definition?.AssociationParameterInfos, ParameterAddressSelectorList);
            TransitionIndexContainer = indexInfo == null ? null : ConfigValueContainerFactory.Create(indexInfo, userUnitConverter, null);
            TransitionNextIndexContainer = nextIndexInfo == null ? null : ConfigValueContainerFactory.Create(nextIndexInfo, userUnitConverter, null);
            TransitionTimeContainer = timeInfo == null ? null : ConfigValueContainerFactory.Create(timeInfo, userUnitConverter, null);
            TransitionDescriptionContainer = descriptionInfo == null ? null : ConfigValueContainerFactory.Create(descriptionInfo, userUnitConverter, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsUnknownRecordTransitionType { get; }

        public IReadOnlyList<IAssociationVarValueContainer> TransitionVarValueContainerList { get; }

        public IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        public IConfigValueContainer TransitionIndexContainer { get; }

        public IConfigValueContainer TransitionNextIndexContainer { get; }

        public IConfigValueContainer TransitionTimeContainer { get; }

        public IInternalConfigValueContainer TransitionDescriptionContainer { get; }

        public uint TransitionTableId { get; }

        public EnumEntry TransitionTypeEnumEntry { get; }

        public ITransitionTableNotifier TransitionTableNotifier { get; set; }

        public bool IsOnlyPartOfDefault { get; set; }

        public bool IsNotPartOfDefault { get; set; }

        public bool IsNotPartOfOptional { get; set; }

        public bool IsNotPartOfFirmware { get; set; }

        public ITransition Clone()
        {
            var clone = new Transition(_logic, TransitionTypeEnumEntry, TransitionTableId, _infos[0], _infos[1], _infos[2], _descriptionInfo, _userUnitConverter)
            {
                TransitionTableNotifier = TransitionTableNotifier,
                IsOnlyPartOfDefault = IsOnlyPartOfDefault,
                IsNotPartOfDefault = IsNotPartOfDefault,
                IsNotPartOfOptional = IsNotPartOfOptional,
                IsNotPartOfFirmware = IsNotPartOfFirmware
            };
            RecordSet.Copy(TransitionIndexContainer, clone.TransitionIndexContainer);
            RecordSet.Copy(TransitionNextIndexContainer, clone.TransitionNextIndexContainer);
            RecordSet.Copy(TransitionTimeContainer, clone.TransitionTimeContainer);
            RecordSet.Copy(TransitionDescriptionContainer, clone.TransitionDescriptionContainer);
            RecordSet.CopyAll(TransitionVarValueContainerList.Cast<ICalculatable>(), clone.TransitionVarValueContainerList.Cast<ICalculatable>());
            for (var i = 0; i < Math.Min(ParameterAddressSelectorList.Count, clone.ParameterAddressSelectorList.Count); i++)
            {
                clone.ParameterAddressSelectorList[i].SelectedParameter = ParameterAddressSelectorList[i].SelectedParameter;
            }

            return clone;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The transition table of the drive: one transition per row of the transition arrays (type, record index, next index,
    /// time, seven fields) whose type is not the default (empty) one, with its description in the description dictionary.
    /// </summary>
    public abstract class TransitionTable : ITransitionTable, ITransitionTableNotifier
    {
        private readonly List<ITransition> _transitionList = new List<ITransition>();
        private List<IToolParameter> _types = new List<IToolParameter>();
        private List<IToolParameter> _indexes = new List<IToolParameter>();
        private List<IToolParameter> _nextIndexes = new List<IToolParameter>();
        private List<IToolParameter> _times = new List<IToolParameter>();
        private List<IToolParameter>[] _fields = new List<IToolParameter>[0];
        private bool _eventingSuspended;

        public abstract ParameterAddress TransitionTypeFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionIndexFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionNextIndexFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionTimeFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField1FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField2FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField3FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField4FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField5FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField6FirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress TransitionField7FirstArrayElementParameterAddress { get; }
        public abstract InternalParameterAddress TransitionDescriptionDictionaryAddress { get; }

        public event EventHandler TransitionListChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public IMessenger Messenger { get; set; }

        public ILogic Logic { get; set; }

        public ushort MaxCount => (ushort)_types.Count;

        public IReadOnlyList<ITransition> TransitionList => _transitionList.ToList();

        public TransitionTableErrorType TransitionTableErrorType { get; private set; } = TransitionTableErrorType.Untested;

        public IEnumerable<EnumEntry> LegalTransitionEnumPosibilities => Logic?.GetLegalRecordTransitionEnumPosibilities() ?? Enumerable.Empty<EnumEntry>();

        public IInternalParameterInfo TransitionDescriptionParameterInfo =>
            ((Logic?.GetToolValue(TransitionDescriptionDictionaryAddress) as ICalculatable)?.ObjectValue as IDictionaryListHead)?.InternalValueParameterInfo;

        public void Initialise()
        {
            _types = GetArray(TransitionTypeFirstArrayElementParameterAddress);
            _indexes = GetArray(TransitionIndexFirstArrayElementParameterAddress);
            _nextIndexes = GetArray(TransitionNextIndexFirstArrayElementParameterAddress);
            _times = GetArray(TransitionTimeFirstArrayElementParameterAddress);
            _fields = new[]
            {
                TransitionField1FirstArrayElementParameterAddress, TransitionField2FirstArrayElementParameterAddress, TransitionField3FirstArrayElementParameterAddress,
                TransitionField4FirstArrayElementParameterAddress, TransitionField5FirstArrayElementParameterAddress, TransitionField6FirstArrayElementParameterAddress,
                TransitionField7FirstArrayElementParameterAddress
            }.Select(GetArray).ToArray();

            if (_types.Count == 0)
            {
                TransitionTableErrorType = TransitionTableErrorType.TransitionParametersMissing;
                return;
            }

            TransitionTableErrorType = new[] { _indexes, _nextIndexes, _times }.Concat(_fields).Any(l => l.Count != _types.Count)
                ? TransitionTableErrorType.DataSetElementsCountNotEqual
                : TransitionTableErrorType.NoError;
            if (TransitionTableErrorType != TransitionTableErrorType.NoError)
            {
                return;
            }

            _transitionList.Clear();
            for (var row = 0; row < _types.Count; row++)
            {
                var type = _types[row].ObjectValue as EnumEntry;
                if (type == null || Equals(type, _types[row].ObjectDefault))
                {
                    continue;
                }

                _transitionList.Add(ReadTransition(row, type));
            }

            OnTransitionListChanged();
        }

        public ITransition CreateNewTransition(EnumEntry transitionEnumEntry, uint? dataRowId = null)
        {
            var row = dataRowId ?? (uint?)Enumerable.Range(0, _types.Count)
                .Select(i => (uint)i)
                .Where(i => _transitionList.All(t => t.TransitionTableId != i))
                .Cast<uint?>()
                .FirstOrDefault();
            if (row == null || row >= _types.Count)
            {
                return null;
            }

            return new Transition(Logic, transitionEnumEntry, row.Value, _indexes[(int)row].ParameterInfo, _nextIndexes[(int)row].ParameterInfo,
                _times[(int)row].ParameterInfo, TransitionDescriptionParameterInfo, Logic?.CreateUserUnitConverter());
        }

        public ITransition GetCopyOfTransition(uint i)
        {
            return _transitionList.FirstOrDefault(t => t.TransitionTableId == i)?.Clone();
        }

        /// <summary>Writes the transition into its row; a transition of the default type empties the row.</summary>
        public bool AddOrUpdateTransition(ITransition newTransition)
        {
            var row = (int?)newTransition?.TransitionTableId;
            if (row == null || row >= _types.Count || TransitionTableErrorType != TransitionTableErrorType.NoError)
            {
                return false;
            }

            _transitionList.RemoveAll(t => t.TransitionTableId == newTransition.TransitionTableId);
            if (newTransition.TransitionTypeEnumEntry != null && !Equals(newTransition.TransitionTypeEnumEntry, _types[row.Value].ObjectDefault))
            {
                WriteTransition(row.Value, newTransition);
                newTransition.TransitionTableNotifier = this;
                _transitionList.Add(newTransition);
            }
            else
            {
                ClearRow(row.Value);
            }

            OnTransitionListChanged();
            return true;
        }

        public bool RemoveTransition(ITransition transitionToRemove)
        {
            var row = (int?)transitionToRemove?.TransitionTableId;
            if (row == null || row >= _types.Count || _transitionList.RemoveAll(t => t.TransitionTableId == transitionToRemove.TransitionTableId) == 0)
            {
                return false;
            }

            ClearRow(row.Value);
            OnTransitionListChanged();
            return true;
        }

        public void NotifyTransitionChanged(ITransition transition)
        {
            AddOrUpdateTransition(transition);
        }

        public void SuspendEventing()
        {
            _eventingSuspended = true;
        }

        public void ResumeEventing()
        {
            _eventingSuspended = false;
        }

        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            return new[] { _types, _indexes, _nextIndexes, _times }.Concat(_fields).SelectMany(l => l).Where(p => p != null).ToList();
        }

        public void Dispose()
        {
            _transitionList.Clear();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private ITransition ReadTransition(int row, EnumEntry type)
        {
            var transition = (Transition)CreateNewTransition(type, (uint)row);
            transition.TransitionTableNotifier = this;
            RecordSet.Copy(_indexes[row], transition.TransitionIndexContainer);
            RecordSet.Copy(_nextIndexes[row], transition.TransitionNextIndexContainer);
            RecordSet.Copy(_times[row], transition.TransitionTimeContainer);
            RecordSet.Copy(Description(row), transition.TransitionDescriptionContainer);
            foreach (var container in transition.TransitionVarValueContainerList)
            {
                var field = Field(row, container.TargetParameterId);
                if (field != null)
                {
                    container.ObjectValue = field.ObjectValue;
                }
            }

            foreach (var selector in transition.ParameterAddressSelectorList)
            {
                var info = selector.ParameterAddressSelectorInfo;
                var fields = new[] { info.AddressAxisId, info.AddressId, info.AddressIndexer, info.AddressListIndexer }.Select(id => Field(row, id)).ToList();
                if (fields.All(f => f?.ObjectValue is IConvertible))
                {
                    selector.SelectedParameter = Logic?.GetToolParameter(Convert.ToUInt16(fields[0].ObjectValue), Convert.ToUInt32(fields[1].ObjectValue),
                        Convert.ToUInt16(fields[2].ObjectValue), Convert.ToUInt16(fields[3].ObjectValue), true);
                }
            }

            transition.IsOnlyPartOfDefault = _types[row].IsOnlyPartOfDefault;
            transition.IsNotPartOfDefault = _types[row].IsNotPartOfDefault;
            transition.IsNotPartOfFirmware = _types[row].IsNotPartOfFirmware;
            transition.IsNotPartOfOptional = _types[row].IsNotPartOfOptional;
            return transition;
        }

        private void WriteTransition(int row, ITransition transition)
        {
            _types[row].ObjectValue = transition.TransitionTypeEnumEntry;
            Write(transition.TransitionIndexContainer, _indexes[row]);
            Write(transition.TransitionNextIndexContainer, _nextIndexes[row]);
            Write(transition.TransitionTimeContainer, _times[row]);
            Write(transition.TransitionDescriptionContainer, Description(row));
            foreach (var container in transition.TransitionVarValueContainerList)
            {
                var field = Field(row, container.TargetParameterId);
                if (field != null)
                {
                    field.SelectedUnionDataTypeDefinition = container.DataTypeDefinition;
                    field.ObjectValue = container.ObjectValue;
                }
            }

            foreach (var selector in transition.ParameterAddressSelectorList)
            {
                var info = selector.ParameterAddressSelectorInfo;
                var address = selector.SelectedParameter?.ParameterIdentifier?.ParameterAddress;
                SetField(Field(row, info.AddressAxisId), typeof(ushort), (object)(address?.AxisId ?? 0));
                SetField(Field(row, info.AddressId), typeof(uint), (object)(address?.Id ?? 0u));
                SetField(Field(row, info.AddressIndexer), typeof(ushort), (object)(address?.Indexer ?? 0));
                SetField(Field(row, info.AddressListIndexer), typeof(ushort), (object)(address?.ListIndexer ?? 0));
            }
        }

        private void ClearRow(int row)
        {
            _types[row].ObjectValue = _types[row].ObjectDefault;
        }

        private static void SetField(IToolParameter field, Type type, object value)
        {
            if (field == null)
            {
                return;
            }

            field.SelectedUnionDataTypeDefinition = field.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == type) ?? field.SelectedUnionDataTypeDefinition;
            field.ObjectValue = value;
        }

        private static void Write(ICalculatable source, ICalculatable target)
        {
            if (source?.ObjectValue != null && target != null)
            {
                target.SetValueOf(source);
            }
        }

        private IToolParameter Field(int row, uint parameterId)
        {
            return _fields.Select(l => row < l.Count ? l[row] : null).FirstOrDefault(p => p?.ParameterIdentifier?.Id == parameterId);
        }

        private IToolValue Description(int row)
        {
            return TransitionDescriptionDictionaryAddress == null
                ? null
                : Logic?.GetToolValue(TransitionDescriptionDictionaryAddress.GetInternalParameterAddressWithAppendix(row.ToString()));
        }

        private void OnTransitionListChanged()
        {
            if (!_eventingSuspended)
            {
                TransitionListChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(TransitionList));
            }
        }

        private List<IToolParameter> GetArray(ParameterAddress firstItemAddress)
        {
            var first = firstItemAddress == null ? null : Logic?.GetToolParameter(firstItemAddress, true);
            if (first == null)
            {
                return new List<IToolParameter>();
            }

            var arrayIdentifier = first.ParameterIdentifier.ParameterArrayIdentifier;
            if (arrayIdentifier == null)
            {
                return new List<IToolParameter> { first };
            }

            return Logic.GetDataList(true)
                .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, arrayIdentifier))
                .OrderBy(x => x.ParameterIdentifier.ListIndexer)
                .ToList();
        }
    }
}
