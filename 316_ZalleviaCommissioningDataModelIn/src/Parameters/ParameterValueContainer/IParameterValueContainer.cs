using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer
{

    /// <summary>
    /// Full parameter bound to a parameter definition and device address. It adds role handling,
    /// external mappings, the active device value, a prepared value for writing and per-owner
    /// variable enum entries to the base value contract. Because it is disposable, the owner of an
    /// instance must dispose it once it is no longer used. Members taken from the base contract
    /// keep its unit, limit and issue rules. The same owner-keyed pattern as warning possibilities
    /// and additional actions applies to variable enum entries: an owner adds entries and removes
    /// only its own by key. Active value comparison is nullable, so callers have to handle the
    /// state where no comparison result is available.
    /// </summary>
    public interface IParameterValueContainer:IParameterValueBase, IDisposable, IMergeResult, IParameterNameOverride, IParameterDescriptionOverride, IParameterAddressOverride
    {
        /// <summary>
        /// Gets the parameter definition of the parameter.
        /// </summary>
        IParameterDefinition ParameterDefinition { get; }

        /// <summary>
        /// Gets the parameter address that defines the component, the parameter and the Cli of the parameter.
        /// </summary>
        IParameterAddress ParameterAddress { get; }

        /// <summary>
        /// Gets the parameter array address that defines the component, the instance, the parameter and the Cli of the parameter.
        /// </summary>
        IParameterArrayAddress ParameterArrayAddress { get; }

        /// <summary>
        /// Gets the component address that defines the component and the Cli of the parameter.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Defines the storage data id. If this is not greater than 0 it is not stored or should not be stored.
        /// </summary>
        uint DataStorageId { get; }

        /// <summary>
        /// Gets or sets the active role of the parameter.
        /// </summary>
        IRoleDefinition ActiveRole { get; set; }

        /// <summary>
        /// Gets a value indicating whether there is an external mapping or not
        /// </summary>
        bool HasExternalMapping { get; }

        /// <summary>
        /// Gets the external mapping with all parameter mappings of the parameter.
        /// </summary>
        IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings { get; }

        /// <summary>
        /// Gets a value indicating whether the parameter is defined for external sources or not.
        /// </summary>
        bool IsConfigurationForExternalSources { get; }

        /// <summary>
        /// Gets the keys of the external sources, the parameter is defined for.
        /// </summary>
        IEnumerable<string> ConfigurationForExternalSourceKeys { get; }

        /// <summary>
        /// Gets a list of the parameter value containers of the active role mode list.
        /// It also resolves if an active role mode list with list items leads to more than on active parameter value container.
        /// This value is read-only.
        /// </summary>
        IReadOnlyCollection<IParameterValueContainer> ActiveParameterValueContainers { get; }


        /// <summary>
        /// Indicates if the <see cref="IParameterValueContainer.ActiveParameterValue"/> and <see cref="IParameterValueBase.ObjectValue"/> are different from each other.
        /// </summary>
        bool? ActiveValueIsDifferent { get; }

        /// <summary>
        /// Gets the active parameter value as a text.
        /// </summary>
        string ActiveParameterValueText { get; }

        /// <summary>
        /// Gets the active parameter value.
        /// </summary>
        object ObjectActiveParameterValue { get; }

        /// <summary>
        /// Gets the prepared parameter value container. It is the value that is written into the device.
        /// </summary>
        IParameterValueContainer PreparedParameterValueContainer { get; }

        /// <summary>
        /// Returns the shortened value text.
        /// </summary>
        string GetBindableValueShortText();

        /// <summary>
        /// Gets the bindable value text with forced unit.
        /// </summary>
        /// <param name="falsePhysicalUnitDefinition"> The wrong unit to show.</param>
        /// <returns> The value with the false unit.</returns>
        string GetBindableValueTextWithFalseUnitDefinition(IPhysicalUnitDefinition falsePhysicalUnitDefinition);

        /// <summary>
        /// Gets a value indicating whether the original userWritable attribute is changeable or not for the specified role.
        /// </summary>
        /// <param name="role">The role to check the userWritable attribute for.</param>
        /// <returns>False, if not changeable, otherwise true.</returns>
        bool CheckUserWritableForRole(IRoleDefinition role);

        /// <summary>
        /// Must be called when any value of the parameter has been changed. This method won't change any values itself.
        /// If called, the value changed event is triggered.
        /// </summary>
        /// <param name="parameterAddress">The address of the parameter that has been changed.</param>
        void ReferencedParameterValueChanged(IParameterAddress parameterAddress);

        /// <summary>
        /// Sets a flag if the referenced parameter has changed from extern. Must be registered with <see cref="DeregisterValueChanged"/>
        /// </summary>
        void RegisterValueChanged();

        /// <summary>
        /// Sets a flag to stop the functionality of <see cref="RegisterValueChanged"/>. After this is set <see cref="ReferencedParameterValueChanged"/> can be used again.
        /// </summary>
        void DeregisterValueChanged();
        /// <summary>
        /// Registers the <see cref="RegisterValueChangedCallback{TValue}(Action{TValue})"/> method as callback handler for 
        /// incoming messages within the <see cref="ValueChangedHandler"/>.
        /// </summary>
        /// <param name="parameterValueContainer">The parameter to use the callback method for.</param>
        void AddValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer);

        /// <summary>
        /// Removes the <see cref="RegisterValueChangedCallback{TValue}(Action{TValue})"/> method from callback handler for
        /// incoming messages within the <see cref="ValueChangedHandler"/>.
        /// </summary>
        /// <param name="parameterValueContainer">The parameter to remove the callback method from.</param>
        void RemoveValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer);

        /// <summary>
        /// Adds a new entry to the <see cref="EnumDefinition"/> of the parameter value.
        /// </summary>
        /// <param name="owner">The owner, who should get listed in the <see cref="VariableEnum"/>. Not null.</param>
        /// <param name="key">The enum key. If a key was already set, the value will be overwritten. Not null.</param>
        /// <param name="translatedName">The translated name of the enum entry.</param>
        /// <param name="entryIndex">The enum entry index. This value is optional. If the entry am index already exists, the value will be overwritten. If the entry already exists, the value remains unchanged.</param>
        /// <returns>The enum entry.</returns>
        EnumEntry AddVariableEnum(object owner, string key, string translatedName, BigInteger? entryIndex = null);

        /// <summary>
        /// Removes an enum entry from the <see cref="EnumDefinition"/> of the parameter value.
        /// </summary>
        /// <param name="owner">The owner, who should get unlisted in the <see cref="VariableEnum"/>. Not null.</param>
        /// <param name="key">The enum key. Not null.</param>
        void RemoveVariableEnum(object owner, string key);
    }

    /// <summary>
    /// The parameter value container with knowledge about the type of its value.
    /// </summary>
    /// <typeparam name="TType">Defines the type of value.</typeparam>
    // Implemented by ParameterValueContainer<TType>.
    public interface IParameterValueContainer<TType> : IParameterValueContainer, IParameterValueBase<TType>
    {
    }
}
