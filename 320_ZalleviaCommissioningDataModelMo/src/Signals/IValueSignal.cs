using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals
{
    /// <summary>
    /// A signal that carries a live value together with its type, unit and formatting.
    /// </summary>
    public interface IValueSignal : ISignal, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the .Net-Type of the ObjectValue. 
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Gets the ObjectValue as object from the referred parameter.
        /// </summary>
        object ObjectValue { get; }

        /// <summary>
        /// Gets the string presentation of the value.
        /// </summary>
        string BindableValueText { get; }

        /// <summary>
        /// Gets the unit of the value.
        /// <remarks>If the value has no unit, string.empty is returned</remarks>
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Gets the DataType string of the value.
        /// </summary>
        string DataTypeText { get; }

        /// <summary>
        /// Used with SelectedPhysicalUnitDefinition to show the value in the chosen unit.
        /// </summary>
        IUnitConverter UnitConverter { get; }

        IPhysicalUnitDefinition SelectedPhysicalUnitDefinition { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
        /// <summary>
        /// Converts the raw value to TTarget; the offset variant applies the unit offset as well.
        /// </summary>
        TTarget GetAs<TTarget>();
        TTarget GetAsWithOffset<TTarget>();
        /// <summary>
        /// Renders the value as bits for signals shown in bit format.
        /// </summary>
        string GetObjectValueAsBitString();
        /// <summary>
        /// Names the individual bits that SelectedBitIndexes refers to.
        /// </summary>
        IEnumerable<IParameterBitDefinition> GetBitDefinitions();
    }
}
