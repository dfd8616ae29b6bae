/*
 * Exposes a dynamic parameter creator definition to the UI as flat read-only properties. Most
 * members pass straight through to the wrapped definition. The default, minimum and maximum values
 * are looked up among two separate additional attribute lists, one for the address appendix and
 * one for the parameter value.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    /// <inheritdoc cref="PropertyDefinitionWrapper" />
    public class DynamicParameterCreatorDefinitionWrapper : PropertyDefinitionWrapper
    {
        /// <summary>
        /// Same object that was given to the base constructor, kept under its specific interface
        /// for the pass-through members.
        /// </summary>
        private readonly IDynamicParameterCreatorDefinition _definition;

        public DynamicParameterCreatorDefinitionWrapper(Guid? highestPriorityId, IDynamicParameterCreatorDefinition definition) : base(highestPriorityId, definition)
        {
            _definition = definition;
        }

        public IDataTypeDefinition  AddressAppendixDataTypeDefinition => _definition.AddressAppendixDataTypeDefinition;
        public LocalizedString      Name                              => _definition.Name;
        public LocalizedString      Description                       => _definition.Description;
        public IComponentAddress    ComponentAddress                  => _definition.ComponentAddress;
        public IParameterAddress    ParameterBaseAddress              => _definition.ParameterBaseAddress;
        public bool                 IsExecutable                      => _definition.IsExecutable;
        public IDataTypeDefinition  ParameterValueDataTypeDefinition  => _definition.ParameterValueDataTypeDefinition;
        public bool                 IsParameterReadable               => _definition.IsParameterReadable;
        public bool                 IsParameterWritable               => _definition.IsParameterWritable;
        /// <summary>
        /// Takes the first default-value attribute in the appendix attribute list. Null when the
        /// list is null or holds no such attribute, and each read scans the list again.
        /// </summary>
        public object               AddressAppendixDefaultValue       => _definition.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue;
        /// <summary>
        /// Same lookup as the appendix default, but on the parameter value attributes.
        /// </summary>
        public object               ParameterDefaultValue             => _definition.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue;
        /// <summary>
        /// Minimum and maximum both come from the first scalar-limits attribute. An appendix
        /// carrying two limit attributes therefore uses only the first one for both bounds.
        /// </summary>
        public object               AddressAppendixMinimumValue       => _definition.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MinimumValue;
        /// <summary>
        /// Parameter limits are read from the parameter value attributes, independent of the
        /// appendix limits. The result is an untyped object, null when no limits attribute exists.
        /// </summary>
        public object               ParameterMinimumValue             => _definition.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MinimumValue;
        public object               AddressAppendixMaximumValue       => _definition.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MaximumValue;
        public object               ParameterMaximumValue             => _definition.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MaximumValue;
    }
}
