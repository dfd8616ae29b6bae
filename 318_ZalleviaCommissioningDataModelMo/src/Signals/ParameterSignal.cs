/*
 * Presents a data-model parameter as a signal. SignalBase receives the parameter's address, name
 * and description, and whether its definition marks it as advanced safety. Every value, unit and
 * type property is read from the parameter on each access. The constructor assigns the parameter
 * through the private setter, which subscribes to its PropertyChanged, and
 * ParameterOnPropertyChanged then re-raises each known change under the matching signal property
 * name, so bindings on the signal follow the parameter. DisposeManaged clears the parameter, which
 * unsubscribes, and text search is answered by the parameter definition rather than by the base
 * class fields.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Signals
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using Zallevia.Commissioning.DataModel.Parameters.Parameter;
    using Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Interfaces.Signals;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using ProductDefinition.Interfaces.Addresses;
    using ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
    using ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using ProductDefinition.Interfaces.UnitConverter;

    /// <summary>
    /// This class is a link to a parameter.
    /// </summary>
    [DebuggerDisplay("<ParameterSignal> {" + nameof(Address) + "}, {" + nameof(Name) + "}")]
    public class ParameterSignal : SignalBase, IValueSignal, IParameterSignal
    {
        #region Fields

        /// <summary>
        /// Backing field for Parameter; it is written only by that setter, so the event
        /// subscription always belongs to the instance held here.
        /// </summary>
        private IParameter _parameter;

        #endregion
        #region Constructors

        // A signal of a parameter of the data model, named and addressed as the parameter, in the given signal category
        // (watch list, trace configuration, their serializers); it is a safety signal when the parameter is an advanced
        // safety parameter.
        public ParameterSignal(IDataModel dataModel, IParameter parameter, string signalCategory = null)
            : base(dataModel, parameter?.ParameterAddress, parameter?.Name?.Value, parameter?.Description?.Value, signalCategory,
                parameter?.GetAdvancedSafetyParameterDefinition()?.isAdvancedSafetyParameterDefinition == true)
        {
            // Assigning the property rather than the field subscribes to the parameter and raises
            // the first change notifications; a null parameter makes the setter return at once,
            // since the field is already null, so nothing is subscribed or raised.
            Parameter = parameter;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public IParameter Parameter
        {
            get => _parameter;
            private set
            {
                // Reassigning the same instance, including null over null, returns early, so the
                // handler is never attached twice and no notification is repeated.
                if (ReferenceEquals(_parameter, value))
                {
                    return;
                }

                // The old parameter is detached before the swap, so its later changes no longer
                // reach this signal and its event no longer refers to this signal.
                if (_parameter != null)
                {
                    _parameter.PropertyChanged -= ParameterOnPropertyChanged;
                }

                _parameter = value;

                if (_parameter != null)
                {
                    _parameter.PropertyChanged += ParameterOnPropertyChanged;
                }

                // The change of Parameter itself is raised before the relayed all-properties
                // notice, and it is also raised when the parameter is cleared.
                OnPropertyChanged(nameof(Parameter));
                // An empty property name is relayed as "all properties changed", so bindings
                // refresh every value that is taken from the new parameter; nothing is sent when
                // it is cleared.
                if (_parameter != null)
                {
                    ParameterOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <inheritdoc />
        public Type ValueType => Parameter.ValueType;

        /// <inheritdoc />
        public object ObjectValue => Parameter.ObjectValue;

        /// <inheritdoc />
        public string BindableValueText => Parameter.BindableValueText;

        /// <inheritdoc />
        public string Unit => Parameter.Unit;

        /// <inheritdoc />
        public string DataTypeText => Parameter.DataTypeDefinition.Name.Value;

        /// <inheritdoc />
        public IUnitConverter UnitConverter => Parameter.UnitConverter;

        /// <inheritdoc />
        public IPhysicalUnitDefinition SelectedPhysicalUnitDefinition => Parameter.SelectedPhysicalUnitDefinition;

        /// <inheritdoc />
        public IDataTypeDefinition DataTypeDefinition => Parameter.DataTypeDefinition;

        /// <inheritdoc />
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes => Parameter.ParameterDefinition.AdditionalPropertyDefinitionAttributes;

        #endregion
        #region Methods

        /// <summary>
        /// Maps a parameter property name to the signal property that exposes it and raises that
        /// name; names that match no branch are not relayed, since the signal has no property that
        /// shows them.
        /// </summary>
        private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Null and empty both mean all properties, and both are relayed as empty so listeners
            // reread every signal property.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                // All properties changed
                OnPropertyChanged(string.Empty);
                return;
            }

            if (e.PropertyName == nameof(Parameter.BindableValueText))
            {
                OnPropertyChanged(nameof(BindableValueText));
                return;
            }

            if (e.PropertyName == nameof(Parameter.ObjectValue))
            {
                OnPropertyChanged(nameof(ObjectValue));
                return;
            }

            if (e.PropertyName == nameof(Parameter.Unit))
            {
                OnPropertyChanged(nameof(Unit));
                return;
            }

            if (e.PropertyName == nameof(Parameter.ValueType))
            {
                OnPropertyChanged(nameof(ValueType));
                return;
            }

            // DataTypeText is read through DataTypeDefinition.Name.Value, so a new definition
            // changes both properties; for example, a switch of data type raises DataTypeText and
            // then DataTypeDefinition.
            if (e.PropertyName == nameof(Parameter.DataTypeDefinition))
            {
                OnPropertyChanged(nameof(DataTypeText));
                OnPropertyChanged(nameof(DataTypeDefinition));
                return;
            }

            if (e.PropertyName == nameof(Parameter.UnitConverter))
            {
                OnPropertyChanged(nameof(UnitConverter));
                return;
            }

            if (e.PropertyName == nameof(Parameter.SelectedPhysicalUnitDefinition))
            {
                OnPropertyChanged(nameof(SelectedPhysicalUnitDefinition));
            }
        }

        /// <inheritdoc />
        public override bool ContainsText(string searchText)
        {
            // Only the parameter definition is searched, so the name, description, address and
            // category matching of SignalBase does not apply here.
            return Parameter.ParameterDefinition.ContainsText(searchText, false);
        }

        /// <inheritdoc />
        public TTarget GetAs<TTarget>()
        {
            return Parameter.GetAs<TTarget>();
        }

        /// <inheritdoc />
        public TTarget GetAsWithOffset<TTarget>()
        {
            return Parameter.GetAsWithOffset<TTarget>();
        }

        /// <inheritdoc />
        public string GetObjectValueAsBitString()
        {
            // The null-conditional access makes this return null once the parameter has been
            // cleared, for example after disposal.
            return Parameter?.GetObjectValueAsBitString();
        }

        /// <inheritdoc />
        public IEnumerable<IParameterBitDefinition> GetBitDefinitions()
        {
            return Parameter?.GetBitDefinitions();
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Clearing the parameter goes through the setter, which unsubscribes from it and sends
            // a final change of the parameter property.
            Parameter = null;
        }

        #endregion
    }
}
