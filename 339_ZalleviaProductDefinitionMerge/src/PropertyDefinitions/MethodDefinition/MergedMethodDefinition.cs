/*
 * Merges several product-definition variants of one method into a single read-only method
 * definition. The constructor takes the address, component address and block-transfer flag from
 * the first variant, and merges names, descriptions and component paths from all variants into
 * localized strings. Arguments, return values and extra attributes are paired with their product
 * definition id and merged through the supplied provider. ContainsText matches a wildcard search
 * against the merged data, and HasConflict reports equal parameters whose data types differ
 * between variants.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Merge.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.MethodDefinition
{
    internal class MergedMethodDefinition : MergedPropertyDefinition, IMethodDefinition
    {
        public MergedMethodDefinition(IEnumerable<MergeablePropertyDefinition> mergeableMethodDefinitions, MergedObjectProvider mergedObjectProvider) : base(mergeableMethodDefinitions)
        {
            // The order of this list matters: its first entry supplies every single-valued field
            // below, and an empty input makes First throw.
            var methodDefinitions = PropertyDefinitions.ToList();

            // The as cast yields null for an entry that is not an IMethodDefinition, so every
            // entry is expected to be one.
            var methodDefinitionList = methodDefinitions.Select(x => x.PropertyDefinition as IMethodDefinition).ToList();
            // Later variants' Address and SupportsBlockTransfer values are ignored even if they
            // differ.
            var methodDefinition = methodDefinitionList.First();

            this.Address = methodDefinition.Address;
            // The component path of every variant is merged into one localized string and wrapped
            // around the first variant's component address.
            this.ComponentAddress = new MergedComponentAddress(methodDefinition.ComponentAddress, MergeLocalizedString(methodDefinitionList.Select(x => x.ComponentAddress.GetPath())));
            this.SupportsBlockTransfer = methodDefinition.SupportsBlockTransfer;
            this.Name = MergeLocalizedString(methodDefinitionList.Select(x => x.Name));
            this.Description = MergeLocalizedString(methodDefinitionList.Select(x => x.Description));

            // The lookup keys on parameter equality, so a parameter that compares equal in two
            // variants lands in one group holding both product definition ids; the first variant's
            // arguments are passed alongside it.
            var methodParameterLookups = methodDefinitions.SelectMany(x =>
                ((IMethodDefinition)x.PropertyDefinition).Arguments.Select(y => (x.ProductDefinitionId, y))).ToLookup(x => x.y);
            this.Arguments = MergeMethodParameterDefinitions(methodDefinition.Arguments, methodParameterLookups, mergedObjectProvider);

            var methodResultLookups = methodDefinitions.SelectMany(x =>
                ((IMethodDefinition)x.PropertyDefinition).ReturnValues.Select(y => (x.ProductDefinitionId, y))).ToLookup(x => x.y);
            this.ReturnValues = MergeMethodParameterDefinitions(methodDefinition.ReturnValues, methodResultLookups, mergedObjectProvider);

            // A null attribute collection is treated as empty so SelectMany does not throw.
            var additionalPropertyDefinitionAttributes = methodDefinitions.SelectMany(x => (((IMethodDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).Select(y => (x.ProductDefinitionId, y)));
            var mergedAdditionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(additionalPropertyDefinitionAttributes, mergedObjectProvider);
            // ToList runs the merge once here instead of on every enumeration of the property.
            this.AdditionalPropertyDefinitionAttributes = mergedAdditionalPropertyDefinitionAttributes.ToList();
        }

        public IMethodAddress Address { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public IComponentAddress ComponentAddress { get; }
        public bool SupportsBlockTransfer { get; }

        public IEnumerable<IMethodParameterDefinition> Arguments { get; }
        public IEnumerable<IMethodParameterDefinition> ReturnValues { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search string counts as a match for everything.
            if (searchText == null) { return true; }

            // Wildcards become a case-insensitive regex, built anew on each call; the checks below
            // run in order and the first hit returns true.
            var searchRegex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            var componentAddress = ComponentAddress;
            if(componentAddress != null)
            {
                if(searchRegex.IsMatch(componentAddress.GetPath().Value))
                {
                    return true;
                }

                if (searchRegex.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }

            var methodAddress = Address;
            if (methodAddress != null && searchRegex.IsMatch(methodAddress.ToString()))
            {
                return true;
            }

            var name = Name.Value;
            if (name != null && searchRegex.IsMatch(name))
            {
                return true;
            }

            return false;
        }

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            var propertyDefinitions = mergeablePropertyDefinitions.ToList();
            var methodDefinitions = propertyDefinitions.Select(x => x.PropertyDefinition as IMethodDefinition).ToList();

            // Each group holds every variant's parameters that compare equal, each paired with its
            // method definition.
            var uniqueArguments = methodDefinitions.SelectMany(methodDefinition => methodDefinition.Arguments.Select(methodParameterDefinition => (methodParameterDefinition, methodDefinition))).ToLookup(x => x.methodParameterDefinition, x => x);
            if (HaveMethodParametersConflict(uniqueArguments, propertyDefinitions))
            {
                return true;
            }

            var uniqueReturnValues = methodDefinitions.SelectMany(methodDefinition => methodDefinition.ReturnValues.Select(methodParameterDefinition => (methodParameterDefinition, methodDefinition))).ToLookup(x => x.methodParameterDefinition, x => x);
            if (HaveMethodParametersConflict(uniqueReturnValues, propertyDefinitions))
            {
                return true;
            }

            return false;
        }

        private static bool HaveMethodParametersConflict(ILookup<IMethodParameterDefinition, (IMethodParameterDefinition MethodParameterDefinition, IMethodDefinition MethodDefinition)> methodParameterLookup, List<MergeablePropertyDefinition> propertyDefinitions)
        {
            foreach (IGrouping<IMethodParameterDefinition, (IMethodParameterDefinition MethodParameterDefinition, IMethodDefinition MethodDefinition)> uniqueArgumentGrouping in methodParameterLookup)
            {
                // Inside one group the parameters are grouped by data type, and more than one
                // distinct type is a conflict; for example, an argument equal in two variants but
                // typed as integer in one and as text in the other gives two keys, so Count is 2
                // and the method returns true.
                if (uniqueArgumentGrouping.ToLookup(x => x.MethodParameterDefinition.DataTypeDefinition, x => x.MethodParameterDefinition.DataTypeDefinition).Count > 1)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
