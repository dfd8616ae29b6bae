/*
 * Describes a callable method on a component. It holds the method address, the component address,
 * a localized name and description, whether block transfer is supported, the argument and
 * return-value parameter definitions, and extra attributes, all stored as given. Equality and
 * hashing both use the pair of method address and component address, so the same method address on
 * two components counts as two distinct definitions. ContainsText searches the addresses, the name
 * and the argument names. A static extension reads the execute roles from the first execute-role
 * restriction attribute found among a method's attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition
{
    /// <summary>
    /// The debugger shows the type name, the method address and the localized name.
    /// </summary>
    [DebuggerDisplay("{nameof(MethodDefinition)} {Address}: {Name}")]
    class MethodDefinition: ObservableBase, IMethodDefinition
    {
        /// <summary>
        /// Stores every argument unchanged; the three sequences are kept by reference and not
        /// copied.
        /// </summary>
        public MethodDefinition(IMethodAddress address,
                                LocalizedString name,
                                LocalizedString description,
                                IComponentAddress componentAddress,
                                bool supportsBlockTransfer,
                                IEnumerable<IMethodParameterDefinition> arguments,
                                IEnumerable<IMethodParameterDefinition> returnValues,
                                IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions)
        {
            Address = address;
            Name = name;
            Description = description;
            ComponentAddress = componentAddress;
            SupportsBlockTransfer = supportsBlockTransfer;
            Arguments = arguments;
            ReturnValues = returnValues;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitions;
        }

        public IMethodAddress Address { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public IComponentAddress ComponentAddress { get; }
        public bool SupportsBlockTransfer { get; }
        public IEnumerable<IMethodParameterDefinition> Arguments { get; }
        public IEnumerable<IMethodParameterDefinition> ReturnValues { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Uses the same order as the other definitions (component path, component text, method
        /// address, name) and then tries argument names last. A null search text matches
        /// everything.
        /// </summary>
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            if (searchText == null)
            {
                return true;
            }

            var searchpattern = SearchHelper.WildcardToRegex(searchText);
            var exp = new Regex(searchpattern, RegexOptions.IgnoreCase);

            var componentAddress = ComponentAddress;
            if (componentAddress != null)
            {
                // The path value is null-checked before matching, since Regex.IsMatch rejects a
                // null input.
                var address = componentAddress.GetPath().Value;
                if (address != null && exp.IsMatch(address))
                {
                    return true;
                }

                if (exp.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }

            var methodAddress = Address;
            if (methodAddress != null && exp.IsMatch(methodAddress.ToString()))
            {
                return true;
            }

            var name = Name.Value;
            if (name != null && exp.IsMatch(name))
            {
                return true;
            }

            // Arguments may be null, and argument names with a null Value are skipped. For
            // example, a search for "speed" that matches no address or name still returns true if
            // one argument is named "Speed".
            return Arguments is { } && Arguments.Any(argument => argument.Name.Value != null && exp.IsMatch(argument.Name.Value));
        }

        #region IEquatable

        /// <summary>
        /// Both the method address and the component address must be equal, each compared with
        /// object.Equals.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return Equals(Address, (other as IMethodDefinition)?.Address) &&
                   Equals(ComponentAddress, (other as IMethodDefinition)?.ComponentAddress);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, so definitions that are equal also
        /// hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(Address, ComponentAddress);
        }

        #endregion
    }

    public static class MethodDefinitionExtensions
    {
        /// <summary>
        /// Returns null when the method, its attribute list, or any
        /// ExecuteRoleRestrictionDefinitionAttribute is missing. When several such attributes are
        /// present, only the first one's roles are returned.
        /// </summary>
        public static IEnumerable<IRoleDefinition> GetExecuteRoles(this IMethodDefinition methodDefinition)
        {
            return methodDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<
                    ExecuteRoleRestrictionDefinitionAttribute>()
                .FirstOrDefault()?.ExecuteRoles;
        }
    }
}
