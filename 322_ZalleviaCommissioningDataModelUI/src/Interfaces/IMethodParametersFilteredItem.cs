using System.Collections.Generic;

using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     The method parameters filtered item interface.
    /// </summary>
    public interface IMethodParametersFilteredItem
    {
        /// <summary>
        ///     Gets the parameters.
        /// </summary>
        /// <value>
        ///     An enumerable parameter collection.
        /// </value>
        IEnumerable<TransientMethodParameterWrapper> Parameters { get; }
    }
}
