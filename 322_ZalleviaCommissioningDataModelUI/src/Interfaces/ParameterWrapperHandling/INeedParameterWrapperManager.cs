using System;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling
{
    /// <summary>
    /// Interface to ensure that a parameter wrapper manager will be resolved form service locator.
    /// </summary>
    public interface INeedParameterWrapperManager
    {
        /// <summary>
        /// Gets or sets a delegate to resolve a parameter wrapper manager form service locator.
        /// </summary>
        /// <value>
        /// The parameter wrapper manager resolver.
        /// </value>
        Func<IParameterWrapperManager> ParameterWrapperManager { get; set; }
    }
}
