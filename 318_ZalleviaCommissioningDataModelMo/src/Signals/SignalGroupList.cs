namespace Zallevia.Commissioning.DataModel.Modules.Signals
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interfaces.Signals;

    /// <summary>
    /// A simple container for signals.
    /// </summary>
    public class SignalGroupList : ISignalGroupList
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalGroupList"/> class.
        /// </summary>
        /// <param name="showComponents">
        /// If set to <c>true</c>, items contained in child signal groups are shown.
        /// </param>
        /// <param name="signals">
        /// The signals.
        /// </param>
        public SignalGroupList(bool showComponents, IEnumerable<ISignal> signals)
        {
            ShowComponents = showComponents;
            // Items becomes null, not empty, when signals is null; callers must check for null.
            Items = signals?.ToList();
        }

        #endregion
        #region Events

        /// <inheritdoc />
        public event EventHandler ItemsChanged;

        #endregion
        #region Properties

        /// <inheritdoc />
        public bool ShowComponents { get; }

        /// <inheritdoc />
        public IReadOnlyList<ISignal> Items { get; private set; }

        #endregion
        #region Methods

        /// <inheritdoc />
        public void UpdateItems(IEnumerable<ISignal> newSignals)
        {
            // The list is replaced as a whole and ItemsChanged is raised even when the new content
            // is identical or null.
            Items = newSignals?.ToList();

            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Dispose only drops the items; ItemsChanged handlers stay attached and no event is
            // raised.
            Items = null;
        }

        #endregion
    }
}
