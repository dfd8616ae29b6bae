/*
 * Collects parameter addresses reported as added or removed while disabled, and hands them over in
 * one Enabled event when re-enabled. Disable empties both lists and raises Disabled. The two
 * record methods store addresses only while IsDisabled is true. Enable passes the lists on without
 * clearing them, so they keep their content until the next Disable.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel
{
    public class DictionaryParameterMessengerEventDisabler : DisablableBase
    {
        public DictionaryParameterMessengerEventDisabler(IDataModel dataModel)
        {
            DataModel = dataModel;
        }
        /// <summary>
        /// The event data tuple holds the removed addresses first and the added addresses second.
        /// </summary>
        public event EventHandler<DataEventArgs<(IEnumerable<IParameterAddress>, IEnumerable<IParameterAddress>)>>
            Enabled;
        public event EventHandler Disabled;
        public IDataModel DataModel { get; }

        protected override void Disable()
        {
            _addedParameterAddresses.Clear();
            _removedParameterAddresses.Clear();
            Disabled?.Invoke(this, System.EventArgs.Empty);
        }

        private readonly List<IParameterAddress> _addedParameterAddresses = new List<IParameterAddress>();
        private readonly List<IParameterAddress> _removedParameterAddresses = new List<IParameterAddress>();

        /// <summary>
        /// Calls made while enabled are dropped. Duplicates are kept, so an address reported twice
        /// appears twice.
        /// </summary>
        internal void AddedParameterAddressesIfDisabled(params IParameterAddress[] parameterAddresses)
        {
            if (IsDisabled)
                _addedParameterAddresses.AddRange(parameterAddresses);
        }

        internal void RemovedParameterAddressesIfDisabled(params IParameterAddress[] parameterAddresses)
        {
            if (IsDisabled)
                _removedParameterAddresses.AddRange(parameterAddresses);
        }

        protected override void Enable()
        {
            Enabled?.Invoke(this,
                new DataEventArgs<(IEnumerable<IParameterAddress>, IEnumerable<IParameterAddress>)>((
                    _removedParameterAddresses,
                    _addedParameterAddresses)));
        }
    }
}
