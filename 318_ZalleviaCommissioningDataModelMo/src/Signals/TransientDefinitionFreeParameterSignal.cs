/*
 * Presents a parameter that has no parameter definition as a signal, built the same way as
 * ParameterSignal. The base receives its address, name and description, and the safety flag is
 * always false. Value, unit, type and additional attributes are read from the parameter itself on
 * each access. The private setter, first called by the constructor, subscribes to the parameter's
 * PropertyChanged, and the handler re-raises each known change under this signal's property name;
 * DisposeManaged clears the parameter to unsubscribe. It implements IValueSignal only, not
 * IParameterSignal.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Signals
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
    using Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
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
    [DebuggerDisplay("<TransientDefinitionFreeParameterSignal> {" + nameof(Address) + "}, {" + nameof(Name) + "}")]
    public class TransientDefinitionFreeParameterSignal : SignalBase, IValueSignal
    {
        #region Fields

        /// <summary>
        /// Backing field of TransientDefinitionFreeParameter, written only by its setter, so the
        /// attached handler always sits on the instance held here.
        /// </summary>
        private ITransientDefinitionFreeParameter _transientDefinitionFreeParameter;

        #endregion
        #region Constructors

        // As the one of ParameterSignal: a signal of a parameter that has no definition, named and addressed as the
        // parameter.
        public TransientDefinitionFreeParameterSignal(IDataModel dataModel, ITransientDefinitionFreeParameter transientDefinitionFreeParameter, string signalCategory = null)
            : base(dataModel, transientDefinitionFreeParameter?.ParameterAddress, transientDefinitionFreeParameter?.Name?.Value, transientDefinitionFreeParameter?.Description?.Value, signalCategory, false)
        {
            // Going through the property subscribes to the parameter and raises the first
            // notifications; with a null parameter the setter returns at once because the field is
            // already null, so nothing is subscribed or raised.
            TransientDefinitionFreeParameter = transientDefinitionFreeParameter;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ITransientDefinitionFreeParameter TransientDefinitionFreeParameter
        {
            get => _transientDefinitionFreeParameter;
            private set
            {
                // The same instance, including null over null, returns early, so the handler
                // cannot be attached twice and no notification is repeated.
                if (ReferenceEquals(_transientDefinitionFreeParameter, value))
                {
                    return;
                }

                // Detaching the old parameter first stops its changes from reaching this signal
                // after the swap.
                if (_transientDefinitionFreeParameter != null)
                {
                    _transientDefinitionFreeParameter.PropertyChanged -=
                        ParameterOnPropertyChanged;
                }

                _transientDefinitionFreeParameter = value;

                if (_transientDefinitionFreeParameter != null)
                {
                    _transientDefinitionFreeParameter.PropertyChanged += ParameterOnPropertyChanged;
                }

                // This is raised whenever the instance changes, including when it is cleared at
                // disposal.
                OnPropertyChanged(nameof(TransientDefinitionFreeParameter));
                // Sending an empty property name makes listeners reread every forwarded value from
                // the new parameter; nothing is sent when it is cleared.
                if (_transientDefinitionFreeParameter != null)
                {
                    ParameterOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <inheritdoc />
        public Type ValueType => TransientDefinitionFreeParameter.ValueType;

        /// <inheritdoc />
        public object ObjectValue => TransientDefinitionFreeParameter.ObjectValue;

        /// <inheritdoc />
        public string BindableValueText => TransientDefinitionFreeParameter.BindableValueText;

        /// <inheritdoc />
        public string Unit => TransientDefinitionFreeParameter.Unit;

        /// <inheritdoc />
        public string DataTypeText => TransientDefinitionFreeParameter.DataTypeDefinition.Name.Value;

        /// <inheritdoc />
        public IUnitConverter UnitConverter => TransientDefinitionFreeParameter.UnitConverter;

        /// <inheritdoc />
        public IPhysicalUnitDefinition SelectedPhysicalUnitDefinition =>
            TransientDefinitionFreeParameter.SelectedPhysicalUnitDefinition;

        /// <inheritdoc />
        public IDataTypeDefinition DataTypeDefinition => TransientDefinitionFreeParameter.DataTypeDefinition;

        /// <inheritdoc />
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes =>
            TransientDefinitionFreeParameter.AdditionalPropertyDefinitionAttributes;

        #endregion
        #region Methods

        /// <summary>
        /// Translates a change on the parameter into the matching change on this signal; each
        /// branch raises its notification and returns, and names that match none of the branches
        /// are not relayed.
        /// </summary>
        private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Null or empty means every property changed and is forwarded as empty, which is also
            // how the setter announces a new parameter.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                // All properties changed
                OnPropertyChanged(string.Empty);
                return;
            }

            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.BindableValueText))
            {
                OnPropertyChanged(nameof(BindableValueText));
                return;
            }

            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.ObjectValue))
            {
                OnPropertyChanged(nameof(ObjectValue));
                return;
            }

            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.Unit))
            {
                OnPropertyChanged(nameof(Unit));
                return;
            }

            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.ValueType))
            {
                OnPropertyChanged(nameof(ValueType));
                return;
            }

            // DataTypeText derives from DataTypeDefinition.Name.Value, so one change on the
            // parameter raises two signal notifications.
            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.DataTypeDefinition))
            {
                OnPropertyChanged(nameof(DataTypeText));
                OnPropertyChanged(nameof(DataTypeDefinition));
                return;
            }

            if (e.PropertyName == nameof(TransientDefinitionFreeParameter.UnitConverter))
            {
                OnPropertyChanged(nameof(UnitConverter));
                return;
            }

            // The last branch needs no return, since nothing follows it.
            if (e.PropertyName ==
                nameof(TransientDefinitionFreeParameter.SelectedPhysicalUnitDefinition))
            {
                OnPropertyChanged(nameof(SelectedPhysicalUnitDefinition));
            }
        }

        /// <inheritdoc />
        public override bool ContainsText(string searchText)
        {
            // Searches the parameter itself instead of the base fields, so SignalBase's matching
            // on name, description, address and category is not used.
            return TransientDefinitionFreeParameter.ContainsText(searchText, false);
        }

        /// <inheritdoc />
        public TTarget GetAs<TTarget>()
        {
            // Typed reads are passed to the parameter unchanged.
            return TransientDefinitionFreeParameter.GetAs<TTarget>();
        }

        /// <inheritdoc />
        public TTarget GetAsWithOffset<TTarget>()
        {
            return TransientDefinitionFreeParameter.GetAsWithOffset<TTarget>();
        }

        /// <inheritdoc />
        public string GetObjectValueAsBitString()
        {
            // Returns null rather than reading the parameter once it has been cleared, as after
            // disposal.
            return TransientDefinitionFreeParameter?.GetObjectValueAsBitString();
        }

        /// <inheritdoc />
        public IEnumerable<IParameterBitDefinition> GetBitDefinitions()
        {
            return TransientDefinitionFreeParameter?.GetBitDefinitions();
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            // Base disposal runs before the parameter is detached.
            base.DisposeManaged();

            // Going through the setter detaches the event handler and raises a final
            // change of the parameter property.
            TransientDefinitionFreeParameter = null;
        }

        #endregion
    }
}
