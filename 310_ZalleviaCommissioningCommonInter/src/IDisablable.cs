namespace Zallevia.Commissioning.Common.Interfaces
{
    using System;
    using System.Collections.Generic;

    // Implemented by Zallevia.Commissioning.Common.DisablableBase; the disablable-state view model of the WPF library shows
    // its token history.

    /// <summary>
    /// An item that stays disabled while at least one <see cref="DisableToken"/> holds it.
    /// </summary>
    public interface IDisablable
    {
        event EventHandler DisableStateHoldersCacheHistoryChanged;

        bool IsDisabled { get; }

        IReadOnlyCollection<DisableToken> DisableStateHoldersCacheHistory { get; }

        void Disable(DisableToken disableToken);

        void Enable(DisableToken disableToken);
    }
}
