namespace Zallevia.Commissioning.Common.Interfaces.TimeMeasurement
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Commissioning.Common.Interfaces.Modules;

    /// <summary>
    /// Provides all Time-Measured information (Start, End, Duration) that is logged
    /// </summary>
    public interface ITimeMeasureInformationManager : IManager, IDisposable, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Occurs if TimeMeasureInformationList was changed.
        /// </summary>
        event EventHandler TimeMeasureInformationListChanged;

        /// <summary>
        /// Read-only view of the logged events, so consumers cannot add or remove entries. Re-read
        /// it after TimeMeasureInformationListChanged fires, because that event passes no changed
        /// items.
        /// </summary>
        IReadOnlyCollection<ITimeMeasureInformation> TimeMeasureInformationList { get; }
    }
}
