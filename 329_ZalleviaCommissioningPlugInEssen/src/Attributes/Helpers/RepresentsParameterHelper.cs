/*
 * Binds properties of a target object that carry RepresentsParameterAttribute to parameters from
 * one or more data models, and later undoes that binding. For each property supplied by the
 * StaticClassAnalysis, GetParametersFromPropertyInfo resolves the attribute's address and returns
 * the first data model that yields parameters for it. The address is either a literal string or
 * the value of another property that holds a parameter address object. InitPropertyParameters
 * stores the raw parameter or a new wrapper chosen by the property's type, registering wrappers
 * with the wrapper manager under one fixed key per target; GetAllPropertyParameters performs the
 * same lookups without assigning anything. CleanupPropertyParameters deregisters that key, then
 * clears the properties and disposes the wrappers it finds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers.Arrays;
using Zallevia.Parameter.ViewModels;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;

public static class RepresentsParameterHelper
{
    /// <summary>
    /// Group key for every wrapper registered for a target; InitPropertyParameters and
    /// CleanupPropertyParameters must use the same key so that deregistration removes what
    /// initialisation added.
    /// </summary>
    private const string BaseItems = "BASEITEMS";

    /// <summary>
    /// Returns null instead of throwing when no data model is given; otherwise whatever the data
    /// model's single-parameter lookup returns for the address string.
    /// </summary>
    private static IParameter GetParameter(IDataModel dataModel, string addressString)
    {
        if (dataModel == null)
        {
            return null;
        }

        return dataModel.GetParameter(addressString);
    }

    /// <summary>
    /// Same null guard as GetParameter, but for an address that may match several parameters.
    /// </summary>
    private static IReadOnlyList<IParameter> GetArrayParameters(IDataModel dataModel, string addressString)
    {
        if (dataModel == null)
        {
            return null;
        }

        return dataModel.GetParameters(addressString);
    }

    public static void InitPropertyParameters(
        object target,
        StaticClassAnalysis staticClassAnalysis,
        IReadOnlyCollection<IDataModel> dataModels,
        IParameterWrapperManager parameterWrapperManager,
        IExternalSourcesResolver externalSourcesResolver
    )
    {
        // The property list comes from the analysis, not from reflecting over target; a null
        // analysis or list ends up in the early return below.
        var infos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();

        // externalSourcesResolver is not checked here and is passed to every wrapper as given.
        if (dataModels == null || infos == null || target == null || parameterWrapperManager == null)
        {
            return;
        }

        foreach (var propertyInfo in infos)
        {
            var (dataModel, parameters) = GetParametersFromPropertyInfo(target, dataModels, staticClassAnalysis, propertyInfo);
            // Both parts are null when the property has no attribute or nothing matched; otherwise
            // the data model is set and the list is non-empty.
            if (dataModel == null && parameters == null)
            {
                continue;
            }

            if (parameters != null && parameters.Any())
            {
                // A raw IParameter property receives only the first match, so extra entries from
                // an array lookup are dropped.
                if (typeof(IParameter).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    propertyInfo.SetValue(target, parameters.FirstOrDefault());
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ParameterWrapper)))
                {
                    var parameterWrapper = new ParameterWrapper(parameters.FirstOrDefault(), externalSourcesResolver);
                    // The wrapper is registered with the manager before it is assigned, all under
                    // the BaseItems key for this target.
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, parameterWrapper);
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableParameterWrapper)))
                {
                    var parameterWrapper = new WritableParameterWrapper(parameters.FirstOrDefault(), externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, parameterWrapper);
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(AlwaysWritableParameterWrapper)))
                {
                    var parameterWrapper = new AlwaysWritableParameterWrapper(parameters.FirstOrDefault(), externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, parameterWrapper);
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ReadableParameterWrapper)))
                {
                    var parameterWrapper = new ReadableParameterWrapper(parameters.FirstOrDefault(), externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, parameterWrapper);
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(LockableParameterWrapper)))
                {
                    var parameterWrapper = new LockableParameterWrapper(parameters.FirstOrDefault(), externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, parameterWrapper);
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ParameterArrayWrapper)))
                {
                    // Array wrappers receive the whole parameter list. Their child items, reached
                    // through ParameterSubGroupViewModel.Items and filtered to the matching
                    // element wrapper type, are registered one by one; the array wrapper itself is
                    // not registered.
                    var parameterWrapper = new ParameterArrayWrapper(parameters, externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, ((ParameterSubGroupViewModel)parameterWrapper).Items.OfType<ParameterWrapper>());
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableParameterArrayWrapper)))
                {
                    var parameterWrapper = new WritableParameterArrayWrapper(parameters, externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, ((ParameterSubGroupViewModel)parameterWrapper).Items.OfType<WritableParameterWrapper>());
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(AlwaysWritableParameterArrayWrapper)))
                {
                    var parameterWrapper = new AlwaysWritableParameterArrayWrapper(parameters, externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, ((ParameterSubGroupViewModel)parameterWrapper).Items.OfType<AlwaysWritableParameterWrapper>());
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ReadableParameterArrayWrapper)))
                {
                    var parameterWrapper = new ReadableParameterArrayWrapper(parameters, externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, ((ParameterSubGroupViewModel)parameterWrapper).Items.OfType<ReadableParameterWrapper>());
                    propertyInfo.SetValue(target, parameterWrapper);
                }
                else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(LockableParameterArrayWrapper)))
                {
                    var parameterWrapper = new LockableParameterArrayWrapper(parameters, externalSourcesResolver);
                    parameterWrapperManager.RegisterParameterWrappers(target, BaseItems, ((ParameterSubGroupViewModel)parameterWrapper).Items.OfType<LockableParameterWrapper>());
                    propertyInfo.SetValue(target, parameterWrapper);
                }
            }
        }
    }

    /// <summary>
    /// Read-only counterpart of InitPropertyParameters: it runs the same lookup per property but
    /// neither assigns nor registers anything. Missing input yields an empty list, never null.
    /// </summary>
    public static IEnumerable<(IDataModel dataModel, IReadOnlyList<IParameter> parameters)> GetAllPropertyParameters(
        object target,
        StaticClassAnalysis staticClassAnalysis,
        IReadOnlyCollection<IDataModel> dataModels
    )
    {
        var infos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();
        var tuples = new List<(IDataModel dataModel, IReadOnlyList<IParameter> parameters)>();

        if (dataModels == null || infos == null || target == null)
        {
            return tuples;
        }

        foreach (var propertyInfo in infos)
        {
            var (dataModel, parameters) = GetParametersFromPropertyInfo(target, dataModels, staticClassAnalysis, propertyInfo);
            if (dataModel == null && parameters == null)
            {
                continue;
            }

            // Each added tuple has a non-null data model and a non-empty list; order follows the
            // analysis's property order, and unmatched properties are skipped.
            tuples.Add((dataModel, parameters));
        }

        return tuples;
    }

    /// <summary>
    /// Returns default, meaning both parts are null, when the property lacks the attribute or no
    /// data model matches. Inherited attributes count, and only the first attribute found is used.
    /// </summary>
    public static (IDataModel dataModel, IReadOnlyList<IParameter> parameters) GetParametersFromPropertyInfo(
        object target,
        IReadOnlyCollection<IDataModel> dataModels,
        StaticClassAnalysis staticClassAnalysis,
        PropertyInfo propertyInfo
    )
    {
        if (propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() is not
            RepresentsParameterAttribute representsParameterAttribute)
        {
            return default;
        }

        var result = default((IDataModel dataModel, IReadOnlyList<IParameter> parameters));

        switch (representsParameterAttribute.AttributeAddressType)
        {
            // The address string is queried directly. Data models are tried in collection order,
            // and the first one that yields anything wins, so later models are never queried.
            case RequiresMethodsAttributeType.DirectAddresses:
                foreach (var dataModel in dataModels)
                {
                    var multiParameters = new List<IParameter>();
                    var parameter = GetParameter(dataModel, representsParameterAttribute.AddressString);
                    if (parameter != null)
                    {
                        multiParameters.Add(parameter);
                    }

                    // The array lookup runs only when the single lookup returned null. A non-null
                    // but empty array result does not count as a match, so the next data model is
                    // tried.
                    if (!multiParameters.Any())
                    {
                        var arrayParameters = GetArrayParameters(dataModel, representsParameterAttribute.AddressString);
                        if (arrayParameters != null)
                        {
                            multiParameters.AddRange(arrayParameters);
                        }
                    }

                    if (multiParameters.Any())
                    {
                        result = (dataModel, multiParameters);
                        // This break leaves only the data-model loop; the break after it leaves
                        // the switch.
                        break;
                    }
                }

                break;
            // Here AddressString names another property, searched by name among the hierarchically
            // expanded property infos. That property's value must be an IParameterAddress or an
            // IParameterArrayAddress.
            case RequiresMethodsAttributeType.AddressProperties:
                var infos = staticClassAnalysis?.GetAllHirachicallyExpandedPropertyInfos();
                if (infos != null)
                {
                    foreach (var info in infos)
                    {
                        // The static Equals comparison tolerates a null info or name.
                        if (!Equals(info?.Name, representsParameterAttribute.AddressString))
                        {
                            continue;
                        }

                        var value = info?.GetValue(target);
                        var paramAdr = value as IParameterAddress;
                        var paramArrAdr = value as IParameterArrayAddress;
                        // A value that implements both interfaces is tried as a single address
                        // first, then as an array address.
                        if (paramAdr == null && paramArrAdr == null)
                        {
                            continue;
                        }

                        foreach (var dataModel in dataModels)
                        {
                            var multiParameters = new List<IParameter>();

                            if (paramAdr != null)
                            {
                                var parameter = dataModel.GetParameter(paramAdr);
                                if (parameter != null)
                                {
                                    multiParameters.Add(parameter);
                                }
                            }

                            if (!multiParameters.Any() && paramArrAdr != null)
                            {
                                var arrayParameters = dataModel.GetParameters(paramArrAdr);
                                if (arrayParameters != null)
                                {
                                    multiParameters.AddRange(arrayParameters);
                                }
                            }

                            if (multiParameters.Any())
                            {
                                result = (dataModel, multiParameters);
                                // This break leaves only the data-model loop, while the outer loop
                                // over infos continues. If several infos share the name and each
                                // resolves, the last one's match overwrites result.
                                break;
                            }
                        }
                    }
                }

                break;
        }

        return result;
    }

    /// <summary>
    /// Reverse of InitPropertyParameters; no data models are needed because it works only from the
    /// current property values.
    /// </summary>
    public static void CleanupPropertyParameters(object target, StaticClassAnalysis staticClassAnalysis, IParameterWrapperManager parameterWrapperManager)
    {
        var infos = staticClassAnalysis?.GetAllPropertyInfos()?.ToList();
        if (infos == null || target == null || parameterWrapperManager == null)
        {
            return;
        }

        // Every wrapper under the BaseItems key for this target is deregistered in one call,
        // before any property is cleared or wrapper disposed.
        parameterWrapperManager.DeregisterParameterWrappers(target, BaseItems);

        foreach (var propertyInfo in infos)
        {
            // Only properties that carry the attribute are touched; others keep their values even
            // if they hold parameters.
            if (propertyInfo == null || !propertyInfo.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).Any())
            {
                continue;
            }

            if (typeof(IParameter).IsAssignableFrom(propertyInfo.PropertyType))
            {
                // A raw parameter is only cleared, not disposed.
                propertyInfo.SetValue(target, null);
            }
            else
            {
                // A single wrapper is cleared from the property first and then disposed through
                // DisposableBase. An array wrapper is disposed before it is cleared. Values that
                // are neither a ParameterWrapper nor a ParameterArrayWrapper, including null, are
                // left in place.
                if (propertyInfo.GetValue(target) is ParameterWrapper parameterWrapper)
                {
                    propertyInfo.SetValue(target, null);
                    ((DisposableBase)parameterWrapper).Dispose();
                }
                else if (propertyInfo.GetValue(target) is ParameterArrayWrapper parameterArrayWrapper)
                {
                    parameterArrayWrapper.Dispose();
                    propertyInfo.SetValue(target, null);
                }
            }
        }
    }
}
