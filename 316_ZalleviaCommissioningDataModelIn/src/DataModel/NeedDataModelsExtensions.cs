/*
 * Extension methods on INeedDataModels that run a parameter query against every data model
 * returned by the DataModels delegate and tag each hit with the model it came from. They also
 * suspend and resume add-dictionary-parameter reporting on those models. The delegate is invoked
 * when a query method is called, but the per-model lookups are deferred LINQ and run only when the
 * result is enumerated, and again on each further enumeration. A null holder, delegate or delegate
 * result makes a query return null, not an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
// ReSharper disable ExplicitCallerInfoArgument

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    public static class NeedDataModelsExtensions
    {
        /// <summary>
        /// Keeps a pair only for models whose GetParameter returned non-null. The same address
        /// found in several models therefore yields several pairs, and a model without it yields
        /// none.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameter(this INeedDataModels needDataModels, IParameterAddress parameterAddress, bool filteredByRole = true) =>
            needDataModels?.DataModels?.Invoke()?.Select(dataModel => (dataModel, dataModel.GetParameter(parameterAddress, filteredByRole)))
                                                                     .Where(x => x.Item2 != null);

        /// <summary>
        /// Same filtering as the address overload. How a null or unknown text is handled is left to
        /// each model's GetParameter.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameter(this INeedDataModels needDataModels, string? parameterAddressText, bool filteredByRole = true) =>
            needDataModels?.DataModels?.Invoke()?.Select(dataModel => (dataModel, dataModel.GetParameter(parameterAddressText, filteredByRole)))
                                                                     .Where(x => x.Item2 != null);

        /// <summary>
        /// Looks up the dynamic parameter creator for a base address in every model and drops
        /// models that return null.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IDynamicParameterCreator dynamicParameterCreator)>? GetDynamicParameterCreator(this INeedDataModels needDataModels, IParameterAddress parameterBaseAddress, bool filteredByRole = true)
            => needDataModels?.DataModels?.Invoke()?.Select(dataModel => (dataModel, dataModel.GetDynamicParameterCreator(parameterBaseAddress, filteredByRole)))
                                                                     .Where(x => x.Item2 != null);

        /// <summary>
        /// Flattens each model's parameters for the array address into pairs, and treats a null
        /// result from a model as empty.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModels needDataModels, IParameterArrayAddress arrayAddress, bool filteredByRole = true)
            => needDataModels?.DataModels?.Invoke()?.SelectMany(dataModel => dataModel.GetParameters(arrayAddress, filteredByRole)?.Select(parameter => (dataModel, parameter)) ?? Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Reads all of each model's parameters, with the role filter applied, and keeps those
        /// whose address is an IAppendixParameterAddress whose BaseParameterAddress equals the
        /// given address. The check uses static object.Equals, so a null base address matches only
        /// a null argument.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetAppendixParameters(this INeedDataModels needDataModels, IParameterAddress dynamicParameterCreatorAddress, bool filteredByRole = true)
           => needDataModels?.DataModels?.Invoke()?.SelectMany(dataModel => dataModel.GetParameters(filteredByRole)?.Where(x => x.ParameterAddress is IAppendixParameterAddress appendixAddress && Equals(appendixAddress.BaseParameterAddress, dynamicParameterCreatorAddress))?.Select(parameter => (dataModel, parameter)) ?? Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Pairs every parameter of every model with its model, and treats a null result from a
        /// model as empty.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModels needDataModels, bool filteredByRole = true)
           => needDataModels?.DataModels?.Invoke()?.SelectMany(dataModel => dataModel.GetParameters(filteredByRole)?.Select(parameter => (dataModel, parameter)) ?? Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Same flattening, limited to the parameters each model returns for the component address.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModels needDataModels, IComponentAddress componentAddress, bool filteredByRole = true)
           => needDataModels?.DataModels?.Invoke()?.SelectMany(dataModel => dataModel.GetParameters(componentAddress, filteredByRole)?.Select(parameter => (dataModel, parameter)) ?? Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Works like DisableIssueReporting: one caller-tagged token per model, with the returned
        /// pairs meant for ResumeAddDictionaryParameterReporting. A null model gets no suspend call
        /// but is still recorded with its token.
        /// </summary>
        public static IReadOnlyList<(IDataModel, DisableToken)> SuspendAddDictionaryParameterReporting(
            this INeedDataModels? needDataModels,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            var dataModels = needDataModels?.DataModels?.Invoke();
            if (dataModels is null)
                return Array.Empty<(IDataModel, DisableToken)>();

            var disableTokens = new List<(IDataModel, DisableToken)>();
            foreach (var dataModel in dataModels)
            {
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);

                dataModel?.SuspendAddDictionaryParameterReporting(disableToken);
                disableTokens.Add((dataModel, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// Returns without action when the models or the token list are null. Otherwise it resumes
        /// each recorded model with its own token and skips null models.
        /// </summary>
        public static void ResumeAddDictionaryParameterReporting(this INeedDataModels? needDataModels, IEnumerable<(IDataModel, DisableToken)> disableTokens)
        {
            var dataModels = needDataModels?.DataModels?.Invoke();

            var tokens = disableTokens?.ToList();

            if (dataModels is null || tokens is null)
                return;

            foreach (var dataModelAndToken in tokens)
                dataModelAndToken.Item1?.ResumeAddDictionaryParameterReporting(dataModelAndToken.Item2);
        }
    }
}
