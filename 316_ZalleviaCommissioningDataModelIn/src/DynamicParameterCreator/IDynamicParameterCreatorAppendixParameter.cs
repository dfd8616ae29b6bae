/*
 * Defines the extra parameter that an IDynamicParameterCreator exposes as AppendixParameter. It
 * adds no value or change handling of its own. Instead it combines the value, additional default,
 * calculation, change notification, data model id, unit override and search contracts. On top of
 * these it adds the creator definition, a component address and a base address. The definition and
 * the base address have the same types as the matching members on IDynamicParameterCreator.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator
{
    /// <summary>
    /// Parameter defined in ProductDefinition <link_parameter link_type="Creator"/> element.
    /// </summary>
    public interface IDynamicParameterCreatorAppendixParameter : IParameterValueBase,
                                                                 IHasAdditionalDefault,
                                                                 ICalculable,
                                                                 INotifyPropertyChanged,
                                                                 IHaveDataModelId,
                                                                 IParameterUnitOverride,
                                                                 ISearchable
    {
        /// <summary>
        /// Get the DynamicParameterCreatorDefinition of the Creator.
        /// </summary>
        IDynamicParameterCreatorDefinition DynamicParameterCreatorDefinition { get; }

        /// <summary>
        /// Component Address of the object.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Has the same type as IDynamicParameterCreator.ParameterBaseAddress, the creator that
        /// exposes this parameter.
        /// </summary>
        IParameterAddress ParameterBaseAddress { get; }
    }
}
