// The closed-loop table of the drive. Each set is one column index of the table arrays (and one entry of the Tn
// dictionary). The CMMT-AS table (053) names the addresses; ClosedLoopSet and its UI wrapper (067) edit a set and then ask
// the table to store it, to put it on the active parameters or to take the active parameters; the logic hands out
// ClosedLoopTable and SetClosedLoopSetByDevice through ClosedLoopTableManager<T>.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ClosedLoopTable
{
    public abstract class ClosedLoopTable : IClosedLoopTable, IDisposable
    {
        private readonly List<IClosedLoopSet> _closedLoopSetList = new List<IClosedLoopSet>();
        private readonly List<IToolParameter> _observedParameters = new List<IToolParameter>();
        private List<IToolParameter> _kppList, _kpvList, _kivList, _kpqList, _kiqList, _kpdList, _kidList;
        private List<IToolParameter> _loadInertiaList, _timeConstantVelocityFilterList, _applicationMassList;
        private bool _isApplying;

        #region addresses named by the device

        protected abstract ParameterAddress KppListFirstItemAddress { get; }
        protected abstract ParameterAddress KpvListFirstItemAddress { get; }
        protected abstract ParameterAddress KivListFirstItemAddress { get; }
        protected abstract ParameterAddress KpqListFirstItemAddress { get; }
        protected abstract ParameterAddress KiqListFirstItemAddress { get; }
        protected abstract ParameterAddress KpdListFirstItemAddress { get; }
        protected abstract ParameterAddress KidListFirstItemAddress { get; }
        protected abstract ParameterAddress LoadInertiaListFirstItemAddress { get; }
        protected abstract ParameterAddress TimeConstantVelocityFilterListFirstItemAddress { get; }
        protected abstract ParameterAddress ApplicationMassFirstItemAddress { get; }
        protected abstract InternalParameterAddress TnVelocityListFirstItemAddress { get; }
        protected abstract InternalParameterAddress DictionaryInternalTnVelocityAddress { get; }

        protected abstract ParameterAddress KppAddress { get; }
        protected abstract ParameterAddress KpvContainer { get; }
        protected abstract ParameterAddress KivContainer { get; }
        protected abstract ParameterAddress KpqContainer { get; }
        protected abstract ParameterAddress KiqContainer { get; }
        protected abstract ParameterAddress KpdContainer { get; }
        protected abstract ParameterAddress KidContainer { get; }
        protected abstract ParameterAddress LoadInertiaContainer { get; }
        protected abstract ParameterAddress TimeConstantVelocityFilterContainer { get; }
        protected abstract ParameterAddress ApplicationMassAddress { get; }
        protected abstract InternalParameterAddress ActiveTnVelocityAddress { get; }
        protected abstract InternalParameterAddress ClosedLoopStatusAddress { get; }

        #endregion

        public event EventHandler ClosedLoopListChanged;

        protected ILogic Logic { get; private set; }

        protected IMessenger Messenger { get; private set; }

        public IReadOnlyList<IClosedLoopSet> ClosedLoopSetList => _closedLoopSetList.ToList();

        /// <summary>Builds one set per table column from the table arrays and fills the sets with the table values.</summary>
        public void Initialise(ILogic logic, IMessenger messenger)
        {
            Logic = logic;
            Messenger = messenger;
            DetachParameters();
            _closedLoopSetList.Clear();

            _kppList = GetArray(KppListFirstItemAddress);
            _kpvList = GetArray(KpvListFirstItemAddress);
            _kivList = GetArray(KivListFirstItemAddress);
            _kpqList = GetArray(KpqListFirstItemAddress);
            _kiqList = GetArray(KiqListFirstItemAddress);
            _kpdList = GetArray(KpdListFirstItemAddress);
            _kidList = GetArray(KidListFirstItemAddress);
            _loadInertiaList = GetArray(LoadInertiaListFirstItemAddress);
            _timeConstantVelocityFilterList = GetArray(TimeConstantVelocityFilterListFirstItemAddress);
            _applicationMassList = GetArray(ApplicationMassFirstItemAddress);

            var tnDictionary = Logic?.GetToolValue(DictionaryInternalTnVelocityAddress);
            var count = new[] { _kppList, _kpvList, _kivList, _kpqList, _kiqList, _kpdList, _kidList }.Max(l => l.Count);
            for (var index = 0; index < count; index++)
            {
                var set = new ClosedLoopSet(Logic, (uint)index, At(_kppList, index), At(_kpvList, index), At(_kivList, index),
                    At(_kpqList, index), At(_kiqList, index), At(_kpdList, index), At(_kidList, index), At(_loadInertiaList, index),
                    At(_timeConstantVelocityFilterList, index), At(_applicationMassList, index), tnDictionary);
                CopyTableToSet(set);
                _closedLoopSetList.Add(set);
            }

            foreach (var parameter in GetAllToolParameters())
            {
                parameter.PropertyChanged += TableParameterPropertyChanged;
                _observedParameters.Add(parameter);
            }

            ClosedLoopListChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Stores every set into the table.</summary>
        public void ApplyAllClosedLoopSets()
        {
            foreach (var set in _closedLoopSetList)
            {
                ApplyClosedLoopSet(set);
            }
        }

        /// <summary>Stores the values of the set into its table column.</summary>
        public void ApplyClosedLoopSet(IClosedLoopSet closedLoopSetToApply)
        {
            if (closedLoopSetToApply == null)
            {
                return;
            }

            RunApplying(() =>
            {
                var index = (int)closedLoopSetToApply.Id;
                Copy(closedLoopSetToApply.KppContainer, At(_kppList, index));
                Copy(closedLoopSetToApply.KpvContainer, At(_kpvList, index));
                Copy(closedLoopSetToApply.KivContainer, At(_kivList, index));
                Copy(closedLoopSetToApply.KpqContainer, At(_kpqList, index));
                Copy(closedLoopSetToApply.KiqContainer, At(_kiqList, index));
                Copy(closedLoopSetToApply.KpdContainer, At(_kpdList, index));
                Copy(closedLoopSetToApply.KidContainer, At(_kidList, index));
                Copy(closedLoopSetToApply.LoadInertiaContainer, At(_loadInertiaList, index));
                Copy(closedLoopSetToApply.TimeConstantVelocityFilterContainer, At(_timeConstantVelocityFilterList, index));
                Copy(closedLoopSetToApply.ApplicationMassContainer, At(_applicationMassList, index));
                Copy(closedLoopSetToApply.TnClosedLoopSetVelocityContainer, GetTnVelocity(closedLoopSetToApply.Id));
            });
        }

        /// <summary>Puts the values of the set on the active controller parameters.</summary>
        public void ApplyClosedLoopSetToActiveParameters(IClosedLoopSet closedLoopSetToApply)
        {
            if (closedLoopSetToApply == null)
            {
                return;
            }

            RunApplying(() =>
            {
                Copy(closedLoopSetToApply.KppContainer, Active(KppAddress));
                Copy(closedLoopSetToApply.KpvContainer, Active(KpvContainer));
                Copy(closedLoopSetToApply.KivContainer, Active(KivContainer));
                Copy(closedLoopSetToApply.KpqContainer, Active(KpqContainer));
                Copy(closedLoopSetToApply.KiqContainer, Active(KiqContainer));
                Copy(closedLoopSetToApply.KpdContainer, Active(KpdContainer));
                Copy(closedLoopSetToApply.KidContainer, Active(KidContainer));
                Copy(closedLoopSetToApply.LoadInertiaContainer, Active(LoadInertiaContainer));
                Copy(closedLoopSetToApply.TimeConstantVelocityFilterContainer, Active(TimeConstantVelocityFilterContainer));
                Copy(closedLoopSetToApply.ApplicationMassContainer, Active(ApplicationMassAddress));
                Copy(closedLoopSetToApply.TnClosedLoopSetVelocityContainer, Logic?.GetToolValue(ActiveTnVelocityAddress));
            });
        }

        /// <summary>Takes the active controller parameters into the set and stores it into the table.</summary>
        public void ApplyActiveParametersToClosedLoopSet(IClosedLoopSet closedLoopSet)
        {
            if (closedLoopSet == null)
            {
                return;
            }

            Copy(Active(KppAddress), closedLoopSet.KppContainer);
            Copy(Active(KpvContainer), closedLoopSet.KpvContainer);
            Copy(Active(KivContainer), closedLoopSet.KivContainer);
            Copy(Active(KpqContainer), closedLoopSet.KpqContainer);
            Copy(Active(KiqContainer), closedLoopSet.KiqContainer);
            Copy(Active(KpdContainer), closedLoopSet.KpdContainer);
            Copy(Active(KidContainer), closedLoopSet.KidContainer);
            Copy(Active(LoadInertiaContainer), closedLoopSet.LoadInertiaContainer);
            Copy(Active(TimeConstantVelocityFilterContainer), closedLoopSet.TimeConstantVelocityFilterContainer);
            Copy(Active(ApplicationMassAddress), closedLoopSet.ApplicationMassContainer);
            Copy(Logic?.GetToolValue(ActiveTnVelocityAddress), closedLoopSet.TnClosedLoopSetVelocityContainer);
            ApplyClosedLoopSet(closedLoopSet);
        }

        /// <summary>All table parameters (the columns of every set).</summary>
        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            return new[] { _kppList, _kpvList, _kivList, _kpqList, _kiqList, _kpdList, _kidList, _loadInertiaList, _timeConstantVelocityFilterList, _applicationMassList }
                .Where(l => l != null)
                .SelectMany(l => l)
                .Where(p => p != null)
                .ToList();
        }

        public void SuspendEventing()
        {
            _isApplying = true;
        }

        public void ResumeEventing()
        {
            _isApplying = false;
        }

        public void Dispose()
        {
            DetachParameters();
            _closedLoopSetList.Clear();
        }

        private void CopyTableToSet(IClosedLoopSet set)
        {
            var index = (int)set.Id;
            Copy(At(_kppList, index), set.KppContainer);
            Copy(At(_kpvList, index), set.KpvContainer);
            Copy(At(_kivList, index), set.KivContainer);
            Copy(At(_kpqList, index), set.KpqContainer);
            Copy(At(_kiqList, index), set.KiqContainer);
            Copy(At(_kpdList, index), set.KpdContainer);
            Copy(At(_kidList, index), set.KidContainer);
            Copy(At(_loadInertiaList, index), set.LoadInertiaContainer);
            Copy(At(_timeConstantVelocityFilterList, index), set.TimeConstantVelocityFilterContainer);
            Copy(At(_applicationMassList, index), set.ApplicationMassContainer);
            Copy(GetTnVelocity(set.Id), set.TnClosedLoopSetVelocityContainer);
        }

        private void TableParameterPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_isApplying || e.PropertyName != nameof(ICalculatable.ObjectValue))
            {
                return;
            }

            foreach (var set in _closedLoopSetList)
            {
                CopyTableToSet(set);
            }
        }

        private void RunApplying(Action apply)
        {
            var wasApplying = _isApplying;
            _isApplying = true;
            try
            {
                apply();
            }
            finally
            {
                _isApplying = wasApplying;
            }
        }

        private void DetachParameters()
        {
            foreach (var parameter in _observedParameters)
            {
                parameter.PropertyChanged -= TableParameterPropertyChanged;
            }

            _observedParameters.Clear();
        }

        private IToolParameter Active(ParameterAddress address)
        {
            return address == null ? null : Logic?.GetToolParameter(address, true);
        }

        private ICalculatable GetTnVelocity(uint id)
        {
            return DictionaryInternalTnVelocityAddress == null
                ? null
                : Logic?.GetToolValue(DictionaryInternalTnVelocityAddress.GetInternalParameterAddressWithAppendix(id.ToString()));
        }

        /// <summary>The parameters of the array that starts at the address, in list order (the one parameter if it is no array).</summary>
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

        private static IToolParameter At(List<IToolParameter> list, int index)
        {
            return list != null && index >= 0 && index < list.Count ? list[index] : null;
        }

        private static void Copy(ICalculatable source, ICalculatable target)
        {
            if (source?.ObjectValue != null && target != null)
            {
                target.SetValueOf(source);
            }
        }
    }

    /// <summary>Creates the device's closed-loop table once the data model is there and sets a closed-loop set on the device.</summary>
    public class ClosedLoopTableManager<TTypeClosedLoopTable> : IClosedLoopTableManager
        where TTypeClosedLoopTable : ClosedLoopTable, new()
    {
        private readonly ILogic _logic;
        private readonly object _creationLock = new object();
        private TTypeClosedLoopTable _closedLoopTable;

        public ClosedLoopTableManager(ILogic logic)
        {
            _logic = logic;
        }

        public IMessenger Messenger { get; set; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public ClosedLoopTable ClosedLoopTable
        {
            get
            {
                InitialiseIfNeeded();
                return _closedLoopTable;
            }
        }

        public void Initialise()
        {
            InitialiseIfNeeded();
        }

        /// <summary>Asks the device to switch to the closed-loop set; without a communication the callback gets false.</summary>
        public void SetClosedLoopSetByDevice(Action<bool> callback, uint id, float transitionTime)
        {
            var movement = CommunicationRequestDelegate?.Invoke()?.Movement;
            if (movement == null)
            {
                callback?.Invoke(false);
                return;
            }

            movement.SetClosedLoopSet(callback, id, transitionTime);
        }

        public void SuspendEventing()
        {
            _closedLoopTable?.SuspendEventing();
        }

        public void ResumeEventing()
        {
            _closedLoopTable?.ResumeEventing();
        }

        public void Dispose()
        {
            _closedLoopTable?.Dispose();
            _closedLoopTable = null;
        }

        private void InitialiseIfNeeded()
        {
            lock (_creationLock)
            {
                if (_closedLoopTable == null && Messenger != null && DataModelRequestDelegate?.Invoke() != null)
                {
                    var table = new TTypeClosedLoopTable();
                    table.Initialise(_logic, Messenger);
                    _closedLoopTable = table;
                }
            }
        }
    }
}
