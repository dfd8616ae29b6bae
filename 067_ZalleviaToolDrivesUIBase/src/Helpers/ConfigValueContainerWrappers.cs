using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Wraps the <see cref="IInternalConfigValueContainer" /> type and provides the <see cref="Locked" /> property.
    /// </summary>
    public class InternalLockableConfigValueContainerWrapper : InternalConfigValueContainerWrapper
    {
        /// <summary>
        /// Indicates whether the user should be able to switch between different variants.
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// Takes over the locked state of the given container.
        /// </summary>
        /// <param name="container">The container to be represented by the wrapper instance.</param>
        /// <param name="translationContainer">The translation container used for the container bindings</param>
        public InternalLockableConfigValueContainerWrapper(IInternalConfigValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
            // Takes over the container's lock state when the wrapper is built. A null container,
            // or one whose Locked is false, leaves the wrapper unlocked, because only an explicit
            // true locks it. After this point the wrapper keeps its own flag, so later changes to
            // the container's Locked are not picked up.
            SetLocked(container?.Locked == true);
        }

        /// <summary>
        /// Sets whether the container is locked.
        /// </summary>
        public void SetLocked(bool locked)
        {
            // The stored flag, not the wrapped container, decides what Locked returns.
            _isLocked = locked;
            // Raised on every call, even when the value is unchanged, so bindings always re-read
            // Locked.
            OnPropertyChanged(nameof(Locked));
        }

        /// <summary>
        /// Gets the value indicating whether the user should be able to switch between different variants.
        /// </summary>
        public override bool Locked => _isLocked;
    }

    /// <summary>
    /// Wraps the <see cref="IConfigValueContainer" /> type and provides the <see cref="Locked" /> property.
    /// </summary>
    public class LockableConfigValueContainerWrapper : ConfigValueContainerWrapper
    {
        /// <summary>
        /// Indicates whether the user should be able to switch between different variants.
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// Locks the container.
        /// </summary>
        /// <param name="container">The container to be represented by the wrapper instance.</param>
        /// <param name="translationContainer">The translation container used for the container bindings</param>
        public LockableConfigValueContainerWrapper(IConfigValueContainer container,
            ITranslationContainer translationContainer)
            : base(container, translationContainer) => SetLocked(true);

        /// <summary>
        /// Sets whether the container is locked.
        /// </summary>
        public void SetLocked(bool locked)
        {
            // Unlike the internal wrapper, this one starts locked because its constructor always
            // passes true, whatever the container says. Unlocking needs an explicit
            // SetLocked(false).
            _isLocked = locked;
            // Notifies bindings on every call, so a view bound to Locked refreshes even when the
            // value is already set.
            OnPropertyChanged(nameof(Locked));
        }

        /// <summary>
        /// Gets the value indicating whether the user should be able to switch between different variants.
        /// </summary>
        public override bool Locked => _isLocked;
    }
}
