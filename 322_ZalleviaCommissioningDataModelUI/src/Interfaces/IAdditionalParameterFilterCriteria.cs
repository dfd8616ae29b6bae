using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Interface for additional parameter filter criteria.
    /// </summary>
    public interface IAdditionalParameterFilterCriteria
    {
        /// <summary>
        ///     Is raised if the filter criteria are changed.
        /// </summary>
        event EventHandler FilterCriteriaChanged;

        /// <summary>
        ///     Filters the given parameter on the set additional filter conditions.
        /// </summary>
        /// <param name="parameter">
        ///     The edited or non-edited Parameter for checking.
        /// </param>
        /// <returns>
        ///     True, if all conditions for the given parameter are true, otherwise false.
        /// </returns>
        bool CheckAdditionalFilterConditions(IParameter parameter);
    }
}
