/*
 * Adds a lock flag to a transient definition-free parameter wrapper, overriding Locked with a
 * private field that changes only through SetLocked.
 */
using System.Diagnostics;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [DebuggerDisplay("<LockableTransientDefinitionFreeParameterWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class LockableTransientDefinitionFreeParameterWrapper : TransientDefinitionFreeParameterWrapper
    {
        private bool _isLocked;

        public LockableTransientDefinitionFreeParameterWrapper(ITransientDefinitionFreeParameter container) : base(container)
        {
        }

        public override bool Locked => _isLocked;

        /// <summary>
        /// Raises the Locked notification on every call, even when the value does not change.
        /// </summary>
        public void SetLocked(bool locked)
        {
            _isLocked = locked;
            OnPropertyChanged(nameof(Locked));
        }
    }
}
