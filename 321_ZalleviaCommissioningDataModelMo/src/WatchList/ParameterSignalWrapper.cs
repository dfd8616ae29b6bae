/*
 * Pairs a parameter signal with a ParameterWrapper built from that signal's parameter, and keeps
 * the signal itself in Signal.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList
{
    [System.Diagnostics.DebuggerDisplay("<ParameterSignalWrapper> {Parameter.ParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
    public class ParameterSignalWrapper : ParameterWrapper
    {
        public IParameterSignal Signal { get; }

        /// <summary>
        /// A null signal passes a null parameter to the base constructor instead of throwing here.
        /// </summary>
        public ParameterSignalWrapper(IParameterSignal signal, IExternalSourcesResolver externalSourcesResolver) : base(signal?.Parameter, externalSourcesResolver)
        {
            Signal = signal;
        }
    }
}
