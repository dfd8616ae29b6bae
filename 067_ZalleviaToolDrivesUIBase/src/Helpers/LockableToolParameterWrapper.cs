// BasePageViewModel creates it for properties of its type; the EtherNet/IP interface page locks the address while DHCP
// is on.
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Tool parameter wrapper whose lock is set by its page rather than by the parameter.
    /// </summary>
    public class LockableToolParameterWrapper : ToolParameterWrapper
    {
        private bool _isLocked;

        public LockableToolParameterWrapper(IToolParameter toolParameter, ITranslationContainer translationContainer)
            : base(toolParameter, translationContainer)
        {
        }

        /// <summary>
        /// Locks or unlocks the value for the user.
        /// </summary>
        public void SetLocked(bool locked)
        {
            _isLocked = locked;
            OnPropertyChanged(nameof(Locked));
        }

        public override bool Locked => _isLocked;
    }
}
