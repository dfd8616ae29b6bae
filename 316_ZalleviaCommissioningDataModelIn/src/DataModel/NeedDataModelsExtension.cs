/*
 * Lets any object that supplies data models through a delegate query parameters across all those
 * models at once. Each result is tagged with the model it came from, so the same address can match
 * in several models. The delegate is invoked when the method is called, and null comes back if the
 * object, the delegate or its result is null. The LINQ projections are deferred, so the per-model
 * lookups run only when the caller enumerates, each time it enumerates.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using JetBrains.Annotations;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    public static class NeedDataModelsExtension
    {
        #region Get Parameters

        #region Get Parameter

        /// <summary>
        /// Gets the parameter belonging to the address.
        /// </summary>
        /// <param name="needDataModels">The need data models.</param>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="filteredByRole">if set to <c>true</c> [filtered by role].</param>
        /// <returns></returns>
        [CanBeNull]
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetParameter([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] IParameterAddress parameterAddress, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .Select(dataModel => (dataModel, dataModel.GetParameter(parameterAddress, filteredByRole)))
            .Where(x => x.Item2 != null);

        /// <summary>
        /// Gets the parameter belonging to the address as text.
        /// </summary>
        /// <param name="needDataModels">The need data models.</param>
        /// <param name="parameterAddressText">The parameter address as a text. It is converted to the right class.</param>
        /// <param name="filteredByRole">if set to <c>true</c> [filtered by role].</param>
        /// <returns></returns>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetParameter([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] string parameterAddressText, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .Select(dataModel => (dataModel, dataModel.GetParameter(parameterAddressText, filteredByRole)))
            .Where(x => x.Item2 != null);

        /// <summary>
        /// Pairs each model with its dynamic parameter creator for the base address and drops
        /// models that return none. For example, three models of which one has a creator at that
        /// address give one pair.
        /// </summary>
        [CanBeNull]
        public static IEnumerable<(IDataModel dataModel, IDynamicParameterCreator dynamicParameterCreator)> GetDynamicParameterCreator([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] IParameterAddress parameterBaseAddress, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .Select(dataModel => (dataModel, dataModel.GetDynamicParameterCreator(parameterBaseAddress, filteredByRole)))
            .Where(x => x.Item2 != null);

        /// <summary>
        /// Gets the parameters belonging to the address.
        /// </summary>
        /// <param name="needDataModels">The need data models.</param>
        /// <param name="arrayAddress">The address.</param>
        /// <param name="filteredByRole">if set to <c>true</c> [filtered by role].</param>
        /// <returns></returns>
        [CanBeNull]
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetParameters([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] IParameterArrayAddress arrayAddress, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .SelectMany(dataModel => dataModel.GetParameters(arrayAddress, filteredByRole)?
                   .Select(parameter => (dataModel, parameter)) ??
               System.Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Scans every parameter of every model and keeps only those whose address is an appendix
        /// address with a base address equal to the given one. The static Equals also accepts a
        /// null argument, matching appendix addresses whose base is null. A model that returns null
        /// for its parameters adds nothing, through the empty-array fallback. Unlike the other
        /// overloads, this one carries no CanBeNull mark, yet it returns null in the same cases.
        /// </summary>
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetAppendixParameters([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] IParameterAddress dynamicParameterCreatorAddress, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .SelectMany(dataModel => dataModel.GetParameters(filteredByRole)?
                                          .Where(x => x.ParameterAddress is IAppendixParameterAddress addr && Equals(addr.BaseParameterAddress, dynamicParameterCreatorAddress))
                                          .Select(parameter => (dataModel, parameter)) ??
                                      System.Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Flattens all parameters of all models into pairs. For example, two models holding 3 and
        /// 0 parameters give 3 pairs, and a model returning null adds none.
        /// </summary>
        [CanBeNull]
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetParameters([CanBeNull] this INeedDataModels needDataModels,
            bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .SelectMany(dataModel => dataModel.GetParameters(filteredByRole)?
                                          .Select(parameter => (dataModel, parameter)) ??
                                      System.Array.Empty<(IDataModel dataModel, IParameter parameter)>());

        /// <summary>
        /// Same flattening as the overload above, but each model is asked only for the parameters
        /// under the given component address.
        /// </summary>
        [CanBeNull]
        public static IEnumerable<(IDataModel dataModel, IParameter parameter)> GetParameters([CanBeNull] this INeedDataModels needDataModels,
            [CanBeNull] IComponentAddress componentAddress, bool filteredByRole = true) => needDataModels?.DataModels?.Invoke()?
            .SelectMany(dataModel => dataModel.GetParameters(componentAddress, filteredByRole)?
                                          .Select(parameter => (dataModel, parameter)) ??
                                      System.Array.Empty<(IDataModel dataModel, IParameter parameter)>());


        #endregion Get Parameter

        #endregion Get Parameters
    }
}
