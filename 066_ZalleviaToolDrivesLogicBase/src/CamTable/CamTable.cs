// The cam tables of the drive. A cam set is one row of the column arrays (switching function, characteristic, lower and
// upper limit, switch-on time); a row whose characteristic is "cam disabled" holds no cam set. The CMMT-AS cam table and
// manager (053) name the column arrays and enumeration entries; the cam switch page, cam set wizard and cam set wrapper
// (067) read the configured and active cam sets, copy, create, store and remove them and ask how a cam set switches.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.CamTable
{
    public abstract class CamTable : ICamTable, ISwitchingConditionInformationProvider
    {
        private List<IToolParameter>[] _configColumns;
        private List<IToolParameter>[] _activeColumns;
        private readonly List<IToolParameter> _observedParameters = new List<IToolParameter>();
        private bool _isWriting;

        protected CamTable(ILogic logic, ushort indexer)
        {
            Logic = logic;
            ComponentIndexer = indexer;
            ReadColumns();
        }

        #region named by the device

        public abstract ParameterAddress ConfigSwitchingFunctionFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ConfigCamCharacteristicsFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ConfigLowerCamOperatingLimitFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ConfigUpperCamOperatingLimitFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ConfigSwitchOnTimeFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ActiveSwitchingFunctionFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ActiveCamCharacteristicsFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ActiveLowerCamOperatingLimitFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ActiveUpperCamOperatingLimitFirstArrayElementParameterAddress { get; }
        public abstract ParameterAddress ActiveSwitchOnTimeFirstArrayElementParameterAddress { get; }
        public abstract InternalParameterAddress ConfiguredConnectorDictionaryInternalParameterAddress { get; }
        public abstract EnumEntry CamCharacteristicsCamDisabledEnumEntry { get; }
        public abstract EnumEntry CamCharacteristicsOffOnEnumEntry { get; }
        public abstract EnumEntry CamCharacteristicsOnTimeEnumEntry { get; }
        public abstract EnumEntry CamCharacteristicsOffTimeEnumEntry { get; }
        public abstract EnumEntry SwitchingFunctionBothDirectionsEnumEntry { get; }
        public abstract EnumEntry SwitchingFunctionPositiveDirectionEnumEntry { get; }
        public abstract EnumEntry SwitchingFunctionNegativeDirectionEnumEntry { get; }

        #endregion

        public event EventHandler ConfigCamSetListChanged;

        public event EventHandler ActiveCamSetListChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected ILogic Logic { get; }

        public ushort ComponentIndexer { get; }

        public uint MaxCount => (uint)(Column(_configColumns, 1)?.Count ?? 0);

        public IReadOnlyList<IConfigCamSet> ConfigCamSetList => ReadSets(_configColumns, ConfigCamCharacteristicsFirstArrayElementParameterAddress).Cast<IConfigCamSet>().ToList();

        /// <summary>Untested until the columns are read; inconsistent when a column holds another number of rows than the characteristics.</summary>
        public CamTableErrorType CamTableErrorType
        {
            get
            {
                if (_configColumns == null || _activeColumns == null)
                {
                    return CamTableErrorType.Untested;
                }

                var configRows = Column(_configColumns, 1)?.Count ?? 0;
                var activeRows = Column(_activeColumns, 1)?.Count ?? 0;
                return _configColumns.Any(c => (c?.Count ?? 0) != configRows) || _activeColumns.Any(c => (c?.Count ?? 0) != activeRows)
                    ? CamTableErrorType.InconsistentCamSetIndex
                    : CamTableErrorType.None;
            }
        }

        public IReadOnlyList<ICamSet> ActiveCamSetList => ReadSets(_activeColumns, ActiveCamCharacteristicsFirstArrayElementParameterAddress).Cast<ICamSet>().ToList();

        public IConfigCamSet GetCopyOfConfigCamSet(ushort camTableRowId)
        {
            return ConfigCamSetList.FirstOrDefault(s => s.CamTableRowId == camTableRowId)?.Clone();
        }

        /// <summary>A new cam set with the given characteristic in the given row (or the first free row), not yet stored.</summary>
        public IConfigCamSet CreateNewConfigCamSet(EnumEntry camCharacteristics, ushort? camTableRowId)
        {
            var used = ConfigCamSetList.Select(s => s.CamTableRowId).ToList();
            var row = camTableRowId ?? (ushort)Enumerable.Range(0, (int)MaxCount).FirstOrDefault(i => !used.Contains((ushort)i));
            return CreateSet(_configColumns, row, camCharacteristics, false);
        }

        /// <summary>Writes the cam set into its row of the configuration columns.</summary>
        public void AddOrUpdateConfigCamSet(IConfigCamSet camSet)
        {
            if (camSet == null)
            {
                return;
            }

            WriteRow(camSet.CamTableRowId, camSet.CamCharacteristcsEnumEntry, camSet.ConfigValueContainerList);
            ConfigCamSetListChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Disables the cam in the row of the cam set.</summary>
        public void RemoveConfigCamSet(IConfigCamSet camSet)
        {
            if (camSet == null)
            {
                return;
            }

            WriteRow(camSet.CamTableRowId, CamCharacteristicsCamDisabledEnumEntry, Enumerable.Empty<IConfigValueContainer>());
            ConfigCamSetListChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerable<EnumEntry> GetCamCharacteristicsInformation()
        {
            var characteristic = At(Column(_configColumns, 1), 0);
            return ((characteristic?.ObjectValue ?? characteristic?.ObjectDefault) as EnumEntry)?.Possibilities?.ToList() ?? new List<EnumEntry>();
        }

        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            return _configColumns.Concat(_activeColumns).Where(c => c != null).SelectMany(c => c).Where(p => p != null).ToList();
        }

        /// <summary>How the cam set switches: its characteristic together with the direction of its switching function.</summary>
        public SwitchingConditionInformation GetSwitchingConditionInformationFor(ICamSet camSet)
        {
            var characteristic = camSet?.CamCharacteristcsEnumEntry;
            var switchingFunction = camSet?.ConfigValueContainerList?
                .FirstOrDefault(c => GetParameterInterpretation(c.ParameterIdentifier?.ParameterAddress) == ParameterInterpretation.ObjectReturnValue)?
                .ObjectValue as EnumEntry;
            var direction = Equals(switchingFunction, SwitchingFunctionPositiveDirectionEnumEntry) ? 1
                : Equals(switchingFunction, SwitchingFunctionNegativeDirectionEnumEntry) ? 2
                : Equals(switchingFunction, SwitchingFunctionBothDirectionsEnumEntry) ? 0 : -1;
            if (direction < 0)
            {
                return SwitchingConditionInformation.Unknown;
            }

            if (Equals(characteristic, CamCharacteristicsOffOnEnumEntry))
            {
                return SwitchingConditionInformation.OnOffBoth + direction;
            }

            if (Equals(characteristic, CamCharacteristicsOnTimeEnumEntry))
            {
                return SwitchingConditionInformation.OnTimeControlledBoth + direction;
            }

            if (Equals(characteristic, CamCharacteristicsOffTimeEnumEntry))
            {
                return SwitchingConditionInformation.OffTimeControlledBoth + direction;
            }

            return SwitchingConditionInformation.Unknown;
        }

        /// <summary>Limits are positions, the switch-on time a time, the switching function the selector; other parameters are unknown.</summary>
        public ParameterInterpretation GetParameterInterpretation(ParameterAddress parameterAddress)
        {
            if (parameterAddress == null)
            {
                return ParameterInterpretation.Unknown;
            }

            if (IsColumnOf(parameterAddress, ConfigSwitchingFunctionFirstArrayElementParameterAddress, ActiveSwitchingFunctionFirstArrayElementParameterAddress))
            {
                return ParameterInterpretation.ObjectReturnValue;
            }

            if (IsColumnOf(parameterAddress, ConfigLowerCamOperatingLimitFirstArrayElementParameterAddress, ActiveLowerCamOperatingLimitFirstArrayElementParameterAddress) ||
                IsColumnOf(parameterAddress, ConfigUpperCamOperatingLimitFirstArrayElementParameterAddress, ActiveUpperCamOperatingLimitFirstArrayElementParameterAddress))
            {
                return ParameterInterpretation.X;
            }

            if (IsColumnOf(parameterAddress, ConfigSwitchOnTimeFirstArrayElementParameterAddress, ActiveSwitchOnTimeFirstArrayElementParameterAddress))
            {
                return ParameterInterpretation.Time;
            }

            return ParameterInterpretation.Unknown;
        }

        public void Dispose()
        {
            foreach (var parameter in _observedParameters)
            {
                parameter.PropertyChanged -= ColumnParameterPropertyChanged;
            }

            _observedParameters.Clear();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ReadColumns()
        {
            _configColumns = new[]
            {
                GetArray(ConfigSwitchingFunctionFirstArrayElementParameterAddress), GetArray(ConfigCamCharacteristicsFirstArrayElementParameterAddress),
                GetArray(ConfigLowerCamOperatingLimitFirstArrayElementParameterAddress), GetArray(ConfigUpperCamOperatingLimitFirstArrayElementParameterAddress),
                GetArray(ConfigSwitchOnTimeFirstArrayElementParameterAddress)
            };
            _activeColumns = new[]
            {
                GetArray(ActiveSwitchingFunctionFirstArrayElementParameterAddress), GetArray(ActiveCamCharacteristicsFirstArrayElementParameterAddress),
                GetArray(ActiveLowerCamOperatingLimitFirstArrayElementParameterAddress), GetArray(ActiveUpperCamOperatingLimitFirstArrayElementParameterAddress),
                GetArray(ActiveSwitchOnTimeFirstArrayElementParameterAddress)
            };

            foreach (var parameter in GetAllToolParameters())
            {
                parameter.PropertyChanged += ColumnParameterPropertyChanged;
                _observedParameters.Add(parameter);
            }
        }

        private IEnumerable<CamSet> ReadSets(List<IToolParameter>[] columns, ParameterAddress characteristicsAddress)
        {
            var characteristics = Column(columns, 1);
            if (characteristics == null)
            {
                yield break;
            }

            for (var row = 0; row < characteristics.Count; row++)
            {
                var characteristic = characteristics[row]?.ObjectValue as EnumEntry;
                if (characteristic == null || Equals(characteristic, CamCharacteristicsCamDisabledEnumEntry))
                {
                    continue;
                }

                yield return CreateSet(columns, (ushort)row, characteristic, true);
            }
        }

        private CamSet CreateSet(List<IToolParameter>[] columns, ushort row, EnumEntry characteristic, bool withValues)
        {
            var containers = new List<IConfigValueContainer>();
            foreach (var column in new[] { 0, 2, 3, 4 })
            {
                var parameter = At(Column(columns, column), row);
                if (parameter == null)
                {
                    continue;
                }

                var container = ConfigValueContainerFactory.Create(parameter.ParameterInfo, parameter.UserUnitConverter, parameter.SelectedPhysicalUnitDefinition);
                if (container == null)
                {
                    continue;
                }

                if (withValues && parameter.ObjectValue != null)
                {
                    container.SetValueOf(parameter);
                }

                containers.Add(container);
            }

            var definition = new CamSetDefinition(characteristic, containers.Select(c => c.ParameterInfo).ToList(), this);
            return new CamSet(this, row, definition, containers);
        }

        private void WriteRow(ushort row, EnumEntry characteristic, IEnumerable<IConfigValueContainer> containers)
        {
            _isWriting = true;
            try
            {
                foreach (var container in containers ?? Enumerable.Empty<IConfigValueContainer>())
                {
                    var address = container?.ParameterIdentifier?.ParameterAddress;
                    var target = _configColumns.Where(c => c != null).SelectMany(c => c)
                        .FirstOrDefault(p => Equals(p?.ParameterIdentifier?.ParameterAddress, address));
                    if (target != null && container.ObjectValue != null)
                    {
                        target.SetValueOf(container);
                    }
                }

                var characteristicParameter = At(Column(_configColumns, 1), row);
                if (characteristicParameter != null && characteristic != null)
                {
                    characteristicParameter.ObjectValue = characteristicParameter.ObjectValue is EnumEntry current
                        ? current.Possibilities?.FirstOrDefault(p => p.Index == characteristic.Index) ?? characteristic
                        : characteristic;
                }
            }
            finally
            {
                _isWriting = false;
            }
        }

        private void ColumnParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isWriting || e.PropertyName != nameof(ICalculatable.ObjectValue))
            {
                return;
            }

            if (_activeColumns.Any(c => c.Contains(sender)))
            {
                ActiveCamSetListChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ConfigCamSetListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool IsColumnOf(ParameterAddress address, params ParameterAddress[] firstAddresses)
        {
            return firstAddresses.Any(first => first != null && first.Axis == address.Axis && first.DataId == address.DataId && first.Instance == address.Instance);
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

        private static List<IToolParameter> Column(List<IToolParameter>[] columns, int index)
        {
            return columns != null && index < columns.Length ? columns[index] : null;
        }

        private static IToolParameter At(List<IToolParameter> list, int index)
        {
            return list != null && index >= 0 && index < list.Count ? list[index] : null;
        }
    }

    /// <summary>One cam set (a row of a cam table) with copies of its row's values.</summary>
    public class CamSet : IConfigCamSet
    {
        public CamSet(ICamTableNotifier camTableNotifier, ushort camTableRowId, CamSetDefinition camSetDefinition, IEnumerable<IConfigValueContainer> containers)
        {
            CamTableNotifier = camTableNotifier;
            CamTableRowId = camTableRowId;
            CamSetDefiniton = camSetDefinition;
            ConfigValueContainerList = containers?.ToList() ?? new List<IConfigValueContainer>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICamTableNotifier CamTableNotifier { get; }

        public ushort CamTableRowId { get; }

        public CamSetDefinition CamSetDefiniton { get; }

        public EnumEntry CamCharacteristcsEnumEntry => CamSetDefiniton?.CamCharacteristicsEnumEntry;

        public IEnumerable<IConfigValueContainer> ConfigValueContainerList { get; }

        /// <summary>A copy with containers of its own, so editing the copy leaves this set as it is.</summary>
        public IConfigCamSet Clone()
        {
            var containers = ConfigValueContainerList.Select(c =>
            {
                var copy = ConfigValueContainerFactory.Create(c.ParameterInfo, c.UserUnitConverter, c.SelectedPhysicalUnitDefinition);
                if (copy != null && c.ObjectValue != null)
                {
                    copy.SetValueOf(c);
                }

                return copy;
            }).Where(c => c != null).ToList();
            return new CamSet(CamTableNotifier, CamTableRowId, CamSetDefiniton, containers);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>Creates one cam table per cam characteristics array the device has (the array's indexer is the table's).</summary>
    public abstract class CamTableManager : ICamTableManager
    {
        private readonly object _creationLock = new object();
        private List<ICamTable> _camTables;

        protected CamTableManager(ILogic logic)
        {
            Logic = logic;
        }

        protected ILogic Logic { get; }

        public abstract IEnumerable<ParameterAddress> CamCharacteristicsFirstAddresses { get; }

        public IMessenger Messenger { get; set; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public IEnumerable<ICamTable> CamTables
        {
            get
            {
                lock (_creationLock)
                {
                    if (_camTables == null && DataModelRequestDelegate?.Invoke() != null)
                    {
                        _camTables = CamCharacteristicsFirstAddresses
                            .Where(a => Logic?.GetToolParameter(a, true) != null)
                            .Select(a => CreateCamTableWithIndexer(Logic, a.Indexer))
                            .Where(t => t != null)
                            .ToList();
                    }

                    return _camTables ?? Enumerable.Empty<ICamTable>();
                }
            }
        }

        protected abstract ICamTable CreateCamTableWithIndexer(ILogic logic, ushort indexer);

        public void Initialise()
        {
        }

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }

        public void Dispose()
        {
            lock (_creationLock)
            {
                _camTables?.ForEach(t => t.Dispose());
                _camTables = null;
            }
        }
    }
}
