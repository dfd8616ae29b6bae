/*
 * Watchlist signal that mirrors one process data channel directly, taking its address, name and
 * description from the channel's own definition rather than from a parsed definition. The channel
 * is held privately, and values and texts are read from it on each access. Its PropertyChanged
 * events are forwarded as a BindableValueText change so bound views refresh. DisposeManaged
 * detaches the handler and releases the channel, after which the signal must not be read.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    internal class ProcessDataSignal : SignalBase, IValueSignal
    {
        private IProcessDataChannel _channel;

        /// <summary>
        /// The name and description are read through .Value once, at construction, so the channel
        /// definition must be present then, and later changes to these texts are not picked up.
        /// </summary>
        public ProcessDataSignal(IDataModel dataModel,
                                 IProcessDataChannel channel, String category)
            : base(dataModel, channel.ChannelDefinition.ComponentAddress, channel.ChannelDefinition.Name.Value, channel.ChannelDefinition.Description.Value, category, false)
        {
            _channel = channel;
            _channel.PropertyChanged += OnChannelValueChanged;
        }

        public TTarget GetAs<TTarget>()
        {
            throw new NotImplementedException();
        }

        public TTarget GetAsWithOffset<TTarget>()
        {
            throw new NotImplementedException();
        }
        // A process data channel carries no bit definitions (only parameters do).
        public IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition.IParameterBitDefinition> GetBitDefinitions()
        {
            return Enumerable.Empty<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition.IParameterBitDefinition>();
        }

        /// <summary>
        /// Returns the channel's display text rather than a bit string, the same text as
        /// BindableValueText.
        /// </summary>
        public string GetObjectValueAsBitString()
        {
            return BindableValueText;
        }
        public Type ValueType
        {
            get { return DataTypeDefinition.Type; }
        }

        /// <summary>
        /// The boxed input value comes straight from the channel; no unit conversion is applied,
        /// since UnitConverter is null.
        /// </summary>
        public object ObjectValue
        {
            get { return _channel.ValueIn; }
        }

        /// <summary>
        /// The text is formatted by the channel itself; this class only forwards it and announces
        /// its changes.
        /// </summary>
        public String BindableValueText
        {
            get { return _channel.BindableValueText; }
        }

        /// <summary>
        /// Always null, because SelectedPhysicalUnitDefinition returns null and neither property is
        /// virtual.
        /// </summary>
        public String Unit
        {
            get {
                var unitDefinition = SelectedPhysicalUnitDefinition;
                return unitDefinition == null ? null : unitDefinition.Symbol.Value;
            }
        }

        public String DataTypeText
        {
            get { return DataTypeDefinition.Name.Value; }
        }

        public IUnitConverter UnitConverter
        {
            get { return null; }
        }

        public IPhysicalUnitDefinition SelectedPhysicalUnitDefinition
        {
            get { return null; }
        }

        /// <summary>
        /// Source for ValueType and DataTypeText; it reads the channel definition on every call.
        /// </summary>
        public IDataTypeDefinition DataTypeDefinition
        {
            get { return _channel.ChannelDefinition.ChannelDataType; }
        }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes
        {
            get { return ImmutableList<IPropertyDefinitionAttribute>.Empty; }
        }

        private void OnChannelValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // ValueOut is watched as well, unlike in ParsedProcessDataSignal. A null or empty
            // property name means that all properties changed.
            if (String.IsNullOrEmpty(e.PropertyName) ||
                e.PropertyName.Equals("ValueIn") ||
                e.PropertyName.Equals("ValueOut") ||
                e.PropertyName.Equals("ForcedValue")
            )
            {
                OnPropertyChanged("BindableValueText");
            }
        }

        /// <summary>
        /// The base disposal runs first, then the handler is removed and the channel reference is
        /// cleared, so any member that reads _channel throws afterwards.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _channel.PropertyChanged -= OnChannelValueChanged;
            _channel = null;
        }
    }
}
