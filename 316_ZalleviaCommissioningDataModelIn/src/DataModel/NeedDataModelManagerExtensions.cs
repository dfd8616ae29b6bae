/*
 * Extension methods that let any holder of a data-model manager query parameters, dynamic
 * parameter creators and appendix parameters across every data model the manager holds, and pause
 * or resume the models' dictionary-parameter reporting. Each method invokes the manager delegate
 * on every call and reads its DataModels collection. The query methods return null when the
 * holder, the delegate, its result or the collection is missing. Query results pair each hit with
 * the model it came from, so the same address found in several models stays distinguishable.
 * Suspend hands out tokens that are passed back to Resume to undo it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    public static class NeedDataModelManagerExtensions
    {
        /// <summary>
        /// Each model looks up the address, and only models that returned a parameter are kept, so
        /// a model without that address, or a null model entry, yields no pair. The query is
        /// deferred: DataModels is read now, but each model's lookup runs only when the result is
        /// enumerated, and again on every re-enumeration.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameter(this INeedDataModelManager? needDataModelManager, IParameterAddress parameterAddress, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .Select(tuple => (dataModel: tuple.Value, parameter: tuple.Value?.GetParameter(parameterAddress, filteredByRole)))
                .Where(x => x.parameter != null)!;
        }


        /// <summary>
        /// Same as the address overload, except that each model's own GetParameter resolves the
        /// address text.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameter(this INeedDataModelManager? needDataModelManager, string parameterAddressText, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .Select(tuple => (dataModel: tuple.Value, parameter: tuple.Value?.GetParameter(parameterAddressText, filteredByRole)))
                .Where(x => x.parameter != null)!;
        }

        /// <summary>
        /// Pairs each model with the dynamic parameter creator it reports for the base address, and
        /// drops models that report none.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IDynamicParameterCreator dynamicParameterCreator)>? GetDynamicParameterCreator(this INeedDataModelManager? needDataModelManager, IParameterAddress parameterBaseAddress, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .Select(tuple => (dataModel: tuple.Value, dynamicParameterCreator: tuple.Value?.GetDynamicParameterCreator(parameterBaseAddress, filteredByRole)))
                .Where(x => x.dynamicParameterCreator != null)!;
        }

        /// <summary>
        /// Flattens each model's parameters for the array address into one sequence. A null model
        /// or a null result contributes an empty list, so one model lacking the array does not
        /// break the whole query.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModelManager? needDataModelManager, IParameterArrayAddress arrayAddress, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .SelectMany(tuple => tuple.Value?.GetParameters(arrayAddress, filteredByRole)?.Select(parameter => (tuple.Value, parameter)) ?? new List<(IDataModel dataModel, IParameter parameter)>());
        }

        /// <summary>
        /// Scans every parameter of every model and keeps those whose address is an appendix
        /// address with a base address equal, by Equals, to the creator address. Example: for a
        /// creator at base address A, an appendix parameter based on A is kept, while one based on
        /// B and any non-appendix parameter are dropped.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetAppendixParameters(this INeedDataModelManager? needDataModelManager, IParameterAddress dynamicParameterCreatorAddress, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .SelectMany(tuple => tuple.Value?.GetParameters(filteredByRole)?.Where(x => x.ParameterAddress is IAppendixParameterAddress address && Equals(address.BaseParameterAddress, dynamicParameterCreatorAddress)).Select(parameter => (tuple.Value, parameter)) ?? new List<(IDataModel dataModel, IParameter parameter)>());
        }

        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModelManager? needDataModelManager, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .SelectMany(tuple => tuple.Value?.GetParameters(filteredByRole)?.Select(parameter => (tuple.Value, parameter)) ?? new List<(IDataModel dataModel, IParameter parameter)>());
        }


        /// <summary>
        /// Same flattening as the other GetParameters overloads, limited to what each model reports
        /// for the component address.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)>? GetParameters(this INeedDataModelManager? needDataModelManager, IComponentAddress componentAddress, bool filteredByRole = true)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null!)
            {
                return null;
            }

            return dataModels
                .SelectMany(tuple => tuple.Value?.GetParameters(componentAddress, filteredByRole)?.Select(parameter => (tuple.Value, parameter)) ?? new List<(IDataModel dataModel, IParameter parameter)>());
        }



        /// <summary>
        /// The compiler fills in the caller file, member and line, and these are stored in each
        /// token so a suspension can be traced to the code that started it. The result is never
        /// null: with no models an empty list comes back, which can go straight to Resume.
        /// </summary>
        public static IReadOnlyList<(IDataModel dataModel, DisableToken disableToken)> SuspendAddDictionaryParameterReporting(this INeedDataModelManager? needDataModelManager, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            var dataModels = needDataModelManager?.DataModelManager?.Invoke()?.DataModels;
            if (dataModels == null)
            {
                return new List<(IDataModel dataModel, DisableToken disableToken)>();
            }

            var tuples = new List<(IDataModel dataModel, DisableToken disableToken)>();
            foreach (var keyValue in dataModels)
            {
                // Each model gets its own token. The pair is recorded even for a null model entry,
                // giving one entry per model entry, and Resume skips null models.
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                keyValue.Value?.SuspendAddDictionaryParameterReporting(disableToken);
                tuples.Add((keyValue.Value, disableToken));
            }

            return tuples;
        }

        public static void ResumeAddDictionaryParameterReporting(this INeedDataModelManager? needDataModelManager, IEnumerable<(IDataModel dataModel, DisableToken disableToken)>? disableTokens)
        {
            var tuples = disableTokens?.ToList();

            // Each token carries its own model, so resuming does not depend on the manager still
            // having models.
            if (tuples == null)
            {
                return;
            }

            foreach (var tuple in tuples)
            {
                var dataModel = tuple.dataModel;
                var disableToken = tuple.disableToken;
                dataModel?.ResumeAddDictionaryParameterReporting(disableToken);
            }
        }
    }
}
