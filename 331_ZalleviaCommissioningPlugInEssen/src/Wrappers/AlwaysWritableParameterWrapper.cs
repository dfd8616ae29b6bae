/*
 * Wraps a parameter like the base wrapper, but overrides two properties with constants so it
 * always reports itself as user-writable and unlocked.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers
{
    /// <summary>
    /// A wrapper for parameters that enables setting the parameter value.
    /// </summary>
    public class AlwaysWritableParameterWrapper : ParameterWrapper
    {
        /// <summary>
        /// Adds no setup of its own; both arguments go straight to the base wrapper.
        /// </summary>
        public AlwaysWritableParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver) : base(parameter, externalSourcesResolver)
        {
        }

        /// <summary>
        /// A constant that replaces the base result.
        /// </summary>
        public override bool IsUserWritable => true;

        /// <summary>
        /// Also a constant, so the wrapper never reports as locked.
        /// </summary>
        public override bool Locked => false;
    }
}
