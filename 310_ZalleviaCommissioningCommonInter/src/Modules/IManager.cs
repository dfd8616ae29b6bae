namespace Zallevia.Commissioning.Common.Interfaces.Modules
{
    using System;
    using Messenger;

    // Implemented by the managers (e.g. TimeMeasureInformationManager).

    /// <summary>
    /// A manager: a class that communicates through the messenger and is initialized after creation.
    /// </summary>
    public interface IManager : IDisposable, INeedMessenger, INeedInitialization
    {
        void SuspendNotifications();

        void ResumeNotifications();
    }
}
