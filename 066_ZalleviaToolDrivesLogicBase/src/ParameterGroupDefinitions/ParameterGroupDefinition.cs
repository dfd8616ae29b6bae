/*
 * Holds the parameters shown for one group, rebuilt from the logic's data list. The list is
 * filtered by tool group id (uint.MaxValue keeps all) and optionally by component indexer.
 * Black-listed addresses are removed, then white-listed parameters are added from the whole data
 * list. A rebuild runs at construction, on every DataModelLoaded message received through the
 * registered messenger, and after each successful AddToWhiteList or AddToBlackList call. Each
 * completed rebuild replaces ParameterItems and raises ParameterItemsChanged, and Dispose clears
 * the messenger so the handler is deregistered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public class ParameterGroupDefinition : IParameterGroupDefinition, IDisposable
    {
        private readonly uint _toolGroupId;
        private readonly string _parameterGroupKey;
        private readonly ILogic _logic;
        private IList<ParameterAddress> _whiteList;
        private IList<ParameterAddress> _blackList;
        /// <summary>
        /// Starts empty so ParameterItems is never null, even when every rebuild returns early for
        /// lack of data.
        /// </summary>
        private IList<IToolParameter> _parameterItems = new List<IToolParameter>();
        private IMessenger _messenger;
        public virtual bool ShowComponents => true;

        public event EventHandler ParameterItemsChanged;

        /// <summary>
        /// A fresh wrapper on each read; a wrapper a caller keeps still shows the old list, because
        /// a rebuild assigns a new list instead of changing this one.
        /// </summary>
        public IReadOnlyList<IToolParameter> ParameterItems => new ReadOnlyCollection<IToolParameter>(_parameterItems);

        public virtual string GroupName { get; }

        public ushort? ComponentIndexer { get; }

        public ParameterGroupDefinition(
            IMessenger messenger, 
            ILogic logic, 
            uint toolGroupId, 
            string parameterGroupKey, 
            string groupName, 
            IEnumerable<ParameterAddress> blackList = null, 
            IEnumerable<ParameterAddress> whiteList = null, 
            ushort? componentIndexer = null) {
            // Set through the property so the DataModelLoaded handler is registered at once.
            Messenger = messenger;
            GroupName = groupName;
            ComponentIndexer = componentIndexer;
            _logic = logic;
            _toolGroupId = toolGroupId;
            _parameterGroupKey = parameterGroupKey;
            
            if (blackList != null)
            {
                _blackList = blackList.ToList();
            }
            else
            {
                _blackList = new List<ParameterAddress>();
            }
            

            if (whiteList != null)
            {
                _whiteList = whiteList.ToList();
            }
            else
            {
                _whiteList = new List<ParameterAddress>();
            }
            // This first rebuild raises ParameterItemsChanged before any caller can have
            // subscribed.
            UpdateList();
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The handler is removed from the old messenger before the new one is stored, so
                // it never stays on both; setting the same messenger again leaves exactly one
                // registration.
                _messenger?.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            }
        }

        protected virtual void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            UpdateList();
        }

        public uint ToolGroupId => _toolGroupId;

        public IReadOnlyList<ParameterAddress> WhiteList => new ReadOnlyCollection<ParameterAddress>(_whiteList);

        public IReadOnlyList<ParameterAddress> BlackList => new ReadOnlyCollection<ParameterAddress>(_blackList);

        public string ParameterGroupKey => _parameterGroupKey;

        // The group the key names, which GetName turns into the title; the key is the group's name.
        public ParameterGroupsEnum ParameterGroup => Enum.TryParse(_parameterGroupKey, out ParameterGroupsEnum group) ? group : ParameterGroupsEnum.Custom;

        /// <summary>
        /// Returns false and skips the rebuild when the address is already listed; Contains relies
        /// on ParameterAddress equality.
        /// </summary>
        public bool AddToWhiteList(ParameterAddress parameterAddress) 
        {
            if (WhiteList.Contains(parameterAddress))
            {
                return false;
            }
            _whiteList.Add(parameterAddress);
            UpdateList();
            return true;
        }

        public bool AddToBlackList(ParameterAddress parameterAddress)
        {
            if (BlackList.Contains(parameterAddress))
            {
                return false;
            }
            _blackList.Add(parameterAddress);
            UpdateList();
            return true;
        }

        private void UpdateList() {
            // ToList copies the data list, so the Remove and Add calls below change only this copy
            // and not the logic's storage.
            var parameters = _logic?.GetDataList(false)?.ToList();
            // uint.MaxValue disables the tool group filter; the "List" group uses it to show every
            // parameter.
            if (ToolGroupId != uint.MaxValue) {
                if (ComponentIndexer != null) {
                    // With an indexer, a parameter must match both the tool group id and the
                    // indexer in its identifier.
                    parameters = parameters?.Where(x => x.ToolGroupId == ToolGroupId && x.ParameterIdentifier.Indexer == ComponentIndexer.Value).ToList();
                }
                else
                {
                    parameters = parameters?.Where(x => x.ToolGroupId == ToolGroupId).ToList();
                }
            }

            if (parameters != null)
            {
                // White-listed parameters come from the whole storage, so they are included even
                // when they belong to another tool group or indexer.
                var storage = _logic?.GetDataList(false);
                if (storage == null) { return;  }
                IEnumerable<IToolParameter> whiteList = null;
                if (WhiteList != null && WhiteList.Count > 0) {
                    // This query is lazy and is evaluated at the checks below, against the white
                    // list as it stands then.
                    whiteList = storage.Where(x => WhiteList.Contains(x.ParameterIdentifier.ParameterAddress));
                }
                if (BlackList != null && BlackList.Count > 0) { 
                    // For each black-listed address only the first matching parameter is removed,
                    // so a second parameter with the same address stays.
                    foreach(var item in BlackList) {
                        IToolParameter tobeRemoved = null;
                        foreach(var innerItem in parameters) {
                            if (innerItem != null && Object.Equals(innerItem.ParameterIdentifier.ParameterAddress, item)) {
                                tobeRemoved = innerItem;
                                break;
                            }
                        }
                        if (tobeRemoved != null) {
                            parameters.Remove(tobeRemoved);
                        }
                    }
                }
                // The black list is applied first, so an address on both lists is still shown.
                if (whiteList != null && whiteList.Any()) {
                    foreach (var item in whiteList) {
                        if (!parameters.Contains(item)) {
                            parameters.Add(item);
                        }
                    }
                }
                // Reached only when a data list exists; otherwise the previous items stay and no
                // event is raised.
                _parameterItems = parameters;
                ParameterItemsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Messenger = null;
        }
    }
}
