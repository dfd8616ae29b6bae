/*
 * Wraps a transient parameter with a lock flag that callers set through SetLocked, exposed by the
 * overridden Locked property.
 */
namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    using System.Diagnostics;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
    using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

    [DebuggerDisplay("<LockableTransientParameterWrapper> {Container.AddressString}, {Name}: ObjectValue = {ObjectValue}")]
    public class LockableTransientParameterWrapper : TransientParameterWrapper
    {
        private bool _isLocked;

        public LockableTransientParameterWrapper(ITransientParameter container, IExternalSourcesResolver externalSourcesResolver) : base(container, externalSourcesResolver)
        {
        }

        public override bool Locked
        {
            // Only the manual flag counts here; unlike LockableParameterWrapper, configured
            // writability is not consulted.
            get => _isLocked;
        }

        public void SetLocked(bool locked)
        {
            _isLocked = locked;
            // The notification fires on every call, even when the value is unchanged.
            this.OnPropertyChanged(nameof(Locked));
        }
    }
}
