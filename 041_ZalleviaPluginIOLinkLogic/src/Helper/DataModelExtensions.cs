/*
 * Adds an overload that fetches data model parameters and can filter them by a predicate.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using IParameter = Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class DataModelExtensions
    {
        public static IReadOnlyList<IParameter> GetParameters(this IDataModel dataModel, bool filteredByRole, System.Func<IParameter, bool> condition = null)
        {
            var parameters = dataModel.GetParameters(filteredByRole);

            // Without a condition the original list is returned as is; with one, a new list of
            // only the matching parameters is built.
            return condition == null
                ? parameters
                : parameters.Where(condition).ToList();
        }
    }
}
