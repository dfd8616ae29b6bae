/*
 * Wraps a parameter with a lock that callers switch through SetLocked2, reported by the overridden
 * Locked property along with a change notification.
 */
namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    using System.Diagnostics;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

    [DebuggerDisplay("<LockableParameterWrapper> {Parameter.ParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
    public class LockableParameterWrapper : ParameterWrapper
    {
        private bool _locked;

        public LockableParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver) : base(parameter, externalSourcesResolver)
        {
        }

        public override bool Locked
        {
            // Locked is true if either flag holds, so a parameter not configured writable stays
            // locked even after SetLocked2(false).
            get => _locked || !this.IsConfiguredWritable;
        }

        public void SetLocked2(bool locked)
        {
            _locked = locked;
            // Locked is derived and read-only, so it is announced by name here for listeners to
            // re-read the combined value.
            this.OnPropertyChanged(nameof(Locked));
        }
    }
}
