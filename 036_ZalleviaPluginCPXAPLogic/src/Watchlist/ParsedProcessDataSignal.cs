/*
 * Abstract base for watchlist signals that show one value of a process data channel described by a
 * ParsedProcessDataDefinition. The constructor takes the signal's address and description from the
 * definition, and its name from the caller or else from the definition. It then subscribes to the
 * channel's PropertyChanged event and turns that event into a BindableValueText change
 * notification. Values, value type and data type text are read from the channel on every access,
 * so a subclass mostly supplies BindableValueText and may override the unit, value or data type.
 * DisposeManaged removes the subscription and drops the channel.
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
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public abstract class ParsedProcessDataSignal : SignalBase, IValueSignal
    {
        public abstract string BindableValueText { get; }

        protected ParsedProcessDataSignal(IDataModel dataModel, IProcessDataChannel channel, ParsedProcessDataDefinition definition,
                                          String signalCategory, String name = null)
            : base(dataModel, definition.Address, name ?? definition.Name, definition.Description, signalCategory, false)
        {
            Channel = channel;
            Channel.PropertyChanged += Channel_PropertyChanged;
        }

        protected IProcessDataChannel Channel { get; private set; }

        /// <summary>
        /// Delegates to the channel's GetValueInAs with the same target type; virtual so a subclass
        /// can convert differently.
        /// </summary>
        public virtual TTarget GetAs<TTarget>()
        {
            return Channel.GetValueInAs<TTarget>();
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
        /// Returns the display text rather than a bit-by-bit rendering, so it follows whatever a
        /// subclass puts into BindableValueText.
        /// </summary>
        public string GetObjectValueAsBitString()
        {
            return BindableValueText;
        }

        /// <summary>
        /// Derived from DataTypeDefinition, so a subclass that overrides that property also changes
        /// ValueType and DataTypeText.
        /// </summary>
        public Type ValueType
        {
            get { return DataTypeDefinition.Type; }
        }

        public virtual object ObjectValue
        {
            get { return Channel.ValueIn; }
        }
        /// <summary>
        /// SelectedPhysicalUnitDefinition always returns null in this class, so Unit is null unless
        /// a subclass overrides it, as ProcessQualitySignal does.
        /// </summary>
        public virtual String Unit
        {
            get
            {
                var unitDefinition = SelectedPhysicalUnitDefinition;
                return unitDefinition == null ? null : unitDefinition.Symbol.Value;
            }
        }

        public String DataTypeText {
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

        public virtual IDataTypeDefinition DataTypeDefinition
        {
            get { return Channel.ChannelDefinition.ChannelDataType; }
        }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes
        {
            get { return ImmutableList<IPropertyDefinitionAttribute>.Empty; }
        }

        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two names raise the notification; a null or empty property name, or a
            // ValueOut change, does not.
            if (e.PropertyName == "ValueIn" || e.PropertyName == "ForcedValue")
            {
                OnPropertyChanged("BindableValueText");
            }
        }

        /// <summary>
        /// After this runs, Channel is null, so any member that reads it throws. Removing the
        /// handler also stops the channel's event from holding a reference to this signal.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Channel.PropertyChanged -= Channel_PropertyChanged;
            Channel = null;
        }
    }
}
