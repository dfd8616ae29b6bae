using System;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver
{
    /// <summary>
    ///     Ensures that external sources resolver can be resolved.
    /// </summary>
    public interface INeedExternalSourcesResolver
    {
        /// <summary>
        ///     Gets or sets the external sources resolver.
        /// </summary>
        /// <value>
        ///     The external sources resolver.
        /// </value>
        Func<IExternalSourcesResolver> ExternalSourcesResolver { get; set; }
    }
}
