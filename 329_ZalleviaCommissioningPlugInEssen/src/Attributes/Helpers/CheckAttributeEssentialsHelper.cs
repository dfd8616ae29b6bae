/*
 * Decides, through reflection over RepresentsParameterAttribute, RequiresMethodsAttribute and
 * ManuallyAddedAddressStringsToEssentialForPageAttribute, whether the things a class refers to
 * exist in a set of data models and are in their highest-priority definition.
 * HasAllEssentialInformation gives one overall answer for the All level and the manually added
 * addresses. The Check... extension methods return a name and a result for each Single property,
 * each method-requiring property and each group. When a target instance is given, property values
 * are judged by CheckIfEssentialPropertyIsAvailable; without one, address strings are resolved
 * through the private lookup helpers against each data model. GetAllEssentialAddressStrings
 * collects the address strings these attributes name, and the class holds no state, so calls can
 * come in any order.
 */
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Helpers;
using Zallevia.Parameter.ViewModels;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers
{
    public static class CheckAttributeEssentialsHelper
    {
        /// <summary>
        /// Returns null when no data model is given, so callers can pass each model of a collection
        /// without checking it first; the lookup itself, including what its boolean argument
        /// selects, belongs to IDataModel.
        /// </summary>
        private static IParameter? GetParameter(IDataModel? dataModel, string addressString)
        {
            if (dataModel == null)
                return null;

            return dataModel.GetParameter(addressString, true);
        }

        /// <summary>
        /// Same null guard as GetParameter, but asks for every parameter matched by the address,
        /// which callers treat as the elements of an array; callers treat an empty list the same as
        /// no match.
        /// </summary>
        private static IReadOnlyList<IParameter>? GetArrayParameters(IDataModel? dataModel, string addressString)
        {
            if (dataModel == null)
                return null;

            return dataModel.GetParameters(addressString, true);
        }

        private static IMethodDefinition? GetMethodDefinition(IDataModel? dataModel, string addressString)
        {
            if (dataModel == null)
                return null;

            var methodDefinitions = dataModel.GetMethodDefinitions(true);
            if (methodDefinitions == null)
                return null;

            // Compares each definition's address text with the address string through
            // object.Equals, which for two strings is an ordinal value comparison; a definition
            // without an address yields null and so never matches a non-null address string. The
            // first match in the model's order wins, and null comes back when the model, its
            // definition list or a match is missing.
            return methodDefinitions.FirstOrDefault(x => Equals(x.Address?.ToString(), addressString));
        }

        /// <summary>
        /// Works like GetMethodDefinition but over diagnosis definitions, whose getter takes no
        /// argument here.
        /// </summary>
        private static IDiagnosisDefinition? GetDiagnosisDefinition(IDataModel? dataModel, string addressString)
        {
            if (dataModel == null)
                return null;

            var diagnosisDefinitions = dataModel.GetDiagnosisDefinitions();
            if (diagnosisDefinitions == null)
                return null;

            return diagnosisDefinitions.FirstOrDefault(x => Equals(x.Address?.ToString(), addressString));
        }

        /// <summary>
        /// Returns true only if every property marked EssentialType.All and every address listed in
        /// the type's ManuallyAddedAddressStringsToEssentialForPageAttribute passes, and the first
        /// failure returns false at once. A null data model collection returns false, and so does a
        /// target whose runtime type is not exactly type, a subclass included. The callback, if not
        /// null, receives each parameter read from a target property together with
        /// EssentialType.All and no group.
        /// </summary>
        public static bool HasAllEssentialInformation(
            Type type,
            object? target,
            IReadOnlyCollection<IDataModel> dataModels,
            Func<IParameter, EssentialType, string?, bool> additionalParameterChecks)
        {

            if (dataModels == null)
                return false;

            if (target != null && target.GetType() != type)
                return false;

            // Uses the public properties of type itself, not a StaticClassAnalysis as the
            // extension methods below do; with no target, a null type gives no properties and also
            // skips the type attribute step further down, so the result is then true.
            foreach (PropertyInfo propertyInfo in type?.GetProperties() ?? Array.Empty<PropertyInfo>())
            {
                if (propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() is RepresentsParameterAttribute representsParameter)
                {
                    // With a target, only the property's current value is judged, and the data
                    // models are not consulted for this property.
                    if (target != null)
                    {
                        if (representsParameter != null
                            && representsParameter.EssentialType == EssentialType.All
                            && !CheckIfEssentialPropertyIsAvailable(target, propertyInfo, additionalParameterChecks, representsParameter.EssentialType))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (representsParameter != null &&  representsParameter.EssentialType == EssentialType.All)
                        {
                            IParameter? parameter = null;
                            IReadOnlyList<IParameter>? arrayParameters = null;

                            // Without a target, the address string is looked up in every data
                            // model in turn: parameter keeps the latest non-null single match and
                            // arrayParameters the latest non-empty array. Each carried value is
                            // checked again after every model, so a match flagged as not in the
                            // highest-priority definition in any model fails the whole check.
                            foreach (IDataModel dataModel in dataModels)
                            {
                                parameter = GetParameter(dataModel, representsParameter.AddressString) ?? parameter;
                                if (parameter != null && parameter.IsNotInHighestPriorityDefinition)
                                {
                                    return false;
                                }

                                IReadOnlyList<IParameter>? foundArrayParameters = GetArrayParameters(dataModel, representsParameter.AddressString);
                                if (foundArrayParameters != null && foundArrayParameters.Any())
                                    arrayParameters = foundArrayParameters;
                                if (arrayParameters != null)
                                {
                                    if (arrayParameters.Any(x => x.IsNotInHighestPriorityDefinition))
                                    {
                                        return false;
                                    }
                                }
                            }

                            // A hit from any data model is kept rather than overwritten, so
                            // presence in an earlier model satisfies this check.
                            if (parameter == null)
                            {
                                // Passes when either a single parameter or a non-empty array was
                                // found in at least one model; for example, an address that only
                                // resolves to three array elements in the second model passes,
                                // provided none of them is flagged.
                                if (arrayParameters == null)
                                {
                                    return false;
                                }
                                else
                                {
                                    if (!arrayParameters.Any())
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
       


          // Addresses listed on the type attribute are checked with or without a target, always
          // against the data models; a null type or a missing attribute skips this step.
          var  ManuallyAddedAddressStringsToEssentialForPage = type?.GetCustomAttributes(typeof(ManuallyAddedAddressStringsToEssentialForPageAttribute), true).FirstOrDefault() as ManuallyAddedAddressStringsToEssentialForPageAttribute;
            if (ManuallyAddedAddressStringsToEssentialForPage != null)
            {
                foreach (string manuallyAddedAddressString in ManuallyAddedAddressStringsToEssentialForPage.AddressStrings)
                {
                    IParameter? parameter = null;
                    IReadOnlyList<IParameter>? arrayParameters = null;
                    IMethodDefinition? methodDefinition = null;
                    IDiagnosisDefinition? diagnosisDefinition = null;

                    // As in the attribute loop above, a hit from any data model is kept rather
                    // than overwritten. The address counts as present if any model has it as a
                    // parameter, array, method or diagnosis.
                    foreach (IDataModel dataModel in dataModels)
                    {
                        IParameter? paramToEvaluate = GetParameter(dataModel, manuallyAddedAddressString);
                        if (paramToEvaluate != null)
                        {
                            if (paramToEvaluate.IsNotInHighestPriorityDefinition)
                            {
                                return false;
                            }

                            parameter = paramToEvaluate;
                        }

                        IReadOnlyList<IParameter>? arrayParamsToEvaluate = GetArrayParameters(dataModel, manuallyAddedAddressString);
                        if (arrayParamsToEvaluate != null && arrayParamsToEvaluate.Any())
                        {
                            if (arrayParamsToEvaluate.Any(x => x.IsNotInHighestPriorityDefinition))
                            {
                                return false;
                            }
                            arrayParameters = arrayParamsToEvaluate;
                        }

                        IMethodDefinition? methodDefinitionToEvaluate = GetMethodDefinition(dataModel, manuallyAddedAddressString);
                        if (methodDefinitionToEvaluate != null)
                        {
                            if (methodDefinitionToEvaluate.IsNotInHighestPriorityDefinition(dataModel))
                            {
                                return false;
                            }
                            methodDefinition = methodDefinitionToEvaluate;
                        }
                        IDiagnosisDefinition? diagnosisDefinitionToEvaluate = GetDiagnosisDefinition(dataModel, manuallyAddedAddressString);
                        if (diagnosisDefinitionToEvaluate != null)
                        {
                            if (diagnosisDefinitionToEvaluate.IsNotInHighestPriorityDefinition(dataModel))
                            {
                                return false;
                            }
                            diagnosisDefinition = diagnosisDefinitionToEvaluate;
                        }
                    }
                    // The address fails only when no model produced any of the four kinds; for
                    // example, an address known only as a diagnosis definition in one model still
                    // passes.
                    if (parameter == null)
                    {
                        if (arrayParameters == null || !arrayParameters.Any())
                        {
                            if (methodDefinition == null && diagnosisDefinition == null)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// Returns one entry per property whose RepresentsParameterAttribute has
        /// EssentialType.Single, in the order StaticClassAnalysis lists the properties, pairing the
        /// property name with the result of judging its current value on target. Returns null, not
        /// an empty sequence, when target or the property list is null, so callers must check for
        /// null. Data models are not consulted, and the presence rules are those of
        /// CheckIfEssentialPropertyIsAvailable.
        /// </summary>
        public static IEnumerable<(string propertyName, bool result)> CheckForSingleEssentialsParameters(
           this object? target,
           StaticClassAnalysis? staticClassAnalysis,
           Func<IParameter, EssentialType, string?, bool> additionalParameterChecks)
        {
            var allPropertyInfos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();

            if (allPropertyInfos == null || target == null)
                return null;


            // Only the first RepresentsParameterAttribute of a property counts, as everywhere in
            // this class; properties without one give a null EssentialType and are filtered out.
            var representsParameterProperties = allPropertyInfos.Where(x => x != null && (x.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute)?.EssentialType == EssentialType.Single);
            var results = new List<(string propertyName, bool result)>();
            foreach (PropertyInfo representsParameterProperty in representsParameterProperties)
            {
                results.Add((representsParameterProperty.Name, CheckIfEssentialPropertyIsAvailable(target, representsParameterProperty, additionalParameterChecks, EssentialType.Single)));
            }

            return results;
        }

        /// <summary>
        /// Returns one entry per property carrying a RequiresMethodsAttribute, true only if every
        /// method the attribute names is found and not flagged as outside the highest-priority
        /// definition. Returns null when target, the property list or the data model collection is
        /// null. A failure does not stop the loops: result is cleared once, and the remaining
        /// addresses are still looked up.
        /// </summary>
        public static IEnumerable<(string propertyName, bool result)> CheckForSingleEssentialsMethodsDefinitons(
            this object? target,
            StaticClassAnalysis? staticClassAnalysis,
            IReadOnlyCollection<IDataModel> dataModels)
        {
            var allPropertyInfos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();

            if (allPropertyInfos == null || target == null || dataModels == null)
                return null;

            var requiresMethodProperties = allPropertyInfos.Where(x => x != null && x.GetCustomAttributes(typeof(RequiresMethodsAttribute), true).Any());
            var results = new List<(string propertyName, bool result)>();
            foreach (PropertyInfo requiresMethodProperty in requiresMethodProperties)
            {
                RequiresMethodsAttribute? requiresMethodAttribute = requiresMethodProperty.GetCustomAttributes(typeof(RequiresMethodsAttribute), true).FirstOrDefault() as RequiresMethodsAttribute;
                if (requiresMethodAttribute != null)
                {
                    bool result = true;
                    // StringAddresses treats Values as method address strings, while
                    // AddressProperties treats them as names of properties whose values hold
                    // IMethodAddress objects; any other Type value leaves result true.
                    if (requiresMethodAttribute.Type == RequiresMethodsAttributeType.StringAddresses)
                    {
                        foreach (string address in requiresMethodAttribute.Values)
                        {
                            IMethodDefinition? method = null;

                            // Data models are searched in collection order, and the first one that
                            // knows the address decides: if that model flags the method, the
                            // address fails, and later models are not asked. For example, with
                            // models A and B, a method found unflagged in A passes even if B would
                            // flag it, while one found only in B is judged against B.
                            foreach (var dataModel in dataModels)
                            {
                                method = GetMethodDefinition(dataModel, address);
                                if (method != null)
                                {
                                    if (method.IsNotInHighestPriorityDefinition(dataModel))
                                    {
                                        result = false;
                                    }
                                    break;
                                }
                            }
                            // method is null here only when no model knew the address, which
                            // includes an empty data model collection.
                            if (method == null)
                            {
                                result = false;
                            }
                        }
                    }
                    else if (requiresMethodAttribute.Type == RequiresMethodsAttributeType.AddressProperties)
                    {
                        foreach (string propertyName in requiresMethodAttribute.Values)
                        {
                            // Every property in the analysed list with the given name is read from
                            // target; a name that matches no property, or a value that is neither
                            // a collection of IMethodAddress nor a single one, adds nothing and so
                            // leaves result unchanged.
                            foreach (PropertyInfo checkProperty in allPropertyInfos)
                            {
                                if (Equals(checkProperty?.Name, propertyName))
                                {
                                    object? propertyValue = checkProperty?.GetValue(target);
                                    // A collection is tried first, and a single address is wrapped
                                    // in a one-element list so both cases share the loop below; an
                                    // empty collection checks nothing and passes.
                                    IEnumerable<IMethodAddress>? addresses = propertyValue as IEnumerable<IMethodAddress>;
                                    if (addresses == null)
                                    {
                                        IMethodAddress? singleAddress = propertyValue as IMethodAddress;
                                        if (singleAddress != null)
                                        {
                                            addresses = new List<IMethodAddress>() { singleAddress };
                                        }
                                    }

                                    if (addresses != null)
                                    {
                                        foreach (var address in addresses)
                                        {
                                            IMethodDefinition? method = null;

                                            // Same first-model-decides rule as for string
                                            // addresses, but the model resolves the address object
                                            // through GetMethodDefinition instead of this class
                                            // comparing address text.
                                            foreach (var dataModel in dataModels)
                                            {
                                                method = dataModel.GetMethodDefinition(address, true);
                                                if (method != null)
                                                {
                                                    if (method.IsNotInHighestPriorityDefinition(dataModel))
                                                    {
                                                        result = false;
                                                    }
                                                    break;
                                                }
                                            }
                                            if (method == null)
                                            {
                                                result = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    results.Add((requiresMethodProperty.Name, result));
                }
            }

            return results;
        }

        /// <summary>
        /// Returns one entry per distinct group name found among EssentialType.Group attributes,
        /// with the group name in the propertyName slot. A group passes only if every property of
        /// target in that group passes CheckIfEssentialPropertyIsAvailable, with the group name
        /// handed to the callback. Returns null when target or the property list is null.
        /// </summary>
        public static IEnumerable<(string propertyName, bool result)> CheckForGroupEssentials(
           this object? target,
           StaticClassAnalysis? staticClassAnalysis,
           Func<IParameter, EssentialType, string?, bool> additionalParameterChecks)
        {
            var allPropertyInfos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();

            if (allPropertyInfos == null || target == null)
                return null;

            // Group names come from the StaticClassAnalysis property list, but the members of each
            // group are looked up below among the public properties of target's runtime type, so a
            // group with no matching public property there passes with true. A null group name is
            // kept as one distinct entry and matches properties whose group is also null.
            var distinctGroups = allPropertyInfos.Select(x => x != null ? (x.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute) : null).Where(x => x != null && x.EssentialType == EssentialType.Group).Select(x => x.Group).Distinct().ToList();
            var results = new List<(string propertyName, bool result)>();

            foreach (var group in distinctGroups)
            {
                var groupName = group;

                bool result = true;
                foreach (var property in target.GetType().GetProperties())
                {
                    var representsParameter = property.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute;
                    if (representsParameter != null
                        && representsParameter.EssentialType == EssentialType.Group
                        && representsParameter.Group == groupName)
                    {
                        // The first failing property settles the group as false, so the loop stops
                        // there and later properties of the group are not read.
                        if (!CheckIfEssentialPropertyIsAvailable(target, property, additionalParameterChecks, EssentialType.Group, group))
                        {
                            result = false;
                            break;
                        }
                    }
                }
                results.Add((groupName, result));

            }
           

            return results;
        }

        /// <summary>
        /// Judges a property value by its runtime kind, tested in this order, so a value matching
        /// several kinds is judged by the first. A ParameterWrapper fails if it wraps no parameter,
        /// if that parameter is flagged as not in the highest-priority definition, or if the
        /// callback rejects it. A bare IParameter fails on the flag or the callback. An
        /// IParameterValueContainer or ParameterArrayWrapper is checked only for the flag, without
        /// the callback, and any other value passes unless it is null; a null callback skips that
        /// check.
        /// </summary>
        private static bool CheckIfEssentialPropertyIsAvailable(object target, PropertyInfo propertyInfo, Func<IParameter, EssentialType, string?, bool> additionalParameterChecks, EssentialType essentialType, string? essentialGroup = null)
        {
            bool result = true;

            var value = propertyInfo.GetValue(target);
            if (value is ParameterWrapper parameterWrapper)
            {
                var param = parameterWrapper.Parameter;
                if (param == null
                    || param.IsNotInHighestPriorityDefinition
                    || (additionalParameterChecks != null && !additionalParameterChecks(param, essentialType, essentialGroup)))
                {
                    result = false;
                }
            }
            else
            {
                if (value is IParameter parameter)
                {
                    if (parameter.IsNotInHighestPriorityDefinition
                        || (additionalParameterChecks != null && !additionalParameterChecks(parameter, essentialType, essentialGroup)))
                    {
                        return false;
                    }
                }
                else
                {
                    if (value is IParameterValueContainer parameterValueContainer)
                    {
                        if (parameterValueContainer.IsNotInHighestPriorityDefinition)
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        if (value is ParameterArrayWrapper parameterArray)
                        {
                            // An array with null or no items, or with items that are not
                            // ParameterWrapper, passes; only flagged wrapper items make it fail.
                            if (parameterArray.Items?.OfType<ParameterWrapper>()?.Any(x => x.IsNotInHighestPriorityDefinition) == true)
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            // A null value matches none of the type tests above, so an unset
                            // property fails whatever its declared type.
                            if (value == null)
                            {
                                result = false;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Collects the address strings named by every RepresentsParameterAttribute, whatever its
        /// EssentialType, plus those listed on the type attribute, with duplicates removed. Returns
        /// null when the property list is null or a target of a different runtime type is given.
        /// </summary>
        public static IEnumerable<string> GetAllEssentialAddressStrings(this Type type, object? target, StaticClassAnalysis? staticClassAnalysis)
        {
            var allPropertyInfos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();

            if (allPropertyInfos == null || (target != null && target.GetType() != type))
                return null;

            // Address properties are read from an instance, so without a target one is created
            // with Activator.CreateInstance, which needs a public parameterless constructor and
            // throws otherwise.
            if (target == null)
                target = Activator.CreateInstance(type);
            

            List<string> result = new List<string>();

            foreach (PropertyInfo propertyInfo in allPropertyInfos)
            {
                object? customAttribute = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault();

                if (customAttribute is RepresentsParameterAttribute representsParameter)
                {
                    // With StringAddresses the attribute's AddressString is itself the address;
                    // with AddressProperties it is the name of a property whose value on the
                    // instance supplies the address.
                    if (representsParameter.AttributeAddressType == RequiresMethodsAttributeType.StringAddresses)
                    {
                        result.Add(representsParameter.AddressString);
                    }
                    else if (representsParameter.AttributeAddressType == RequiresMethodsAttributeType.AddressProperties)
                    {
                        // staticClassAnalysis is not null here, since the property list came from
                        // it. Among the expanded properties, the first one with the given name
                        // whose value is an IParameterAddress supplies the address through its
                        // ToString, and if none does, nothing is added for this attribute.
                        var allAddressPropertyInfos = staticClassAnalysis.GetAllHirachicallyExpandedPropertyInfos();
                        if (allAddressPropertyInfos != null)
                        {
                            foreach (var addressPropertyInfo in allAddressPropertyInfos)
                            {
                                if (Equals(addressPropertyInfo?.Name, representsParameter.AddressString))
                                {
                                    var paramAddress = addressPropertyInfo?.GetValue(target) as IParameterAddress;
                                    if (paramAddress != null)
                                    {
                                        result.Add(paramAddress.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Manually listed addresses are appended as they stand, without any lookup in data
            // models; Distinct then drops any that repeat an address already collected, comparing
            // strings by value.
            var fallbackeAttribute = type.GetCustomAttributes(typeof(ManuallyAddedAddressStringsToEssentialForPageAttribute), true).FirstOrDefault() as ManuallyAddedAddressStringsToEssentialForPageAttribute;
            if (fallbackeAttribute != null)
            {
                result.AddRange(fallbackeAttribute.AddressStrings);
            }

            return result.Distinct().ToList();
        }       
    }
}
